/*
 * Builds a general ledger PDF for the sales whose dates fall between the two pickers and shows it
 * in the embedded browser. On load the form empties and recreates a folder named after the product
 * under the temp directory, and Generate writes a new, uniquely named PDF there. Generate reads
 * joined sale and customer rows from SQLite, turns each sale into a debit line and a payment
 * credit line inside nested iTextSharp tables, and sums both columns for the balance rows. When
 * the license type is Demo, the finished file goes through AddWatermark, which calls AddWaterMark
 * to stamp faint text on every page before the browser loads it.
 */
using BeltaRen_AllinOne;
using iTextSharp.text;
using iTextSharp.text.pdf;
using System;
using System.ComponentModel;
using System.Data;
using System.Data.SQLite;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Font = iTextSharp.text.Font;
using Rectangle = iTextSharp.text.Rectangle;

namespace ElroTix
{
    public partial class FormGeneralLedger : Form
    {
        /// <summary>
        /// Path.GetTempPath returns a path ending in a separator, so plain concatenation yields a
        /// valid folder path. Load clears this folder and Generate writes every report into it.
        /// </summary>
        string folderPath = Path.GetTempPath() + System.Windows.Forms.Application.ProductName;
        public FormGeneralLedger()
        {
            InitializeComponent();
        }

        private void FormGeneralLedger_Load(object sender, EventArgs e)
        {
            // Removes the folder and everything in it so reports from earlier sessions do not pile
            // up. Any failure, such as a PDF still held open, is swallowed and the old files stay.
            if (Directory.Exists(folderPath))
            {
                try
                {
                    Directory.Delete(folderPath, true);
                }
                catch
                {
                }
            }
            // Runs whether or not the delete succeeded; CreateDirectory does nothing when the
            // folder already exists, so this line does not fail on a leftover folder.
            Directory.CreateDirectory(folderPath);
        }

        private void FormGeneralLedger_Paint(object sender, PaintEventArgs e)
        {
            // Draws a 2-pixel gray frame around the form's display area on each repaint, and
            // disposes the pen right after.
            using (Pen pen = new Pen(Color.Gray, 2)) e.Graphics.DrawRectangle(pen, this.DisplayRectangle);
        }

        /// <summary>
        /// Writes the whole report in one pass: title block, column headings, ledger rows from the
        /// database, and totals. It then optionally watermarks the file and loads it into the
        /// browser.
        /// </summary>
        private void btnGenerate_Click(object sender, EventArgs e)
        {
            // Clears the previous report from the browser before the new file is written.
            webBrowser1.Navigate("about:blank");
            string pdfPath = "generalLedger";
            int fileexist = 1;
            // Digits are appended cumulatively instead of replacing the last one. If
            // generalLedger.pdf and generalLedger1.pdf both exist, the next name tried is
            // generalLedger12.pdf, then generalLedger123.pdf, until one is free.
            while (File.Exists(folderPath + "\\" + pdfPath + ".pdf"))
            {
                pdfPath += (fileexist).ToString();
                fileexist++;
            }
            pdfPath = folderPath + "\\" + pdfPath + ".pdf";
            // FileMode.Create would overwrite an existing file, but the loop above has already
            // picked a name that does not exist.
            using (var fs = new FileStream(pdfPath, FileMode.Create))
            {
                Document doc = new Document(PageSize.A4);
                // Margins are left 10, right 10, top 12 and bottom 20 points.
                doc.SetMargins(10, 10, 12, 20);
                PdfWriter writer = PdfWriter.GetInstance(doc, fs);
                // Arial is loaded from the fixed Windows font folder with CP1252 encoding and is
                // not embedded. Only characters in that code page render, and the viewer supplies
                // the font.
                BaseFont NormalFont = BaseFont.CreateFont("c:\\windows\\fonts\\arial.ttf", BaseFont.CP1252, BaseFont.NOT_EMBEDDED);
                BaseFont BoldFont = BaseFont.CreateFont("c:\\windows\\fonts\\arialbd.ttf", BaseFont.CP1252, BaseFont.NOT_EMBEDDED);
                Font totalFont = new Font(NormalFont, 8f, iTextSharp.text.Font.NORMAL, BaseColor.BLACK);
                Font subHeadingFont = new Font(BoldFont, 8f, iTextSharp.text.Font.NORMAL, BaseColor.BLACK);
                Font headingFont = new Font(BoldFont, 11f, iTextSharp.text.Font.NORMAL, BaseColor.BLACK);
                doc.Open();
                // This single-column outer table takes each block (title, headings, rows, totals,
                // footer) as one row, so the whole report is added to the document once at the
                // end.
                PdfPTable maintable = new PdfPTable(1);
                // 575pt starting at the left margin of 10 leaves 10pt on each side of the 595pt A4
                // page.
                maintable.TotalWidth = 575f;
                PdfPCell cell = new PdfPCell(new Phrase("General Ledger", headingFont));
                cell.BorderWidth = 0f;
                cell.BorderColor = BaseColor.DARK_GRAY;
                cell.HorizontalAlignment = Element.ALIGN_CENTER;
                maintable.AddCell(cell);
                // A "/" in a .NET custom format is replaced by the culture's date separator.
                // Replacing "-" brings back slashes on systems whose separator is a dash.
                string dateyear = "From : " + (dtpFrom.Value.Date).ToString("dd/MM/yyyy").Replace("-", "/") + " To : " + (dtpTo.Value.Date).ToString("dd/MM/yyyy").Replace("-", "/");
                cell = new PdfPCell(new Phrase(dateyear, subHeadingFont));
                cell.BorderWidth = 0f;
                cell.BorderColor = BaseColor.DARK_GRAY;
                cell.HorizontalAlignment = Element.ALIGN_CENTER;
                maintable.AddCell(cell);
                // The generation time uses a 12-hour clock with an AM/PM marker. Its bottom border
                // is the rule under the title block.
                cell = new PdfPCell(new Phrase((DateTime.Now).ToString("dd/MM/yyyy hh:mm:ss tt").Replace("-", "/"), totalFont));
                cell.BorderWidth = 0f;
                cell.PaddingBottom = 2;
                cell.BorderWidthBottom = 0.5f;
                cell.BorderColor = BaseColor.DARK_GRAY;
                cell.HorizontalAlignment = Element.ALIGN_RIGHT;
                maintable.AddCell(cell);
                // The headings are drawn in white bold on the dim gray background set below.
                subHeadingFont = new Font(BoldFont, 8f, iTextSharp.text.Font.NORMAL, BaseColor.WHITE);
                PdfPTable headertable = new PdfPTable(7);
                headertable.TotalWidth = 575f;
                for (int k = 1; k <= 11; k++)
                {
                    // k picks the heading text. Columns 1 to 7 match the order in which cells are
                    // added to each body row.
                    if (k == 1)
                        cell = new PdfPCell(new Phrase("Sl No.", subHeadingFont));
                    else if (k == 2)
                        cell = new PdfPCell(new Phrase("Date", subHeadingFont));
                    else if (k == 3)
                        cell = new PdfPCell(new Phrase("Particular", subHeadingFont));
                    else if (k == 4)
                        cell = new PdfPCell(new Phrase("Invoice No", subHeadingFont));
                    else if (k == 5)
                        cell = new PdfPCell(new Phrase("Description", subHeadingFont));
                    else if (k == 6)
                        cell = new PdfPCell(new Phrase("Debit", subHeadingFont));
                    else if (k == 7)
                        cell = new PdfPCell(new Phrase("Credit", subHeadingFont));

                    cell.BorderWidth = 0f;
                    cell.BorderColor = BaseColor.DARK_GRAY;
                    cell.VerticalAlignment = 1;
                    cell.HorizontalAlignment = Element.ALIGN_CENTER;
                    cell.BackgroundColor = new BaseColor(Color.DimGray);
                    headertable.AddCell(cell);
                }
                // The heading table is nested as one cell of the outer table so it spans the full
                // 575pt width.
                cell = new PdfPCell(headertable);
                cell.BorderWidth = 0f;
                cell.PaddingTop = 2;
                cell.BorderWidthBottom = 0.5f;
                cell.BorderColor = BaseColor.LIGHT_GRAY;
                maintable.AddCell(cell);
                // Builds yyyyMMdd with zero padding, so comparing strings orders them the same way
                // as dates. Only the picker's year, month and day are used; the time part is
                // ignored.
                string datefrom = (dtpFrom.Value.Year).ToString("0000") + (dtpFrom.Value.Month).ToString("00") + (dtpFrom.Value.Day).ToString("00");
                string dateto = (dtpTo.Value.Year).ToString("0000") + (dtpTo.Value.Month).ToString("00") + (dtpTo.Value.Day).ToString("00");
                SQLiteConnection cn = ConnectionClass.sqliteConnection();
                // The connection comes from ConnectionClass and is opened here only if it is not
                // already open.
                if (cn.State == ConnectionState.Closed)
                    cn.Open();
                SQLiteCommand cmd = cn.CreateCommand();
                // saleDate is cut into year (characters 7–10), month (4–5) and day (1–2), so a
                // dd/MM/yyyy value becomes yyyyMMdd. It is then compared as text against the two
                // bound bounds, and both ends of the range are included.
                string sql = "select * from salesInfo inner join customerDetails on customerDetails.custId= salesInfo.custId and (substr(saleDate,7,4) || substr(saleDate,4,2) || substr(saleDate,1,2) between @dateFrom and @dateTo)";
                cmd.CommandText = sql;
                cmd.Parameters.AddWithValue("@dateFrom", datefrom);
                cmd.Parameters.AddWithValue("@dateTo", dateto);
                SQLiteDataReader dr = cmd.ExecuteReader();
                // If no sale matches, only the title block and the heading row are written. The
                // totals and the footer are skipped too.
                if (dr.HasRows)
                {
                    int count = 1;
                    // The Debit column adds up grandTotal and the Credit column paidAmnt.
                    double debitTotal = 0, creditTotal = 0;
                    PdfPTable subtable = new PdfPTable(7);
                    subtable.TotalWidth = 575f;
                    // Each sale gives two seven-cell rows: first the sale, with grandTotal under
                    // Debit, then a shaded Cash Account payment, with paidAmnt under Credit. For
                    // two sales the serial numbers run 1, 2, 3, 4.
                    while (dr.Read())
                    {
                        cell = new PdfPCell(new Phrase(count.ToString(), totalFont));
                        cell.BorderWidth = 0f;
                        cell.BorderColor = BaseColor.DARK_GRAY;
                        cell.HorizontalAlignment = Element.ALIGN_CENTER;
                        subtable.AddCell(cell);
                        cell = new PdfPCell(new Phrase(dr["saleDate"].ToString(), totalFont));
                        cell.BorderWidth = 0f;
                        cell.BorderColor = BaseColor.DARK_GRAY;
                        cell.HorizontalAlignment = Element.ALIGN_LEFT;
                        subtable.AddCell(cell);
                        cell = new PdfPCell(new Phrase(dr["custName"].ToString(), totalFont));
                        cell.BorderWidth = 0f;
                        cell.BorderColor = BaseColor.DARK_GRAY;
                        cell.HorizontalAlignment = Element.ALIGN_LEFT;
                        subtable.AddCell(cell);
                        cell = new PdfPCell(new Phrase(dr["saleId"].ToString(), totalFont));
                        cell.BorderWidth = 0f;
                        cell.BorderColor = BaseColor.DARK_GRAY;
                        cell.HorizontalAlignment = Element.ALIGN_LEFT;
                        subtable.AddCell(cell);
                        cell = new PdfPCell(new Phrase("Sale", totalFont));
                        cell.BorderWidth = 0f;
                        cell.BorderColor = BaseColor.DARK_GRAY;
                        cell.HorizontalAlignment = Element.ALIGN_LEFT;
                        subtable.AddCell(cell);
                        cell = new PdfPCell(new Phrase(dr["grandTotal"].ToString(), totalFont));
                        cell.BorderWidth = 0f;
                        cell.BorderColor = BaseColor.DARK_GRAY;
                        cell.HorizontalAlignment = Element.ALIGN_CENTER;
                        subtable.AddCell(cell);
                        cell = new PdfPCell(new Phrase("0.00", totalFont));
                        cell.BorderWidth = 0f;
                        cell.BorderColor = BaseColor.DARK_GRAY;
                        cell.HorizontalAlignment = Element.ALIGN_CENTER;
                        subtable.AddCell(cell);
                        // Incrementing here gives the payment row its own serial number, one above
                        // its sale row.
                        count++;
                        cell = new PdfPCell(new Phrase(count.ToString(), totalFont));
                        cell.BorderWidth = 0f;
                        cell.BorderColor = BaseColor.DARK_GRAY;
                        cell.HorizontalAlignment = Element.ALIGN_CENTER;
                        // The AntiqueWhite background marks payment rows apart from the sale rows.
                        cell.BackgroundColor = new BaseColor(Color.AntiqueWhite);
                        subtable.AddCell(cell);
                        cell = new PdfPCell(new Phrase(dr["saleDate"].ToString(), totalFont));
                        cell.BorderWidth = 0f;
                        cell.BorderColor = BaseColor.DARK_GRAY;
                        cell.HorizontalAlignment = Element.ALIGN_LEFT;
                        cell.BackgroundColor = new BaseColor(Color.AntiqueWhite);
                        subtable.AddCell(cell);
                        cell = new PdfPCell(new Phrase("Cash Account", totalFont));
                        cell.BorderWidth = 0f;
                        cell.BorderColor = BaseColor.DARK_GRAY;
                        cell.HorizontalAlignment = Element.ALIGN_LEFT;
                        cell.BackgroundColor = new BaseColor(Color.AntiqueWhite);
                        subtable.AddCell(cell);
                        cell = new PdfPCell(new Phrase(dr["saleId"].ToString(), totalFont));
                        cell.BorderWidth = 0f;
                        cell.BorderColor = BaseColor.DARK_GRAY;
                        cell.HorizontalAlignment = Element.ALIGN_LEFT;
                        cell.BackgroundColor = new BaseColor(Color.AntiqueWhite);
                        subtable.AddCell(cell);
                        cell = new PdfPCell(new Phrase("Payment", totalFont));
                        cell.BorderWidth = 0f;
                        cell.BorderColor = BaseColor.DARK_GRAY;
                        cell.HorizontalAlignment = Element.ALIGN_LEFT;
                        cell.BackgroundColor = new BaseColor(Color.AntiqueWhite);
                        subtable.AddCell(cell);
                        cell = new PdfPCell(new Phrase("0.00", totalFont));
                        cell.BorderWidth = 0f;
                        cell.BorderColor = BaseColor.DARK_GRAY;
                        cell.HorizontalAlignment = Element.ALIGN_CENTER;
                        cell.BackgroundColor = new BaseColor(Color.AntiqueWhite);
                        subtable.AddCell(cell);
                        cell = new PdfPCell(new Phrase(dr["paidAmnt"].ToString(), totalFont));
                        cell.BorderWidth = 0f;
                        cell.BorderColor = BaseColor.DARK_GRAY;
                        cell.HorizontalAlignment = Element.ALIGN_CENTER;
                        cell.BackgroundColor = new BaseColor(Color.AntiqueWhite);
                        subtable.AddCell(cell);
                        // The column text is parsed with the current culture. An empty or
                        // non-numeric value throws a FormatException, and that ends the whole
                        // generation.
                        debitTotal += Convert.ToDouble(dr["grandTotal"].ToString());
                        creditTotal += Convert.ToDouble(dr["paidAmnt"].ToString());
                        count++;
                    }
                    cell = new PdfPCell(subtable);
                    cell.BorderWidth = 0f;
                    cell.PaddingBottom = 2;
                    cell.BorderWidthBottom = 0.5f;
                    cell.BorderColor = BaseColor.LIGHT_GRAY;
                    maintable.AddCell(cell);
                    // The widths add up to 575pt. 575/7 is about 82.1pt per body column, so the
                    // last two 82pt columns sit under Debit and Credit.
                    subtable = new PdfPTable(3);
                    float[] widths2 = new float[] { 411f, 82f, 82f };
                    subtable.SetTotalWidth(widths2);
                    cell = new PdfPCell(new Phrase("Current Balance :", totalFont));
                    cell.BorderWidth = 0f;
                    cell.BorderColor = BaseColor.DARK_GRAY;
                    cell.HorizontalAlignment = Element.ALIGN_RIGHT;
                    subtable.AddCell(cell);
                    cell = new PdfPCell(new Phrase(debitTotal.ToString(), totalFont));
                    cell.BorderWidth = 0f;
                    cell.BorderColor = BaseColor.DARK_GRAY;
                    cell.HorizontalAlignment = Element.ALIGN_CENTER;
                    subtable.AddCell(cell);
                    cell = new PdfPCell(new Phrase(creditTotal.ToString(), totalFont));
                    cell.BorderWidth = 0f;
                    cell.BorderColor = BaseColor.DARK_GRAY;
                    cell.HorizontalAlignment = Element.ALIGN_CENTER;
                    subtable.AddCell(cell);
                    cell = new PdfPCell(new Phrase("Closing Balance :", totalFont));
                    cell.BorderWidth = 0f;
                    cell.BorderColor = BaseColor.DARK_GRAY;
                    cell.HorizontalAlignment = Element.ALIGN_RIGHT;
                    subtable.AddCell(cell);
                    // The closing balance is total debit minus total credit; for example, 1500
                    // billed and 1200 paid shows 300.
                    cell = new PdfPCell(new Phrase((debitTotal - creditTotal).ToString(), totalFont));
                    cell.BorderWidth = 0f;
                    cell.BorderColor = BaseColor.DARK_GRAY;
                    cell.HorizontalAlignment = Element.ALIGN_CENTER;
                    subtable.AddCell(cell);
                    // This empty cell fills the third column so the closing row is complete.
                    cell = new PdfPCell(new Phrase("", totalFont));
                    cell.BorderWidth = 0f;
                    cell.BorderColor = BaseColor.DARK_GRAY;
                    cell.HorizontalAlignment = Element.ALIGN_CENTER;
                    subtable.AddCell(cell);
                    cell = new PdfPCell(subtable);
                    cell.BorderWidth = 0f;
                    cell.BorderColor = BaseColor.LIGHT_GRAY;
                    maintable.AddCell(cell);
                    cell = new PdfPCell(new Phrase("The report generated by " + Application.ProductName, totalFont));
                    cell.BorderWidth = 0f;
                    cell.BorderColor = BaseColor.DARK_GRAY;
                    cell.HorizontalAlignment = Element.ALIGN_LEFT;
                    maintable.AddCell(cell);
                }
                // The reader is closed before the connection that it reads through.
                dr.Close();
                cn.Close();

                // The table starts at the margins, 10pt from the left and 830pt up from the bottom
                // of an A4 page (842pt tall), and rows that do not fit are split onto further pages.
                maintable.LockedWidth = true;
                // The table is added only after all rows have been appended.
                maintable.SplitLate = false;
                doc.Add(maintable);
                // Closing the document writes the rest of the PDF structure. The file has to be
                // complete before the watermark step reads it or the browser opens it.
                doc.Close();
                writer.Close();
                fs.Close();
            }
            // Only the Demo license type gets a watermark; other values leave the PDF as written.
            if (CheckProductStatus.licenseType == "Demo")
            {
                string filename = Path.GetFileName(pdfPath);
                // The report is moved to a temporary name in the same folder. The watermarked
                // bytes can then be written back under the original name that the browser opens.
                string tempFile = pdfPath.Replace(filename, "pdfWaterMark.pdf");
                File.Move(pdfPath, tempFile);
                byte[] ByteAry = File.ReadAllBytes(tempFile);
                // The watermark font is embedded with Identity-H encoding, so the stamped text
                // does not depend on fonts on the viewing machine.
                BaseFont baseFont = BaseFont.CreateFont("c:/windows/Fonts/arial.ttf", BaseFont.IDENTITY_H, BaseFont.EMBEDDED);
                System.IO.File.WriteAllBytes(pdfPath, AddWatermark(ByteAry, baseFont));
                File.Delete(tempFile);
            }
            // The browser control is pointed at the local file path to show the finished report.
            webBrowser1.Navigate(pdfPath);
        }

        /// <summary>
        /// Reads the PDF from bytes, stamps the watermark over the content of every page through a
        /// PdfStamper, and returns the new PDF bytes. The input array is not changed.
        /// </summary>
        private static byte[] AddWatermark(byte[] pdfBytes, BaseFont baseFont)
        {
            // The 10 KB figure is only the starting capacity; the MemoryStream grows as the
            // stamper writes.
            using (var inputStream = new MemoryStream(10 * 1024))
            {
                using (var pdfReader = new PdfReader(pdfBytes))
                {
                    using (var pdfStamper = new PdfStamper(pdfReader, inputStream))
                    {
                        var pageCount = pdfReader.NumberOfPages;
                        // PdfReader numbers pages from 1, so the loop runs from 1 through
                        // NumberOfPages inclusive.
                        for (int i = 1; i <= pageCount; i++)
                        {
                            var overContent = pdfStamper.GetOverContent(i);
                            // The text is drawn on the over-content layer, above existing page
                            // content, in red at 48pt and rotated 35 degrees. The page size is
                            // taken with rotation, so rotated pages are still centred.
                            AddWaterMark(overContent, "www.BeltaRen.example", baseFont, 48, 35, new BaseColor(255, 0, 0), pdfReader.GetPageSizeWithRotation(i));
                        }
                        // The stamper must be closed before ToArray below. Closing writes the
                        // finished PDF into the stream.
                        pdfStamper.Close();
                    }
                }
                return inputStream.ToArray();
            }
        }

        /// <summary>
        /// Draws one line of text centred on the page, or on rect when one is given. The call in
        /// AddWatermark passes no rect, so the page rectangle is used.
        /// </summary>
        private static void AddWaterMark(PdfContentByte contentBytes, string watermarkText, BaseFont baseFont, float fontSize, float angle, BaseColor color, Rectangle realPageSize, Rectangle rect = null)
        {
            PdfGState graphicsState = new PdfGState();
            // A fill opacity of 0.1 makes the text faint so the report underneath stays readable.
            graphicsState.FillOpacity = 0.1f;
            graphicsState.StrokeOpacity = 0.3f;

            // SaveState and RestoreState enclose the opacity and colour changes, so nothing drawn
            // later on this content layer picks them up.
            contentBytes.SaveState();
            contentBytes.SetGState(graphicsState);

            contentBytes.SetColorFill(color);
            contentBytes.BeginText();
            contentBytes.SetFontAndSize(baseFont, fontSize);
            var realRect = rect ?? realPageSize;
            // The anchor point is the centre of the rectangle. An A4 page of 595 by 842 points
            // gives x = 297.5 and y = 421.
            var x = (realRect.Right + realRect.Left) / 2;
            var y = (realRect.Bottom + realRect.Top) / 2;
            // ALIGN_CENTER centres the text on that point, and the angle rotates it
            // counter-clockwise about it.
            contentBytes.ShowTextAligned(Element.ALIGN_CENTER, watermarkText, x, y, angle);
            contentBytes.EndText();
            contentBytes.RestoreState();
        }

        private void btnReset_Click(object sender, EventArgs e)
        {
            // Sets both pickers back to today's date and blanks the browser. Already generated
            // files stay in the temp folder until the next load clears it.
            dtpTo.Value = System.DateTime.Now.Date;
            dtpFrom.Value = System.DateTime.Now.Date;
            webBrowser1.Navigate("about:blank");
        }
    }
}
