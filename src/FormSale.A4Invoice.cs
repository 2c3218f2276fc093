/*
 * Builds a one-page A4 tax invoice as a PDF file from the sale form's current state: shop details
 * held in globalVar, the saleDate field, customer text boxes, the rows of dgvSales and the total
 * labels, plus the payment values passed in. generateInvoice builds one small PdfPTable per
 * section and wraps each in a borderless cell of a single-column outer table. It then writes that
 * outer table at a fixed spot on the page's direct content. Sections appear top to bottom in the
 * order their wrapper cells are added. Nothing here reads the database, so every value shown must
 * already be on the form before the call.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Data.SQLite;
using iTextSharp;
using iTextSharp.text;
using iTextSharp.text.pdf;

namespace ElroTix
{
    public partial class FormSale : System.Windows.Forms.Form
    {
        // This will create the invoice by PDF mode
        private void generateInvoice(String fileName, String invoiceNo, String payRef, String bankName, String paidAmnt, String dueAmnt)
        {
            // The file at fileName is created, or emptied if it exists, as soon as this stream
            // opens, before any drawing. An exception further down therefore leaves a truncated
            // file behind, though the using block still releases the handle. All six string
            // parameters are printed as given, with no formatting or checks.
            using (FileStream fs = new FileStream(fileName, FileMode.Create))
            {
                // A4 measures 595 by 842 points, and the x and y given to WriteSelectedRows at the
                // end are measured against this size.
                Document doc = new Document(PageSize.A4);

                // Margins are left, right, top and bottom. They only steer content added through
                // doc.Add, so they do not move the outer table, which is drawn at an absolute
                // position.
                doc.SetMargins(40, 10, 20, 20);

                // The writer must be bound to the stream before doc.Open, otherwise the document
                // has no output to write to.
                PdfWriter writer = PdfWriter.GetInstance(doc, fs);
                // The fonts load from a fixed Windows path with the CP1252 encoding and are not
                // embedded. Characters outside that code page are not drawn, and the font file
                // must exist on the machine running the form.
                BaseFont basefont = iTextSharp.text.pdf.BaseFont.CreateFont("c:\\windows\\fonts\\arial.ttf", iTextSharp.text.pdf.BaseFont.CP1252, false);
                BaseFont basefontBold = iTextSharp.text.pdf.BaseFont.CreateFont("c:\\windows\\fonts\\arialbd.ttf", iTextSharp.text.pdf.BaseFont.CP1252, false);
                iTextSharp.text.Font normalFont = new iTextSharp.text.Font(basefont, 7, iTextSharp.text.Font.NORMAL, BaseColor.BLACK);
                // The bold look comes from the separate arialbd file, which is why the style flag
                // stays NORMAL; titleFont uses the same face at 9 points against 7 for body text.
                iTextSharp.text.Font boldFont = new iTextSharp.text.Font(basefontBold, 7, iTextSharp.text.Font.NORMAL, BaseColor.BLACK);
                iTextSharp.text.Font titleFont = new iTextSharp.text.Font(basefontBold, 9, iTextSharp.text.Font.NORMAL, BaseColor.BLACK);

                // The document must be open before anything is written to its direct content
                // below.
                doc.Open();
                PdfContentByte cb = writer.DirectContent;

                // With one column, each section table sits in its own row, so rows stack in the
                // order of the AddCell calls on tableAll. WriteSelectedRows lays out against an
                // explicit TotalWidth. Here 575 plus the x offset of 10 puts the right edge at
                // 585, inside the 595-point page.
                PdfPTable tableAll = new PdfPTable(1);
                tableAll.TotalWidth = 575f;

                //Header
                PdfPTable tableHeader = new PdfPTable(5);
                // Five columns; the fifteen cells below fill exactly three rows. iText only draws
                // complete rows, so adding or removing a cell here means keeping the count a
                // multiple of five.
                float[] widthsHeader = new float[] { 55f, 80f, 475f, 30f, 70f };
                tableHeader.SetTotalWidth(widthsHeader);

                // Row one holds two blank cells, the centred title, then two more blanks, so the
                // title lands in the wide middle column.
                PdfPCell cellHeader = new PdfPCell(new Phrase(" ", normalFont));
                cellHeader.BorderWidth = 0;
                cellHeader.BorderColor = iTextSharp.text.BaseColor.DARK_GRAY;
                cellHeader.HorizontalAlignment = Element.ALIGN_LEFT;
                tableHeader.AddCell(cellHeader);

                cellHeader = new PdfPCell(new Phrase(" ", normalFont));
                cellHeader.BorderWidth = 0;
                cellHeader.BorderColor = iTextSharp.text.BaseColor.DARK_GRAY;
                cellHeader.HorizontalAlignment = Element.ALIGN_LEFT;
                tableHeader.AddCell(cellHeader);

                cellHeader = new PdfPCell(new Phrase("TAX INVOICE", titleFont));
                cellHeader.BorderWidth = 0;
                cellHeader.BorderColor = iTextSharp.text.BaseColor.DARK_GRAY;
                cellHeader.HorizontalAlignment = Element.ALIGN_CENTER;
                tableHeader.AddCell(cellHeader);

                cellHeader = new PdfPCell(new Phrase(" ", normalFont));
                cellHeader.BorderWidth = 0;
                cellHeader.BorderColor = iTextSharp.text.BaseColor.LIGHT_GRAY;
                cellHeader.HorizontalAlignment = Element.ALIGN_LEFT;
                tableHeader.AddCell(cellHeader);

                cellHeader = new PdfPCell(new Phrase(" ", normalFont));
                cellHeader.BorderWidth = 0;
                cellHeader.BorderColor = iTextSharp.text.BaseColor.DARK_GRAY;
                cellHeader.HorizontalAlignment = Element.ALIGN_LEFT;
                tableHeader.AddCell(cellHeader);

                // Row two holds the invoice label and number on the left, the shop name centred in
                // the middle column, and two blank cells on the right.
                cellHeader = new PdfPCell(new Phrase("Invoice No :", boldFont));
                cellHeader.BorderWidth = 0;
                cellHeader.BorderColor = iTextSharp.text.BaseColor.DARK_GRAY;
                cellHeader.HorizontalAlignment = Element.ALIGN_LEFT;
                tableHeader.AddCell(cellHeader);

                cellHeader = new PdfPCell(new Phrase(invoiceNo, normalFont));
                cellHeader.BorderWidth = 0;
                cellHeader.BorderColor = iTextSharp.text.BaseColor.DARK_GRAY;
                cellHeader.HorizontalAlignment = Element.ALIGN_LEFT;
                tableHeader.AddCell(cellHeader);

                // globalVar is read at the moment of the call, so the header shows whatever shop
                // details are set then.
                cellHeader = new PdfPCell(new Phrase(globalVar.shopName, titleFont));
                cellHeader.BorderWidth = 0;
                cellHeader.BorderColor = iTextSharp.text.BaseColor.DARK_GRAY;
                cellHeader.HorizontalAlignment = Element.ALIGN_CENTER;
                tableHeader.AddCell(cellHeader);

                cellHeader = new PdfPCell(new Phrase(" ", normalFont));
                cellHeader.BorderWidth = 0;
                cellHeader.BorderColor = iTextSharp.text.BaseColor.DARK_GRAY;
                cellHeader.HorizontalAlignment = Element.ALIGN_LEFT;
                tableHeader.AddCell(cellHeader);

                cellHeader = new PdfPCell(new Phrase(" ", normalFont));
                cellHeader.BorderWidth = 0;
                cellHeader.BorderColor = iTextSharp.text.BaseColor.DARK_GRAY;
                cellHeader.HorizontalAlignment = Element.ALIGN_LEFT;
                tableHeader.AddCell(cellHeader);

                // Row three holds the bill date on the left, the shop address centred, and the
                // phone label and number in the two right-hand columns.
                cellHeader = new PdfPCell(new Phrase("Bill Date     :", boldFont));
                cellHeader.BorderWidth = 0;
                cellHeader.BorderColor = iTextSharp.text.BaseColor.DARK_GRAY;
                cellHeader.HorizontalAlignment = Element.ALIGN_LEFT;
                tableHeader.AddCell(cellHeader);

                // saleDate is a form field, not a parameter, so it must be set before this method
                // runs.
                cellHeader = new PdfPCell(new Phrase(saleDate, normalFont));
                cellHeader.BorderWidth = 0;
                cellHeader.BorderColor = iTextSharp.text.BaseColor.DARK_GRAY;
                cellHeader.HorizontalAlignment = Element.ALIGN_LEFT;
                tableHeader.AddCell(cellHeader);

                cellHeader = new PdfPCell(new Phrase(globalVar.shopAddress, normalFont));
                cellHeader.BorderWidth = 0;
                cellHeader.BorderColor = iTextSharp.text.BaseColor.LIGHT_GRAY;
                cellHeader.HorizontalAlignment = Element.ALIGN_CENTER;
                tableHeader.AddCell(cellHeader);

                cellHeader = new PdfPCell(new Phrase("PH :", boldFont));
                cellHeader.BorderWidth = 0;
                cellHeader.BorderColor = iTextSharp.text.BaseColor.DARK_GRAY;
                cellHeader.HorizontalAlignment = Element.ALIGN_LEFT;
                tableHeader.AddCell(cellHeader);

                cellHeader = new PdfPCell(new Phrase(globalVar.shopContact, normalFont));
                cellHeader.BorderWidth = 0;
                cellHeader.BorderColor = iTextSharp.text.BaseColor.DARK_GRAY;
                cellHeader.HorizontalAlignment = Element.ALIGN_LEFT;
                tableHeader.AddCell(cellHeader);

                // Wrapping the nested table in a cell lets it stretch to the outer column's width;
                // the same wrapper pattern closes every section below.
                cellHeader = new PdfPCell(tableHeader);
                cellHeader.BorderWidth = 0;
                cellHeader.PaddingBottom = 2;
                // BorderWidth first zeroes all four sides, so this later assignment leaves only a
                // thin light-grey rule under the section. Swapping the two lines would erase that
                // rule.
                cellHeader.BorderWidthBottom = 0.5f;
                cellHeader.BorderColor = iTextSharp.text.BaseColor.LIGHT_GRAY;
                tableAll.AddCell(cellHeader);

                //Second Table
                PdfPTable tableCustomer = new PdfPTable(4);
                // Widths total 75+345+55+100 = 575, equal to the outer table. Eight cells make two
                // rows of label-value pairs: name and GSTIN on the first, address and the txtDrnm
                // field on the second.
                float[] widthsCustomer = new float[] { 75f, 345f, 55f, 100f };
                tableCustomer.SetTotalWidth(widthsCustomer);

                cellHeader = new PdfPCell(new Phrase("Customer Name     :", boldFont));
                cellHeader.BorderWidth = 0;
                cellHeader.BorderColor = iTextSharp.text.BaseColor.DARK_GRAY;
                cellHeader.HorizontalAlignment = Element.ALIGN_LEFT;
                tableCustomer.AddCell(cellHeader);

                // Text box contents are copied as they are. An empty box prints an empty cell, and
                // the row takes its height from the other cells.
                cellHeader = new PdfPCell(new Phrase(txtbName.Text, normalFont));
                cellHeader.BorderWidth = 0;
                cellHeader.BorderColor = iTextSharp.text.BaseColor.DARK_GRAY;
                cellHeader.HorizontalAlignment = Element.ALIGN_LEFT;
                tableCustomer.AddCell(cellHeader);

                cellHeader = new PdfPCell(new Phrase("GSTIN            :", boldFont));
                cellHeader.BorderWidth = 0;
                cellHeader.BorderColor = iTextSharp.text.BaseColor.DARK_GRAY;
                cellHeader.HorizontalAlignment = Element.ALIGN_LEFT;
                tableCustomer.AddCell(cellHeader);

                cellHeader = new PdfPCell(new Phrase(txtGst.Text, normalFont));
                cellHeader.BorderWidth = 0;
                cellHeader.BorderColor = iTextSharp.text.BaseColor.DARK_GRAY;
                cellHeader.HorizontalAlignment = Element.ALIGN_LEFT;
                tableCustomer.AddCell(cellHeader);

                cellHeader = new PdfPCell(new Phrase("Customer Address :", boldFont));
                cellHeader.BorderWidth = 0;
                cellHeader.BorderColor = iTextSharp.text.BaseColor.DARK_GRAY;
                cellHeader.HorizontalAlignment = Element.ALIGN_LEFT;
                tableCustomer.AddCell(cellHeader);

                cellHeader = new PdfPCell(new Phrase(txtbAddress.Text, normalFont));
                cellHeader.BorderWidth = 0;
                cellHeader.BorderColor = iTextSharp.text.BaseColor.DARK_GRAY;
                cellHeader.HorizontalAlignment = Element.ALIGN_LEFT;
                tableCustomer.AddCell(cellHeader);

                cellHeader = new PdfPCell(new Phrase("Pescribed by :", boldFont));
                cellHeader.BorderWidth = 0;
                cellHeader.BorderColor = iTextSharp.text.BaseColor.DARK_GRAY;
                cellHeader.HorizontalAlignment = Element.ALIGN_LEFT;
                tableCustomer.AddCell(cellHeader);

                cellHeader = new PdfPCell(new Phrase(txtDrnm.Text, normalFont));
                cellHeader.BorderWidth = 0;
                cellHeader.BorderColor = iTextSharp.text.BaseColor.DARK_GRAY;
                cellHeader.HorizontalAlignment = Element.ALIGN_LEFT;
                tableCustomer.AddCell(cellHeader);

                cellHeader = new PdfPCell(tableCustomer);
                cellHeader.BorderWidth = 0;
                cellHeader.PaddingBottom = 2;
                cellHeader.BorderWidthBottom = 0.5f;
                cellHeader.BorderColor = iTextSharp.text.BaseColor.LIGHT_GRAY;
                tableAll.AddCell(cellHeader);

                //Product Header
                PdfPTable tableProductHeader = new PdfPTable(9);
                // These nine widths match widthsProduct exactly (40+110+55+55+75+4×60 = 575). That
                // keeps the headings over the data columns even though the two live in separate
                // tables.
                float[] widthsProductHeader = new float[] { 40f, 110f, 55f, 55f, 75f, 60f, 60f, 60f, 60f };
                tableProductHeader.SetTotalWidth(widthsProductHeader);

                // The counter picks the heading text for each of the nine columns, left to right.
                // Every value from 1 to 9 hits a branch, so cellHeader is always replaced before
                // its borders are set.
                for (int i = 1; i <= 9; i++)
                {
                    if (i == 1)
                    {
                        cellHeader = new PdfPCell(new Phrase("Sl No.", boldFont));
                    }
                    else if (i == 2)
                    {
                        cellHeader = new PdfPCell(new Phrase("Product Name", boldFont));
                    }
                    else if (i == 3)
                    {
                        cellHeader = new PdfPCell(new Phrase("HSN", boldFont));
                    }
                    else if (i == 4)
                    {
                        cellHeader = new PdfPCell(new Phrase("Batch No", boldFont));
                    }
                    else if (i == 5)
                    {
                        cellHeader = new PdfPCell(new Phrase("Quantity", boldFont));
                    }
                    else if (i == 6)
                    {
                        cellHeader = new PdfPCell(new Phrase("Sale Rate", boldFont));
                    }
                    else if (i == 7)
                    {
                        cellHeader = new PdfPCell(new Phrase("Tax(%)", boldFont));
                    }
                    else if (i == 8)
                    {
                        cellHeader = new PdfPCell(new Phrase("Discount(%)", boldFont));
                    }
                    else if (i == 9)
                    {
                        cellHeader = new PdfPCell(new Phrase("Total Price", boldFont));
                    }
                    // Every heading gets the same styling: no borders and centred text.
                    cellHeader.BorderWidth = 0;
                    cellHeader.BorderColor = iTextSharp.text.BaseColor.DARK_GRAY;
                    cellHeader.HorizontalAlignment = Element.ALIGN_CENTER;
                    tableProductHeader.AddCell(cellHeader);
                }

                cellHeader = new PdfPCell(tableProductHeader);
                cellHeader.BorderWidth = 0;
                cellHeader.PaddingBottom = 2;
                cellHeader.BorderWidthBottom = 0.5f;
                cellHeader.BorderColor = iTextSharp.text.BaseColor.LIGHT_GRAY;
                tableAll.AddCell(cellHeader);

                //Product Table
                PdfPTable tableProduct = new PdfPTable(9);
                // This array must stay identical to widthsProductHeader; a change to one without
                // the other makes the columns drift apart.
                float[] widthsProduct = new float[] { 40f, 110f, 55f, 55f, 75f, 60f, 60f, 60f, 60f };
                tableProduct.SetTotalWidth(widthsProduct);

                // Each grid row yields nine cells, one full table row, so the product table has as
                // many rows as dgvSales. With no rows, the section is an empty table between two
                // separator rules.
                foreach (DataGridViewRow r in dgvSales.Rows)
                {
                    // Every cell read in this loop has ToString called on its Value directly, so
                    // each of these grid cells must hold a value for every row being printed.
                    cellHeader = new PdfPCell(new Phrase(r.Cells[0].Value.ToString(), normalFont));
                    cellHeader.BorderWidth = 0;
                    cellHeader.BorderColor = iTextSharp.text.BaseColor.DARK_GRAY;
                    cellHeader.HorizontalAlignment = Element.ALIGN_CENTER;
                    tableProduct.AddCell(cellHeader);

                    cellHeader = new PdfPCell(new Phrase(r.Cells[1].Value.ToString(), normalFont));
                    cellHeader.BorderWidth = 0;
                    cellHeader.BorderColor = iTextSharp.text.BaseColor.DARK_GRAY;
                    cellHeader.HorizontalAlignment = Element.ALIGN_LEFT;
                    tableProduct.AddCell(cellHeader);

                    // The HSN and batch columns are looked up by column name and the others by
                    // position, so reordering grid columns shifts only the positional ones.
                    cellHeader = new PdfPCell(new Phrase(r.Cells["hsnCode"].Value.ToString(), normalFont));
                    cellHeader.BorderWidth = 0;
                    cellHeader.BorderColor = iTextSharp.text.BaseColor.DARK_GRAY;
                    cellHeader.HorizontalAlignment = Element.ALIGN_CENTER;
                    tableProduct.AddCell(cellHeader);

                    cellHeader = new PdfPCell(new Phrase(r.Cells["batchNo"].Value.ToString(), normalFont));
                    cellHeader.BorderWidth = 0;
                    cellHeader.BorderColor = iTextSharp.text.BaseColor.DARK_GRAY;
                    cellHeader.HorizontalAlignment = Element.ALIGN_CENTER;
                    tableProduct.AddCell(cellHeader);

                    // The positional reads do not follow grid order: index 4 prints under
                    // Quantity, 3 under Sale Rate, 7 under Tax, 6 under Discount and 5 under Total
                    // Price. Changing either the grid layout or the headings means updating this
                    // mapping.
                    cellHeader = new PdfPCell(new Phrase(r.Cells[4].Value.ToString(), normalFont));
                    cellHeader.BorderWidth = 0;
                    cellHeader.BorderColor = iTextSharp.text.BaseColor.DARK_GRAY;
                    cellHeader.HorizontalAlignment = Element.ALIGN_LEFT;
                    tableProduct.AddCell(cellHeader);

                    cellHeader = new PdfPCell(new Phrase(r.Cells[3].Value.ToString(), normalFont));
                    cellHeader.BorderWidth = 0;
                    cellHeader.BorderColor = iTextSharp.text.BaseColor.DARK_GRAY;
                    cellHeader.HorizontalAlignment = Element.ALIGN_CENTER;
                    tableProduct.AddCell(cellHeader);

                    cellHeader = new PdfPCell(new Phrase(r.Cells[7].Value.ToString(), normalFont));
                    cellHeader.BorderWidth = 0;
                    cellHeader.BorderColor = iTextSharp.text.BaseColor.DARK_GRAY;
                    cellHeader.HorizontalAlignment = Element.ALIGN_CENTER;
                    tableProduct.AddCell(cellHeader);

                    cellHeader = new PdfPCell(new Phrase(r.Cells[6].Value.ToString(), normalFont));
                    cellHeader.BorderWidth = 0;
                    cellHeader.BorderColor = iTextSharp.text.BaseColor.DARK_GRAY;
                    cellHeader.HorizontalAlignment = Element.ALIGN_CENTER;
                    tableProduct.AddCell(cellHeader);

                    cellHeader = new PdfPCell(new Phrase(r.Cells[5].Value.ToString(), normalFont));
                    cellHeader.BorderWidth = 0;
                    cellHeader.BorderColor = iTextSharp.text.BaseColor.DARK_GRAY;
                    cellHeader.HorizontalAlignment = Element.ALIGN_CENTER;
                    tableProduct.AddCell(cellHeader);
                }

                cellHeader = new PdfPCell(tableProduct);
                cellHeader.BorderWidth = 0;
                cellHeader.PaddingBottom = 2;
                cellHeader.BorderWidthBottom = 0.5f;
                cellHeader.BorderColor = iTextSharp.text.BaseColor.LIGHT_GRAY;
                tableAll.AddCell(cellHeader);

                //Amount Table
                PdfPTable tableAmntHeader = new PdfPTable(4);
                // The two right-hand columns are 70 and 45 wide, as in tableCheqHeader and
                // tableAmntWord. The columns before them add up to 460 in each table (90+370,
                // 65+100+295, 460). So the amount labels and figures line up vertically across the
                // three separate tables.
                float[] widthsAmntHeader = new float[] { 90f, 370f, 70f, 45f };
                tableAmntHeader.SetTotalWidth(widthsAmntHeader);

                // This is the only cell that draws its own underline, so the caption is ruled
                // while the rest of the row is not.
                cellHeader = new PdfPCell(new Phrase("Transaction Information", boldFont));
                cellHeader.BorderWidth = 0;
                cellHeader.BorderWidthBottom = 0.5f;
                cellHeader.BorderColor = iTextSharp.text.BaseColor.DARK_GRAY;
                cellHeader.HorizontalAlignment = Element.ALIGN_LEFT;
                tableAmntHeader.AddCell(cellHeader);

                cellHeader = new PdfPCell(new Phrase(" ", normalFont));
                cellHeader.BorderWidth = 0;
                cellHeader.BorderColor = iTextSharp.text.BaseColor.DARK_GRAY;
                cellHeader.HorizontalAlignment = Element.ALIGN_LEFT;
                tableAmntHeader.AddCell(cellHeader);

                cellHeader = new PdfPCell(new Phrase("Taxable Amount    :", boldFont));
                cellHeader.BorderWidth = 0;
                cellHeader.BorderColor = iTextSharp.text.BaseColor.DARK_GRAY;
                cellHeader.HorizontalAlignment = Element.ALIGN_LEFT;
                tableAmntHeader.AddCell(cellHeader);

                // Totals are taken from the form's labels and text boxes as displayed text, so
                // whatever formatting those controls show is what prints.
                cellHeader = new PdfPCell(new Phrase(lblTotal.Text, normalFont));
                cellHeader.BorderWidth = 0;
                cellHeader.BorderColor = iTextSharp.text.BaseColor.DARK_GRAY;
                cellHeader.HorizontalAlignment = Element.ALIGN_LEFT;
                tableAmntHeader.AddCell(cellHeader);

                cellHeader = new PdfPCell(tableAmntHeader);
                cellHeader.BorderWidth = 0;
                cellHeader.BorderColor = iTextSharp.text.BaseColor.LIGHT_GRAY;
                tableAll.AddCell(cellHeader);

                PdfPTable tableCheqHeader = new PdfPTable(5);
                // Ten cells fill two five-column rows: payment reference and tax amount on the
                // first, bank name and discount amount on the second. A blank spacer column
                // separates the left and right pairs.
                float[] widthsCheqHeader = new float[] { 65f, 100f, 295f, 70f, 45f };
                tableCheqHeader.SetTotalWidth(widthsCheqHeader);

                cellHeader = new PdfPCell(new Phrase("Cheque/Ref No. :", boldFont));
                cellHeader.BorderWidth = 0;
                cellHeader.BorderColor = iTextSharp.text.BaseColor.DARK_GRAY;
                cellHeader.HorizontalAlignment = Element.ALIGN_LEFT;
                tableCheqHeader.AddCell(cellHeader);

                cellHeader = new PdfPCell(new Phrase(payRef, normalFont));
                cellHeader.BorderWidth = 0;
                cellHeader.BorderColor = iTextSharp.text.BaseColor.DARK_GRAY;
                cellHeader.HorizontalAlignment = Element.ALIGN_LEFT;
                tableCheqHeader.AddCell(cellHeader);

                // This spacer fills the 295-wide middle column. Removing it would shift the tax
                // label and value one column left and break the row count.
                cellHeader = new PdfPCell(new Phrase(" ", normalFont));
                cellHeader.BorderWidth = 0;
                cellHeader.BorderColor = iTextSharp.text.BaseColor.DARK_GRAY;
                cellHeader.HorizontalAlignment = Element.ALIGN_LEFT;
                tableCheqHeader.AddCell(cellHeader);

                cellHeader = new PdfPCell(new Phrase("Tax Amount           :", boldFont));
                cellHeader.BorderWidth = 0;
                cellHeader.BorderColor = iTextSharp.text.BaseColor.DARK_GRAY;
                cellHeader.HorizontalAlignment = Element.ALIGN_LEFT;
                tableCheqHeader.AddCell(cellHeader);

                cellHeader = new PdfPCell(new Phrase(lblTax.Text, normalFont));
                cellHeader.BorderWidth = 0;
                cellHeader.BorderColor = iTextSharp.text.BaseColor.DARK_GRAY;
                cellHeader.HorizontalAlignment = Element.ALIGN_LEFT;
                tableCheqHeader.AddCell(cellHeader);

                cellHeader = new PdfPCell(new Phrase("Bank Name        :", boldFont));
                cellHeader.BorderWidth = 0;
                cellHeader.BorderColor = iTextSharp.text.BaseColor.DARK_GRAY;
                cellHeader.HorizontalAlignment = Element.ALIGN_LEFT;
                tableCheqHeader.AddCell(cellHeader);

                cellHeader = new PdfPCell(new Phrase(bankName, normalFont));
                cellHeader.BorderWidth = 0;
                cellHeader.BorderColor = iTextSharp.text.BaseColor.DARK_GRAY;
                cellHeader.HorizontalAlignment = Element.ALIGN_LEFT;
                tableCheqHeader.AddCell(cellHeader);

                cellHeader = new PdfPCell(new Phrase(" ", normalFont));
                cellHeader.BorderWidth = 0;
                cellHeader.BorderColor = iTextSharp.text.BaseColor.DARK_GRAY;
                cellHeader.HorizontalAlignment = Element.ALIGN_LEFT;
                tableCheqHeader.AddCell(cellHeader);

                cellHeader = new PdfPCell(new Phrase("Discount Amount  :", boldFont));
                cellHeader.BorderWidth = 0;
                cellHeader.BorderColor = iTextSharp.text.BaseColor.DARK_GRAY;
                cellHeader.HorizontalAlignment = Element.ALIGN_LEFT;
                tableCheqHeader.AddCell(cellHeader);

                cellHeader = new PdfPCell(new Phrase(txtbTtlDsc.Text, normalFont));
                cellHeader.BorderWidth = 0;
                cellHeader.BorderColor = iTextSharp.text.BaseColor.DARK_GRAY;
                cellHeader.HorizontalAlignment = Element.ALIGN_LEFT;
                tableCheqHeader.AddCell(cellHeader);

                cellHeader = new PdfPCell(tableCheqHeader);
                cellHeader.BorderWidth = 0;
                cellHeader.BorderColor = iTextSharp.text.BaseColor.LIGHT_GRAY;
                tableAll.AddCell(cellHeader);

                PdfPTable tableAmntWord = new PdfPTable(3);
                float[] widthsAmntWord = new float[] { 460f, 70f, 45f };
                tableAmntWord.SetTotalWidth(widthsAmntWord);

                // The amount-in-words text takes the whole 460-point left column, wrapping there
                // if long, beside the net amount label and figure.
                cellHeader = new PdfPCell(new Phrase(lblAmntWord.Text, normalFont));
                cellHeader.BorderWidth = 0;
                cellHeader.BorderColor = iTextSharp.text.BaseColor.DARK_GRAY;
                cellHeader.HorizontalAlignment = Element.ALIGN_LEFT;
                tableAmntWord.AddCell(cellHeader);

                cellHeader = new PdfPCell(new Phrase("NET Amount          :", boldFont));
                cellHeader.BorderWidth = 0;
                cellHeader.BorderColor = iTextSharp.text.BaseColor.DARK_GRAY;
                cellHeader.HorizontalAlignment = Element.ALIGN_LEFT;
                tableAmntWord.AddCell(cellHeader);

                cellHeader = new PdfPCell(new Phrase(lblGdTotal.Text, normalFont));
                cellHeader.BorderWidth = 0;
                cellHeader.BorderColor = iTextSharp.text.BaseColor.DARK_GRAY;
                cellHeader.HorizontalAlignment = Element.ALIGN_LEFT;
                tableAmntWord.AddCell(cellHeader);

                cellHeader = new PdfPCell(tableAmntWord);
                cellHeader.BorderWidth = 0;
                cellHeader.BorderColor = iTextSharp.text.BaseColor.LIGHT_GRAY;
                tableAll.AddCell(cellHeader);

                //Transaction Table
                PdfPTable tableTransaction = new PdfPTable(4);
                // Widths again total 575. The paid label is right-aligned in its wide first column
                // so it ends against the 45-point value column beside it.
                float[] widthsTransaction = new float[] { 290f, 45f, 60f, 180f };
                tableTransaction.SetTotalWidth(widthsTransaction);

                cellHeader = new PdfPCell(new Phrase("Paid Amount :", boldFont));
                cellHeader.BorderWidth = 0;
                cellHeader.BorderColor = iTextSharp.text.BaseColor.DARK_GRAY;
                cellHeader.HorizontalAlignment = Element.ALIGN_RIGHT;
                tableTransaction.AddCell(cellHeader);

                // paidAmnt and dueAmnt come from the caller as ready-made strings, and nothing
                // here checks them against the totals printed above.
                cellHeader = new PdfPCell(new Phrase(paidAmnt, normalFont));
                cellHeader.BorderWidth = 0;
                cellHeader.BorderColor = iTextSharp.text.BaseColor.DARK_GRAY;
                cellHeader.HorizontalAlignment = Element.ALIGN_LEFT;
                tableTransaction.AddCell(cellHeader);

                cellHeader = new PdfPCell(new Phrase("Due Amount :", boldFont));
                cellHeader.BorderWidth = 0;
                cellHeader.BorderColor = iTextSharp.text.BaseColor.DARK_GRAY;
                cellHeader.HorizontalAlignment = Element.ALIGN_RIGHT;
                tableTransaction.AddCell(cellHeader);

                cellHeader = new PdfPCell(new Phrase(dueAmnt, normalFont));
                cellHeader.BorderWidth = 0;
                cellHeader.BorderColor = iTextSharp.text.BaseColor.DARK_GRAY;
                cellHeader.HorizontalAlignment = Element.ALIGN_LEFT;
                tableTransaction.AddCell(cellHeader);

                cellHeader = new PdfPCell(tableTransaction);
                cellHeader.BorderWidth = 0;
                cellHeader.BorderColor = iTextSharp.text.BaseColor.LIGHT_GRAY;
                tableAll.AddCell(cellHeader);

                // This footer goes straight into the single-column outer table, so it spans the
                // full width below the last section. Application.ProductName is read from the
                // running assembly's metadata.
                cellHeader = new PdfPCell(new Phrase("The report generated by " + Application.ProductName, normalFont));
                cellHeader.BorderWidth = 0;
                cellHeader.BorderColor = iTextSharp.text.BaseColor.DARK_GRAY;
                cellHeader.HorizontalAlignment = Element.ALIGN_LEFT;
                tableAll.AddCell(cellHeader);

                // Rows 0 to -1 means every row of tableAll. The table's top-left corner goes at x
                // 10, y 830, which is 12 points below the top edge of the 842-point page. Absolute
                // writing starts no new page, so the whole invoice, product rows included, has to
                // fit on this one page.
                tableAll.WriteSelectedRows(0, -1, 10, 830, cb);

                // Closing the document finishes the PDF structure in the stream. It has to come
                // before the stream is closed, or the file is left incomplete.
                doc.Close();
                writer.Close();
                fs.Close();
            }
        }
    }
}
