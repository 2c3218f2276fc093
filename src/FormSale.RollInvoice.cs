/*
 * Writes a one-page PDF sales invoice to the given file path from the sale form's current state.
 * Four blocks are built as nested tables, each placed in a cell of a one-column outer table: the
 * shop and customer header, the item column headings, one row per grid line, and a two-column
 * payment and totals block. A footer row is then added and the whole outer table is drawn at a
 * fixed position on the page. Shop details come from globalVar, customer and total values come
 * from the form's text boxes and labels, and the payment figures are passed in as ready-formatted
 * strings.
 */
using iTextSharp.text;
using iTextSharp.text.pdf;
using System;
using System.Data.SQLite;
using System.IO;
using System.Windows.Forms;

namespace ElroTix {
    public partial class FormSale: Form {
        /// <summary>
        /// All six arguments are printed as given, with no parsing or formatting. The grid, labels
        /// and text boxes must already hold the final sale before this is called, because their
        /// values are only read here.
        /// </summary>
        private void generateRollPaper80x297Invoice(String fileName, String invoiceNo, String payRef, String bankName, String paidAmnt, String dueAmnt) {

            // FileMode.Create replaces any existing file at this path. The using block releases
            // the stream even if building the PDF throws.
            using(var fs = new FileStream(fileName, FileMode.Create)) {
                // Page size is in PDF points: 315 wide and 1169 tall, giving a single long strip.
                var doc = new Document(new iTextSharp.text.Rectangle(315F, 1169F));
                // These margins do not move the content, because the table is drawn at absolute
                // coordinates further down.
                doc.SetMargins(0, 0, 20, 20);
                var writer = PdfWriter.GetInstance(doc, fs);
                string fontpath = "c:\\windows\\fonts\\arial.ttf";
                string fontbdpath = "c:\\windows\\fonts\\arialbd.ttf";
                // CreateFont throws if the font file is not at this fixed path. With CP1252
                // encoding, only characters in the Windows-1252 code page can appear. NOT_EMBEDDED
                // leaves font rendering to the viewer.
                BaseFont bf = BaseFont.CreateFont(fontpath, BaseFont.CP1252, BaseFont.NOT_EMBEDDED);
                BaseFont bf_bold = BaseFont.CreateFont(fontbdpath, BaseFont.CP1252, BaseFont.NOT_EMBEDDED);

                // Boldness comes from the arialbd font file, not from the style flag, so every
                // font here uses NORMAL.
                Font small_font = new Font(bf, 7, iTextSharp.text.Font.NORMAL, BaseColor.BLACK); //normal_font
                Font small_font_bold = new Font(bf_bold, 7, iTextSharp.text.Font.NORMAL, BaseColor.BLACK); //bold_font
                Font biggerFont = new Font(bf_bold, 9, iTextSharp.text.Font.NORMAL, BaseColor.BLACK);

                // The document must be open before the writer's direct content is used to draw.
                doc.Open();
                PdfContentByte canvas = writer.DirectContent;

                var mainTable = new PdfPTable(1);
                // WriteSelectedRows needs a fixed total width on the table it draws, so the outer
                // table is set to 200 points.
                mainTable.TotalWidth = 200;

                // The header uses a single column, so each cell below becomes its own line in the
                // order it is added.
                var nestedTable = new PdfPTable(1);
                nestedTable.TotalWidth = 200;
                var subCell = new PdfPCell(new Phrase("TAX INVOICE", biggerFont));
                subCell.BorderWidth = 0;
                subCell.BorderColor = BaseColor.DARK_GRAY;
                subCell.HorizontalAlignment = PdfPCell.ALIGN_CENTER;
                nestedTable.AddCell(subCell);
                
                subCell = new PdfPCell(new Phrase(globalVar.shopName, biggerFont));
                subCell.BorderWidth = 0;
                subCell.BorderColor = BaseColor.DARK_GRAY;
                subCell.HorizontalAlignment = PdfPCell.ALIGN_CENTER;
                nestedTable.AddCell(subCell);
                
                subCell = new PdfPCell(new Phrase(globalVar.shopAddress, small_font));
                subCell.BorderWidth = 0;
                subCell.BorderColor = BaseColor.LIGHT_GRAY;
                subCell.HorizontalAlignment = PdfPCell.ALIGN_CENTER;
                nestedTable.AddCell(subCell);

                subCell = new PdfPCell(new Phrase("PH : " + globalVar.shopContact, small_font_bold));
                subCell.BorderWidth = 0;
                subCell.BorderColor = BaseColor.DARK_GRAY;
                subCell.HorizontalAlignment = PdfPCell.ALIGN_CENTER;
                nestedTable.AddCell(subCell);

                subCell = new PdfPCell(new Phrase("Invoice No : " + invoiceNo, small_font_bold));
                subCell.BorderWidth = 0;
                subCell.BorderColor = BaseColor.DARK_GRAY;
                subCell.HorizontalAlignment = PdfPCell.ALIGN_LEFT;
                nestedTable.AddCell(subCell);

                subCell = new PdfPCell(new Phrase("Bill Date : " + saleDate, small_font_bold));
                subCell.BorderWidth = 0;
                subCell.BorderColor = BaseColor.DARK_GRAY;
                subCell.HorizontalAlignment = PdfPCell.ALIGN_LEFT;
                nestedTable.AddCell(subCell);

                subCell = new PdfPCell(new Phrase("Customer Name : " + txtbName.Text, small_font));
                subCell.BorderWidth = 0;
                subCell.BorderColor = BaseColor.DARK_GRAY;
                subCell.HorizontalAlignment = PdfPCell.ALIGN_LEFT;
                nestedTable.AddCell(subCell);

                subCell = new PdfPCell(new Phrase("GSTIN : " + txtGst.Text, small_font));
                subCell.BorderWidth = 0;
                subCell.BorderColor = BaseColor.DARK_GRAY;
                subCell.HorizontalAlignment = PdfPCell.ALIGN_LEFT;
                nestedTable.AddCell(subCell);

                subCell = new PdfPCell(new Phrase("Customer Address : " + txtbAddress.Text, small_font));
                subCell.BorderWidth = 0;
                subCell.BorderColor = BaseColor.DARK_GRAY;
                subCell.HorizontalAlignment = PdfPCell.ALIGN_LEFT;
                nestedTable.AddCell(subCell);

                // BorderWidth clears all four borders first, and the bottom border is set after
                // it. Swapping these two lines would remove the grey rule that separates this
                // block from the next.
                var cell = new PdfPCell(nestedTable);
                cell.BorderWidth = 0;
                cell.PaddingBottom = 2f;
                cell.BorderWidthBottom = 0.5f;
                cell.BorderColor = BaseColor.LIGHT_GRAY;
                mainTable.AddCell(cell);

                // The six headings must match the order of the item cells below, because both
                // tables have six columns and fill cells left to right.
                nestedTable = new PdfPTable(6);
                nestedTable.TotalWidth = 200;
                // Each value of c from 1 to 6 matches exactly one branch, so a new cell is always
                // built before the shared styling lines run.
                for (int c = 1; c <= 6; c++)
                {
                    if (c == 1)
                    {
                        subCell = new PdfPCell(new Phrase("Product", small_font_bold));
                    }
                    else if (c == 2)
                    {
                        subCell = new PdfPCell(new Phrase("Qty", small_font_bold));
                    }
                    else if (c == 3)
                    {
                        subCell = new PdfPCell(new Phrase("Sl. Rate", small_font_bold));
                    }
                    else if (c == 4)
                    {
                        subCell = new PdfPCell(new Phrase("Tax(%)", small_font_bold));
                    }
                    else if (c == 5)
                    {
                        subCell = new PdfPCell(new Phrase("Dsc(%)", small_font_bold));
                    }
                    else if (c == 6)
                    {
                        subCell = new PdfPCell(new Phrase("Total", small_font_bold));
                    }
                    subCell.BorderWidth = 0;
                    subCell.BorderColor = BaseColor.DARK_GRAY;
                    subCell.HorizontalAlignment = PdfPCell.ALIGN_CENTER;
                    nestedTable.AddCell(subCell);
                }
                cell = new PdfPCell(nestedTable);
                cell.BorderWidth = 0;
                cell.PaddingBottom = 2f;
                cell.BorderWidthBottom = 0.5f;
                cell.BorderColor = BaseColor.LIGHT_GRAY;
                mainTable.AddCell(cell);
                
                nestedTable = new PdfPTable(6);
                nestedTable.TotalWidth = 200;
                // Grid columns are read in the order 1, 4, 3, 7, 6, 5 to match Product, Qty, Sl.
                // Rate, Tax, Dsc and Total. All six cells must hold a value, because ToString on a
                // null Value throws. An empty grid leaves this table with no rows.
                foreach (DataGridViewRow row in dgvSales.Rows)
                {
                    subCell = new PdfPCell(new Phrase(row.Cells[1].Value.ToString(), small_font));
					subCell.BorderWidth = 0;
					subCell.BorderColor = BaseColor.DARK_GRAY;
					subCell.HorizontalAlignment = PdfPCell.ALIGN_LEFT;
					nestedTable.AddCell(subCell);

					subCell = new PdfPCell(new Phrase(row.Cells[4].Value.ToString(), small_font));
					subCell.BorderWidth = 0;
					subCell.BorderColor = BaseColor.DARK_GRAY;
					subCell.HorizontalAlignment = PdfPCell.ALIGN_CENTER;
					nestedTable.AddCell(subCell);

					subCell = new PdfPCell(new Phrase(row.Cells[3].Value.ToString(), small_font));
					subCell.BorderWidth = 0;
					subCell.BorderColor = BaseColor.DARK_GRAY;
					subCell.HorizontalAlignment = PdfPCell.ALIGN_CENTER;
					nestedTable.AddCell(subCell);

					subCell = new PdfPCell(new Phrase(row.Cells[7].Value.ToString(), small_font));
					subCell.BorderWidth = 0;
					subCell.BorderColor = BaseColor.DARK_GRAY;
					subCell.HorizontalAlignment = PdfPCell.ALIGN_CENTER;
					nestedTable.AddCell(subCell);

					subCell = new PdfPCell(new Phrase(row.Cells[6].Value.ToString(), small_font));
					subCell.BorderWidth = 0;
					subCell.BorderColor = BaseColor.DARK_GRAY;
					subCell.HorizontalAlignment = PdfPCell.ALIGN_CENTER;
					nestedTable.AddCell(subCell);

					subCell = new PdfPCell(new Phrase(row.Cells[5].Value.ToString(), small_font));
					subCell.BorderWidth = 0;
					subCell.BorderColor = BaseColor.DARK_GRAY;
					subCell.HorizontalAlignment = PdfPCell.ALIGN_CENTER;
					nestedTable.AddCell(subCell);
                }
                cell = new PdfPCell(nestedTable);
                cell.BorderWidth = 0;
                cell.PaddingBottom = 2f;
                cell.BorderWidthBottom = 0.5f;
                cell.BorderColor = BaseColor.LIGHT_GRAY;
                mainTable.AddCell(cell);

                // The two columns split their width in the ratio 90:99. Cells fill left then
                // right, so payment details go in the left column and amounts in the right one.
                // For example, the first row holds "Transaction Information" and "Taxable Amount".
                nestedTable = new PdfPTable(2);
                float[] widths1 = new float[] { 90f, 99f };
                // A partly filled last row is not drawn by iText. The ten cells below form five
                // full rows, so any addition or removal should keep the count even.
                nestedTable.SetTotalWidth(widths1);

                subCell = new PdfPCell(new Phrase("Transaction Information", small_font));
                subCell.BorderWidth = 0;
                subCell.BorderWidthBottom = 0.5f;
                subCell.BorderColor = BaseColor.DARK_GRAY;
                subCell.HorizontalAlignment = PdfPCell.ALIGN_LEFT;
                nestedTable.AddCell(subCell);

                subCell = new PdfPCell(new Phrase("Taxable Amount : " + lblTotal.Text, small_font_bold));
                subCell.BorderWidth = 0;
                subCell.BorderColor = BaseColor.DARK_GRAY;
                subCell.HorizontalAlignment = PdfPCell.ALIGN_RIGHT;
                nestedTable.AddCell(subCell);
                
                subCell = new PdfPCell(new Phrase("Cheque/Ref No. : " + payRef, small_font));
                subCell.BorderWidth = 0;
                subCell.BorderColor = BaseColor.DARK_GRAY;
                subCell.HorizontalAlignment = PdfPCell.ALIGN_LEFT;
                nestedTable.AddCell(subCell);

                subCell = new PdfPCell(new Phrase("Tax Amount : " + lblTax.Text, small_font_bold));
                subCell.BorderWidth = 0;
                subCell.BorderColor = BaseColor.DARK_GRAY;
                subCell.HorizontalAlignment = PdfPCell.ALIGN_RIGHT;
                nestedTable.AddCell(subCell);

                subCell = new PdfPCell(new Phrase("Bank Name : " + bankName, small_font));
                subCell.BorderWidth = 0;
                subCell.BorderColor = BaseColor.DARK_GRAY;
                subCell.HorizontalAlignment = PdfPCell.ALIGN_LEFT;
                nestedTable.AddCell(subCell);

                subCell = new PdfPCell(new Phrase("Discount Amount : " + txtbTtlDsc.Text, small_font_bold));
                subCell.BorderWidth = 0;
                subCell.BorderColor = BaseColor.DARK_GRAY;
                subCell.HorizontalAlignment = PdfPCell.ALIGN_RIGHT;
                nestedTable.AddCell(subCell);

                // The amount in words sits on the left, across from the NET Amount it describes.
                subCell = new PdfPCell(new Phrase(lblAmntWord.Text, small_font));
                subCell.BorderWidth = 0; 
                subCell.BorderColor = BaseColor.DARK_GRAY;
                subCell.HorizontalAlignment = PdfPCell.ALIGN_LEFT;
                nestedTable.AddCell(subCell);
                
                subCell = new PdfPCell(new Phrase("NET Amount : " + lblGdTotal.Text, small_font_bold));
                subCell.BorderWidth = 0;
                subCell.BorderColor = BaseColor.DARK_GRAY;
                subCell.HorizontalAlignment = PdfPCell.ALIGN_RIGHT;
                nestedTable.AddCell(subCell);

                // Paid Amount and Due Amount make up the fifth row together. Both are
                // left-aligned, unlike the right-aligned amounts above them.
                subCell = new PdfPCell(new Phrase("Paid Amount : " + paidAmnt, small_font_bold));
                subCell.BorderWidth = 0;
                subCell.BorderColor = BaseColor.DARK_GRAY;
                subCell.HorizontalAlignment = PdfPCell.ALIGN_LEFT;
                nestedTable.AddCell(subCell);

                subCell = new PdfPCell(new Phrase("Due Amount : " + dueAmnt, small_font_bold));
                subCell.BorderWidth = 0;
                subCell.BorderColor = BaseColor.DARK_GRAY;
                subCell.HorizontalAlignment = PdfPCell.ALIGN_LEFT;
                nestedTable.AddCell(subCell);

                // The bottom border is not set here, so no rule is drawn between the totals block
                // and the footer.
                cell = new PdfPCell(nestedTable);
                cell.BorderWidth = 0;
                cell.BorderColor = BaseColor.LIGHT_GRAY;
                mainTable.AddCell(cell);

                // The footer cell is added straight to the outer table, not nested, so it becomes
                // the last row of the invoice.
                subCell = new PdfPCell(new Phrase("The report generated by " + Application.ProductName, small_font));
                subCell.BorderWidth = 0;
                subCell.BorderColor = BaseColor.DARK_GRAY;
                subCell.HorizontalAlignment = PdfPCell.ALIGN_LEFT;
                mainTable.AddCell(subCell);

                // Rows 0 to -1 means every row of the outer table. Its top-left corner is placed
                // 20 points from the left edge at y 1169, which is the top of the page, since PDF
                // y values count up from the bottom.
                mainTable.WriteSelectedRows(0, -1, 20, 1169, canvas);

                // Closing the document writes the finished PDF structure. The file cannot be
                // opened as a complete PDF until this runs.
                doc.Close();
                writer.Close();
                fs.Close();
            }
        }
    }
}
