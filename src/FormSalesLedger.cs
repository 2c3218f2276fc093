/*
 * Builds a sales ledger PDF for a chosen date range and shows it in the form's embedded browser.
 * On load the form empties and recreates its temp folder. Generate then picks an unused file name
 * there and lays out a single-column outer table. That table holds a title block, a header row,
 * one row per sale and a totals block, with the rows filled from a SQLite query on salesInfo plus
 * two lookups per sale. When the license type is "Demo", the finished file is rewritten with a
 * translucent rotated text stamp on every page before it is displayed.
 */
using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

//iTextSharp.dll for pdf
using iTextSharp.text;
using iTextSharp.text.pdf;
using System.IO;

namespace ElroTix
{
    public partial class FormSalesLedger : Form
    {
        /// <summary>
        /// Folder that holds the generated reports; GetTempPath already ends with a separator, so
        /// appending the product name gives a subfolder of the user's temp directory.
        /// </summary>
        string folderPath = System.IO.Path.GetTempPath() + Application.ProductName;

        public FormSalesLedger()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Starts each session with an empty report folder: the old folder and its files are
        /// removed recursively, and any failure (for example a file still held open) is swallowed
        /// so the form still opens.
        /// </summary>
        private void FormSalesLedger_Load(object sender, EventArgs e)
        {
            if (System.IO.Directory.Exists(folderPath))
            {
                try
                {
                    System.IO.Directory.Delete(folderPath, true);
                }
                catch { }
            }
            // If the delete above failed, the folder still exists and this call leaves it as it
            // is, so earlier PDFs may remain and the name search in Generate steps past them.
            System.IO.Directory.CreateDirectory(folderPath);
        }

        /// <summary>
        /// Draws a 2-pixel gray frame around the form's display area on every repaint.
        /// </summary>
        private void FormSalesLedger_Paint(object sender, PaintEventArgs e)
        {
            using (System.Drawing.Pen pen = new System.Drawing.Pen(Color.Gray, 2)) e.Graphics.DrawRectangle(pen, this.DisplayRectangle);
        }

        private void btnGenerate_Click(System.Object sender, System.EventArgs e)
        {

            // Clears the viewer first so no earlier report stays on screen while the new one is
            // built.
            webBrowser1.Navigate("about:blank");

            string pdfFileName = "salesLedger";
            // Digits are appended to the name, not swapped: if salesLedger.pdf and
            // salesLedger1.pdf exist, the next name tried is salesLedger12.pdf, then
            // salesLedger123.pdf.
            int n = 1;
            while (System.IO.File.Exists(folderPath + "\\" + pdfFileName + ".pdf") == true)
            {
                pdfFileName += n.ToString();
                n++;
            }
            pdfFileName = folderPath + "\\" + pdfFileName + ".pdf";

            using (FileStream stream = new FileStream(pdfFileName, FileMode.Create))
            {

                Document pdfDoc = new Document(PageSize.A4);

                // Margins in points: left 10, right 10, top 12, bottom 20.
                pdfDoc.SetMargins(10f, 10f, 12f, 20f);

                PdfWriter pdfWrite = PdfWriter.GetInstance(pdfDoc, stream);

                // Regular and bold Arial are loaded from the Windows fonts folder with the
                // single-byte CP1252 encoding and are not embedded.
                BaseFont baseFont = BaseFont.CreateFont("c:\\windows\\fonts\\arial.ttf", BaseFont.CP1252, false);
                BaseFont baseFont1 = BaseFont.CreateFont("c:\\windows\\fonts\\arialbd.ttf", BaseFont.CP1252, false);
                iTextSharp.text.Font pdfFont = new iTextSharp.text.Font(baseFont, 8, iTextSharp.text.Font.NORMAL, BaseColor.BLACK);
                iTextSharp.text.Font headFont = new iTextSharp.text.Font(baseFont1, 8, iTextSharp.text.Font.NORMAL, BaseColor.BLACK);
                // Bold 11-point for the title, bold 8-point for headings, regular 8-point for
                // data.
                iTextSharp.text.Font titleFont = new iTextSharp.text.Font(baseFont1, 11, iTextSharp.text.Font.NORMAL, BaseColor.BLACK);
                
                // The document must be open before content is added; it is closed only after the
                // outer table is added at the end.
                pdfDoc.Open();

                // Each block of the report (title, date range, timestamp, header, data rows,
                // totals, footer) becomes one row of this table, with multi-column blocks nested
                // as inner tables inside a cell.
                PdfPTable mtable = new PdfPTable(1);
                // 575 plus 10 points on each side fills the 595-point A4 width, which matches the
                // left and right margins of 10.
                mtable.TotalWidth = 575f;

                PdfPCell mcell = new PdfPCell(new Phrase("Sales Ledger", titleFont));
                mcell.BorderWidth = 0;
                mcell.BorderColor = BaseColor.DARK_GRAY;
                mcell.HorizontalAlignment = Element.ALIGN_CENTER;
                mtable.AddCell(mcell);

                string dateRange = "From : ";
                // A "/" in a custom format means the current culture's date separator, so on a
                // system using "-" the output would read 25-03-2024; the Replace turns that back
                // into 25/03/2024.
                dateRange += dtpFrom.Value.Date.ToString("dd/MM/yyyy").Replace("-", "/") + " To : " + dtpTo.Value.Date.ToString("dd/MM/yyyy").Replace("-", "/");

                mcell = new PdfPCell(new Phrase(dateRange, headFont));
                mcell.BorderWidth = 0;
                mcell.BorderColor = BaseColor.DARK_GRAY;
                mcell.HorizontalAlignment = Element.ALIGN_CENTER;
                mtable.AddCell(mcell);

                // Generation timestamp in 12-hour form with AM/PM, right-aligned, with a thin rule
                // beneath it that closes the title block.
                mcell = new PdfPCell(new Phrase(DateTime.Now.ToString("dd/MM/yyyy hh:mm:ss tt").Replace("-", "/"), pdfFont));
                mcell.BorderWidth = 0;
                mcell.PaddingBottom = 2;
                mcell.BorderWidthBottom = 0.5f;
                mcell.BorderColor = BaseColor.DARK_GRAY;
                mcell.HorizontalAlignment = Element.ALIGN_RIGHT;
                mtable.AddCell(mcell);

                // Same bold font but white, for text on the dim gray header background.
                headFont = new iTextSharp.text.Font(baseFont1, 8, iTextSharp.text.Font.NORMAL, BaseColor.WHITE);
                PdfPTable ltable = new PdfPTable(6);
                // One width per column: serial number, invoice number, product names, payment
                // mode, debit and credit; the widths add up to 595, with the product column taking
                // the largest share.
                float[] htable_widths = new float[] { 50f, 60f, 285f, 80f, 60f, 60f };
                ltable.SetTotalWidth(htable_widths);

                for (int i = 1; i <= 11; i++)
                {
                    // Headings are chosen by position, in the same column order as the widths
                    // above.
                    if (i == 1)
                        mcell = new PdfPCell(new Phrase("Sl No.", headFont));
                    else if (i == 2)
                        mcell = new PdfPCell(new Phrase("Invoice No", headFont));
                    else if (i == 3)
                        mcell = new PdfPCell(new Phrase("Product Name", headFont));
                    else if (i == 4)
                        mcell = new PdfPCell(new Phrase("Payment Mode", headFont));
                    else if (i == 5)
                        mcell = new PdfPCell(new Phrase("Debit", headFont));
                    else if (i == 6)
                        mcell = new PdfPCell(new Phrase("Credit", headFont));
                    
                    
                    mcell.BorderWidth = 0;
                    mcell.BorderColor = BaseColor.DARK_GRAY;
                    mcell.VerticalAlignment = Element.ALIGN_MIDDLE;
                    mcell.HorizontalAlignment = Element.ALIGN_CENTER;
                    mcell.BackgroundColor = new BaseColor(System.Drawing.Color.DimGray);

                    ltable.AddCell(mcell);
                }

                // The header table is wrapped in a borderless cell with a light gray bottom rule
                // and becomes one row of the outer table.
                mcell = new PdfPCell(ltable);
                mcell.BorderWidth = 0;
                mcell.PaddingTop = 2;
                mcell.BorderWidthBottom = 0.5f;
                mcell.BorderColor = BaseColor.LIGHT_GRAY;
                mtable.AddCell(mcell);

                string minDt, maxDt;
                // Dates become yyyyMMdd strings, e.g. 5 March 2024 gives "20240305"; zero padding
                // keeps every string eight digits long, so text comparison follows date order.
                minDt = dtpFrom.Value.Year.ToString("0000") + dtpFrom.Value.Month.ToString("00") + dtpFrom.Value.Day.ToString("00");
                maxDt = dtpTo.Value.Year.ToString("0000") + dtpTo.Value.Month.ToString("00") + dtpTo.Value.Day.ToString("00");

                // The connection is opened only if it is closed, and is closed again after the
                // main reader.
                System.Data.SQLite.SQLiteConnection mlocalCn = ConnectionClass.sqliteConnection();
                if (mlocalCn.State == ConnectionState.Closed)
                    mlocalCn.Open();
                System.Data.SQLite.SQLiteCommand localCmd = mlocalCn.CreateCommand();
                System.Data.SQLite.SQLiteCommand localCmd1 = mlocalCn.CreateCommand();

                // saleDate is read as text with the day in characters 1-2, the month in 4-5 and
                // the year in 7-10. substr rebuilds it as yyyyMMdd, so "25/03/2024" becomes
                // "20240325". BETWEEN then compares it against the bounds and includes both end
                // dates.
                string localSql = "select * from salesInfo where (substr(saleDate,7,4) || substr(saleDate,4,2) || substr(saleDate,1,2) between @minDt and @maxDt)";
                localCmd.CommandText = localSql;
                localCmd.Parameters.AddWithValue("@minDt", minDt);
                localCmd.Parameters.AddWithValue("@maxDt", maxDt);
                System.Data.SQLite.SQLiteDataReader msrdr = localCmd.ExecuteReader();
                // With no matching sales, only the title block and header row reach the PDF; the
                // data rows, totals and footer are skipped.
                if (msrdr.HasRows == true)
                {
                    int i = 1;
                    // Running sums of grandTotal (debit) and paidAmnt (credit) across all listed
                    // sales, used for the totals block.
                    double cTotal =0.00;
                    double pdTotal = 0.00;
                    // A fresh six-column table with the header widths holds every data row, so the
                    // columns line up under the headings.
                    ltable = new PdfPTable(6);
                    ltable.SetTotalWidth(htable_widths);
                    while (msrdr.Read())
                    {
                        string productName="";
                        string payMode = "";
                        mcell = new PdfPCell(new Phrase(i.ToString(), pdfFont));
                        mcell.BorderWidth = 0;
                        mcell.BorderColor = BaseColor.DARK_GRAY;
                        mcell.HorizontalAlignment = Element.ALIGN_CENTER;
                        // Even-numbered rows (2, 4, 6, ...) get an AntiqueWhite background to
                        // stripe the table; the same test is repeated for each of the row's six
                        // cells.
                        if (i % 2 == 0)
                            mcell.BackgroundColor = new BaseColor(System.Drawing.Color.AntiqueWhite);
                        ltable.AddCell(mcell);

                        mcell = new PdfPCell(new Phrase(msrdr["saleId"].ToString(), pdfFont));
                        mcell.BorderWidth = 0;
                        mcell.BorderColor = BaseColor.DARK_GRAY;
                        mcell.HorizontalAlignment = Element.ALIGN_LEFT;
                        if (i % 2 == 0)
                            mcell.BackgroundColor = new BaseColor(System.Drawing.Color.AntiqueWhite);
                        ltable.AddCell(mcell);

                        // Product names for this sale come from salesDetails, joined through
                        // stockDetails to mediList; every matching medicine is listed,
                        // comma-separated. localCmd1 is reused for this and for the payment
                        // lookup.
                        localSql = "select * from salesDetails inner join stockDetails on stockDetails.stockId=salesDetails.stockId inner join mediList on mediList.prodId=stockDetails.prodId and salesDetails.saleId=@saleId";
                        localCmd1.CommandText = localSql;
                        localCmd1.Parameters.AddWithValue("@saleId", msrdr["saleId"].ToString());
                        System.Data.SQLite.SQLiteDataReader mSrdr1 = localCmd1.ExecuteReader();
                        if (mSrdr1.HasRows == true)
                        {
                            while (mSrdr1.Read())
                            {
                                if (productName == "")
                                    productName = mSrdr1["medicine"].ToString();
                                else
                                    productName += "," + mSrdr1["medicine"].ToString();
                            }
                        }
                        // Each inner reader is closed before localCmd1 runs its next query.
                        mSrdr1.Close();
                        mcell = new PdfPCell(new Phrase(productName, pdfFont));
                        mcell.BorderWidth = 0;
                        mcell.BorderColor = BaseColor.DARK_GRAY;
                        mcell.HorizontalAlignment = Element.ALIGN_LEFT;
                        if (i % 2 == 0)
                            mcell.BackgroundColor = new BaseColor(System.Drawing.Color.AntiqueWhite);
                        ltable.AddCell(mcell);

                        // Payment modes recorded against this invoice as credit entries of a sale
                        // are joined with commas; a sale with none leaves the cell empty.
                        localSql = "select payMode from paymentDetails where inviceNo=@inviceNo and payType='Sale' and transType='Credit'";
                        localCmd1.CommandText = localSql;
                        localCmd1.Parameters.AddWithValue("@inviceNo", msrdr["saleId"].ToString());
                        System.Data.SQLite.SQLiteDataReader mSrdr2 = localCmd1.ExecuteReader();
                        if (mSrdr2.HasRows == true)
                        {
                            while (mSrdr2.Read())
                            {
                                if (payMode == "")
                                    payMode = mSrdr2["payMode"].ToString();
                                else
                                    payMode += "," + mSrdr2["payMode"].ToString();
                            }
                        }
                        mSrdr2.Close();
                        mcell = new PdfPCell(new Phrase(payMode, pdfFont));
                        mcell.BorderWidth = 0;
                        mcell.BorderColor = BaseColor.DARK_GRAY;
                        mcell.HorizontalAlignment = Element.ALIGN_LEFT;
                        if (i % 2 == 0)
                            mcell.BackgroundColor = new BaseColor(System.Drawing.Color.AntiqueWhite);
                        ltable.AddCell(mcell);

                        mcell = new PdfPCell(new Phrase(msrdr["grandTotal"].ToString(), pdfFont));
                        mcell.BorderWidth = 0;
                        mcell.BorderColor = BaseColor.DARK_GRAY;
                        mcell.HorizontalAlignment = Element.ALIGN_CENTER;
                        if (i % 2 == 0)
                            mcell.BackgroundColor = new BaseColor(System.Drawing.Color.AntiqueWhite);
                        ltable.AddCell(mcell);

                        mcell = new PdfPCell(new Phrase(msrdr["paidAmnt"].ToString(), pdfFont));
                        mcell.BorderWidth = 0;
                        mcell.BorderColor = BaseColor.DARK_GRAY;
                        mcell.HorizontalAlignment = Element.ALIGN_CENTER;
                        if (i % 2 == 0)
                            mcell.BackgroundColor = new BaseColor(System.Drawing.Color.AntiqueWhite);
                        ltable.AddCell(mcell);

                        cTotal += Convert.ToDouble(msrdr["grandTotal"].ToString());
                        pdTotal += Convert.ToDouble(msrdr["paidAmnt"].ToString());

                        
                        i = i + 1;
                    }
                    // All data rows go into the outer table as a single cell with a light gray
                    // rule beneath.
                    mcell = new PdfPCell(ltable);
                    mcell.BorderWidth = 0;
                    mcell.PaddingBottom = 2;
                    mcell.BorderWidthBottom = 0.5f;
                    mcell.BorderColor = BaseColor.LIGHT_GRAY;
                    mtable.AddCell(mcell);

                    ltable = new PdfPTable(3);
                    // Widths 411, 82 and 82 add up to 575, so the two amount columns sit at the
                    // right-hand side of the report.
                    htable_widths = new float[] { (575f - 82f - 82f), 82f, 82f };
                    ltable.SetTotalWidth(htable_widths);

                    // First totals row: the sum of debits and the sum of credits. Example:
                    // grandTotals of 100 and 50 with paid amounts of 80 and 50 show 150 and 130.
                    mcell = new PdfPCell(new Phrase("Current Balance :", pdfFont));
                    mcell.BorderWidth = 0;
                    mcell.BorderColor = BaseColor.DARK_GRAY;
                    mcell.HorizontalAlignment = Element.ALIGN_RIGHT;
                    ltable.AddCell(mcell);

                    mcell = new PdfPCell(new Phrase(cTotal.ToString(), pdfFont));
                    mcell.BorderWidth = 0;
                    mcell.BorderColor = BaseColor.DARK_GRAY;
                    mcell.HorizontalAlignment = Element.ALIGN_CENTER;
                    ltable.AddCell(mcell);

                    mcell = new PdfPCell(new Phrase(pdTotal.ToString(), pdfFont));
                    mcell.BorderWidth = 0;
                    mcell.BorderColor = BaseColor.DARK_GRAY;
                    mcell.HorizontalAlignment = Element.ALIGN_CENTER;
                    ltable.AddCell(mcell);

                    // The closing balance is debits minus credits, 150 - 130 = 20 in the example
                    // above; the empty cell after it completes the three-column row.
                    mcell = new PdfPCell(new Phrase("Closing Balance :", pdfFont));
                    mcell.BorderWidth = 0;
                    mcell.BorderColor = BaseColor.DARK_GRAY;
                    mcell.HorizontalAlignment = Element.ALIGN_RIGHT;
                    ltable.AddCell(mcell);

                    mcell = new PdfPCell(new Phrase((cTotal - pdTotal).ToString(), pdfFont));
                    mcell.BorderWidth = 0;
                    mcell.BorderColor = BaseColor.DARK_GRAY;
                    mcell.HorizontalAlignment = Element.ALIGN_CENTER;
                    ltable.AddCell(mcell);

                    mcell = new PdfPCell(new Phrase("", pdfFont));
                    mcell.BorderWidth = 0;
                    mcell.BorderColor = BaseColor.DARK_GRAY;
                    mcell.HorizontalAlignment = Element.ALIGN_CENTER;
                    ltable.AddCell(mcell);

                    mcell = new PdfPCell(ltable);
                    mcell.BorderWidth = 0;
                    mcell.BorderColor = BaseColor.LIGHT_GRAY;
                    mtable.AddCell(mcell);

                    mcell = new PdfPCell(new Phrase("The report generated by " + Application.ProductName, pdfFont));
                    mcell.BorderWidth = 0;
                    mcell.BorderColor = BaseColor.DARK_GRAY;
                    mcell.HorizontalAlignment = Element.ALIGN_LEFT;
                    mtable.AddCell(mcell);
                }
                // The main reader and the connection are closed before the document is finished,
                // whether or not rows were found.
                msrdr.Close();
                mlocalCn.Close();

                // The table starts at the top-left margin (x 10, y 830 on an 842-point A4 page) and
                // runs on over as many pages as its rows need; the rows that do not fit on a page
                // are split off onto the next one.
                mtable.LockedWidth = true;
                mtable.SplitLate = false;
                pdfDoc.Add(mtable);
                // Closing the document writes the pages through the writer into the stream before
                // the using block disposes it.
                pdfDoc.Close();
                pdfWrite.Close();
                stream.Close();

            }
            // When CheckProductStatus reports a "Demo" license, the finished file is moved to
            // pdfWaterMark.pdf in the same folder and stamped in memory. The result is written
            // back under the original name and the intermediate file is deleted, so the viewer
            // below opens the same path in both cases.
            if (BeltaRen_AllinOne.CheckProductStatus.licenseType == "Demo")
            {
                string fileName = Path.GetFileName(pdfFileName);
                string pdfFileName2 = pdfFileName.Replace(fileName, "pdfWaterMark.pdf");
                File.Move(pdfFileName, pdfFileName2);
                byte[] pdfBytes = File.ReadAllBytes(pdfFileName2);
                // Unlike the report fonts above, this font uses Identity-H encoding and is
                // embedded.
                iTextSharp.text.pdf.BaseFont baseFont = iTextSharp.text.pdf.BaseFont.CreateFont("c:/windows/Fonts/arial.ttf", iTextSharp.text.pdf.BaseFont.IDENTITY_H, true);
                File.WriteAllBytes(pdfFileName, AddWatermark(pdfBytes, baseFont));
                File.Delete(pdfFileName2);
            }

                // Shows the PDF in the embedded browser by navigating to its file path.
                webBrowser1.Navigate(pdfFileName);
        }

        /// <summary>
        /// Returns a copy of the PDF with the watermark text drawn over every page; PdfStamper
        /// writes the modified document into the memory stream, and pages are numbered from 1.
        /// </summary>
        private static byte[] AddWatermark(byte[] pdfBytes, BaseFont baseFont)
        {
            using (MemoryStream stream = new MemoryStream(10240))
            {
                using (var reader = new PdfReader(pdfBytes))
                {
                    using (var stamper = new PdfStamper(reader, stream))
                    {
                        for (int i = 1; i <= reader.NumberOfPages; i++)
                        {
                            PdfContentByte pdfPageContents = stamper.GetOverContent(i);
                            // Each page gets the text at 48 points, rotated 35 degrees, in red,
                            // centred on that page's rotated size.
                            AddWaterMark(pdfPageContents, @"www.vendor.example", baseFont, 48, 35, new BaseColor(255, 0, 0), reader.GetPageSizeWithRotation(i), null);
                        }

                        // The stamper is closed before ToArray so that the stream holds the
                        // finished document when it is copied out.
                        stamper.Close();
                    }
                }
                return stream.ToArray();
            }
        }

        /// <summary>
        /// Draws one line of text centred on a rectangle at the given size, angle and color; when
        /// rect is null the page size is used, so on a 595 by 842 point A4 page the centre is
        /// (297.5, 421).
        /// </summary>
        private static void AddWaterMark(PdfContentByte contentBytes, string watermarkText, BaseFont baseFont, float fontSize, float angle, BaseColor color, iTextSharp.text.Rectangle realPageSize, iTextSharp.text.Rectangle rect = null)
        {
            // Filled text is drawn at 10% opacity so the report stays readable underneath; stroke
            // opacity applies only to outlined drawing.
            PdfGState graphicsState = new PdfGState
            {
                FillOpacity = 0.1f,
                StrokeOpacity = 0.3f
            };
            // SaveState and RestoreState bracket the changes so the opacity, color and font do not
            // carry over into later content on the page.
            contentBytes.SaveState();
            contentBytes.SetGState(graphicsState);
            contentBytes.SetColorFill(color);
            contentBytes.BeginText();
            contentBytes.SetFontAndSize(baseFont, fontSize);
            iTextSharp.text.Rectangle showRectangle = rect ?? realPageSize;
            float x = (showRectangle.Right + showRectangle.Left) / 2;
            float y = (showRectangle.Bottom + showRectangle.Top) / 2;
            contentBytes.ShowTextAligned(PdfContentByte.ALIGN_CENTER, watermarkText, x, y, angle);
            contentBytes.EndText();
            contentBytes.RestoreState();
        }

        /// <summary>
        /// Sets both pickers back to today's date and blanks the viewer; the generated files stay
        /// in the temp folder.
        /// </summary>
        private void btnReset_Click(object sender, EventArgs e)
        {
            dtpTo.Value = DateTime.Now.Date;
            dtpFrom.Value = DateTime.Now.Date;
            webBrowser1.Navigate("about:blank");
        }
    }
}
