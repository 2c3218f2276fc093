/*
 * Builds a narrow PDF tax invoice from the sale form's current fields and grid, and handles the
 * form events used to reopen, browse and correct a stored sale. Reopening fills the invoice box's
 * autocomplete list from salesInfo and sets invoiceUpdate. Pressing Enter in that box reloads the
 * customer, line items and stored totals into the form through three queries on one SQLite
 * connection. The grid column layout set during that reload is the one the invoice writer and the
 * delete handler read by index. Deleting a line lowers the running totals, and while invoiceUpdate
 * is set it also records the stock to give back in deletedStockIds.
 */
using iTextSharp.text;
using iTextSharp.text.pdf;
using PdfiumViewer;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace ElroTix
{
    public partial class FormSale : Form
    {
        /// <summary>
        /// Writes the invoice to fileName, replacing any file there. The layout is one outer
        /// one-column table of nested tables, drawn straight onto the page: a header block, column
        /// titles, one row per grid line, a two-column totals block and a footer. Amounts are
        /// copied as text from the form's labels and text boxes, so the caller must fill them in
        /// first. Only payRef, bankName, paidAmnt and dueAmnt come from the arguments.
        /// </summary>
        void generatePOSInvoice(string fileName, string invoiceNo, string payRef, string bankName, string paidAmnt, string dueAmnt)
        {
            using (FileStream fs = new FileStream(fileName, FileMode.Create))
            {
                // The page is 189 points wide and 12897 points tall, a long narrow strip. Every
                // table below gets the same 189-point width so it fills the page.
                iTextSharp.text.Rectangle recPageSize = new iTextSharp.text.Rectangle(189f, 12897f);
                Document doc = new Document(recPageSize);
                // Margins affect only content added through the document. Everything here is drawn
                // through the direct content at fixed coordinates, so the margins do not move it.
                doc.SetMargins(0, 0, 20, 20);
                PdfWriter writer = PdfWriter.GetInstance(doc, fs);
                // Fonts are loaded from the fixed Windows fonts folder with the Cp1252 encoding
                // and are not embedded (the false argument). Creation fails if a font file is
                // missing.
                BaseFont bfArial = BaseFont.CreateFont("c:\\windows\\fonts\\arial.ttf", "Cp1252", false);
                BaseFont bfArialBold = BaseFont.CreateFont("c:\\windows\\fonts\\arialbd.ttf", "Cp1252", false);
                iTextSharp.text.Font normalFont = new iTextSharp.text.Font(bfArial, 7f, iTextSharp.text.Font.NORMAL, BaseColor.BLACK);
                iTextSharp.text.Font boldFont = new iTextSharp.text.Font(bfArialBold, 7f, iTextSharp.text.Font.NORMAL, BaseColor.BLACK);
                iTextSharp.text.Font titleFont = new iTextSharp.text.Font(bfArialBold, 9f, iTextSharp.text.Font.NORMAL, BaseColor.BLACK);
                doc.Open();

                PdfContentByte cb = writer.DirectContent;
                // maintbl stacks the blocks vertically. Each block is its own table wrapped in a
                // borderless cell, and some of those cells get a thin bottom rule as a separator.
                PdfPTable maintbl = new PdfPTable(1);
                // WriteSelectedRows lays out rows at the table's total width, so the width must be
                // set before drawing.
                maintbl.TotalWidth = 189f;

                PdfPTable tbl = new PdfPTable(1);
                tbl.TotalWidth = 189f;

                PdfPCell cell = new PdfPCell(new Phrase("TAX INVOICE", titleFont));
                cell.BorderWidth = 0;
                cell.BorderColor = BaseColor.DARK_GRAY;
                cell.HorizontalAlignment = Element.ALIGN_CENTER;
                tbl.AddCell(cell);

                cell = new PdfPCell(new Phrase(globalVar.shopName, titleFont));
                cell.BorderWidth = 0;
                cell.BorderColor = BaseColor.DARK_GRAY;
                cell.HorizontalAlignment = Element.ALIGN_CENTER;
                tbl.AddCell(cell);

                cell = new PdfPCell(new Phrase(globalVar.shopAddress, normalFont));
                cell.BorderWidth = 0;
                cell.BorderColor = BaseColor.LIGHT_GRAY;
                cell.HorizontalAlignment = Element.ALIGN_CENTER;
                tbl.AddCell(cell);

                cell = new PdfPCell(new Phrase("PH : " + globalVar.shopContact, boldFont));
                cell.BorderWidth = 0;
                cell.BorderColor = BaseColor.DARK_GRAY;
                cell.HorizontalAlignment = Element.ALIGN_CENTER;
                tbl.AddCell(cell);

                cell = new PdfPCell(new Phrase("Invoice No : " + invoiceNo, boldFont));
                cell.BorderWidth = 0;
                cell.BorderColor = BaseColor.DARK_GRAY;
                cell.HorizontalAlignment = Element.ALIGN_LEFT;
                tbl.AddCell(cell);

                cell = new PdfPCell(new Phrase("Bill Date : " + saleDate, boldFont));
                cell.BorderWidth = 0;
                cell.BorderColor = BaseColor.DARK_GRAY;
                cell.HorizontalAlignment = Element.ALIGN_LEFT;
                tbl.AddCell(cell);

                cell = new PdfPCell(new Phrase("Customer Name : " + txtbName.Text, normalFont));
                cell.BorderWidth = 0;
                cell.BorderColor = BaseColor.DARK_GRAY;
                cell.HorizontalAlignment = Element.ALIGN_LEFT;
                tbl.AddCell(cell);

                cell = new PdfPCell(new Phrase("GSTIN : " + txtGst.Text, normalFont));
                cell.BorderWidth = 0;
                cell.BorderColor = BaseColor.DARK_GRAY;
                cell.HorizontalAlignment = Element.ALIGN_LEFT;
                tbl.AddCell(cell);

                cell = new PdfPCell(new Phrase("Customer Address : " + txtbAddress.Text, normalFont));
                cell.BorderWidth = 0;
                cell.BorderColor = BaseColor.DARK_GRAY;
                cell.HorizontalAlignment = Element.ALIGN_LEFT;
                tbl.AddCell(cell);

                // Wrapping the header table in a cell lets its bottom border draw a single light
                // rule under the whole block.
                cell = new PdfPCell(tbl);
                cell.BorderWidth = 0;
                cell.PaddingBottom = 2f;
                cell.BorderWidthBottom = 0.5f;
                cell.BorderColor = BaseColor.LIGHT_GRAY;
                maintbl.AddCell(cell);

                // Six equal-width columns, matching the six values written for each grid row
                // below.
                PdfPTable itemDet = new PdfPTable(6);
                itemDet.TotalWidth = 189f;
                // Builds the six header cells in order. The index picks the title, so the loop
                // runs exactly once per column.
                for (int i = 1; i <= 6; i++)
                {
                    if (i == 1)
                        cell = new PdfPCell(new Phrase("Product", boldFont));
                    else if (i == 2)
                        cell = new PdfPCell(new Phrase("Qty", boldFont));
                    else if (i == 3)
                        cell = new PdfPCell(new Phrase("Sl. Rate", boldFont));
                    else if (i == 4)
                        cell = new PdfPCell(new Phrase("Tax(%)", boldFont));
                    else if (i == 5)
                        cell = new PdfPCell(new Phrase("Dsc(%)", boldFont));
                    else if (i == 6)
                        cell = new PdfPCell(new Phrase("Total", boldFont));
                    cell.BorderWidth = 0;
                    cell.BorderColor = BaseColor.DARK_GRAY;
                    cell.HorizontalAlignment = Element.ALIGN_CENTER;
                    itemDet.AddCell(cell);
                }
                cell = new PdfPCell(itemDet);
                cell.BorderWidth = 0;
                cell.PaddingBottom = 2f;
                cell.BorderWidthBottom = 0.5f;
                cell.BorderColor = BaseColor.LIGHT_GRAY;
                maintbl.AddCell(cell);

                itemDet = new PdfPTable(6);
                itemDet.TotalWidth = 189f;
                // Each grid row becomes one table row. Every cell read here must hold a value,
                // because ToString is called on it directly.
                foreach (DataGridViewRow item in dgvSales.Rows)
                {
                    // Printed columns Product, Qty, Sl. Rate, Tax, Dsc and Total come from grid
                    // cells 1, 4, 3, 7, 6 and 5, in that order.
                    cell = new PdfPCell(new Phrase(item.Cells[1].Value.ToString(), normalFont));
                    cell.BorderWidth = 0;
                    cell.BorderColor = BaseColor.DARK_GRAY;
                    cell.HorizontalAlignment = Element.ALIGN_LEFT;
                    itemDet.AddCell(cell);

                    cell = new PdfPCell(new Phrase(item.Cells[4].Value.ToString(), normalFont));
                    cell.BorderWidth = 0;
                    cell.BorderColor = BaseColor.DARK_GRAY;
                    cell.HorizontalAlignment = Element.ALIGN_CENTER;
                    itemDet.AddCell(cell);

                    cell = new PdfPCell(new Phrase(item.Cells[3].Value.ToString(), normalFont));
                    cell.BorderWidth = 0;
                    cell.BorderColor = BaseColor.DARK_GRAY;
                    cell.HorizontalAlignment = Element.ALIGN_CENTER;
                    itemDet.AddCell(cell);

                    cell = new PdfPCell(new Phrase(item.Cells[7].Value.ToString(), normalFont));
                    cell.BorderWidth = 0;
                    cell.BorderColor = BaseColor.DARK_GRAY;
                    cell.HorizontalAlignment = Element.ALIGN_CENTER;
                    itemDet.AddCell(cell);

                    cell = new PdfPCell(new Phrase(item.Cells[6].Value.ToString(), normalFont));
                    cell.BorderWidth = 0;
                    cell.BorderColor = BaseColor.DARK_GRAY;
                    cell.HorizontalAlignment = Element.ALIGN_CENTER;
                    itemDet.AddCell(cell);

                    cell = new PdfPCell(new Phrase(item.Cells[5].Value.ToString(), normalFont));
                    cell.BorderWidth = 0;
                    cell.BorderColor = BaseColor.DARK_GRAY;
                    cell.HorizontalAlignment = Element.ALIGN_CENTER;
                    itemDet.AddCell(cell);
                }
                cell = new PdfPCell(itemDet);
                cell.BorderWidth = 0;
                cell.PaddingBottom = 2f;
                cell.BorderWidthBottom = 0.5f;
                cell.BorderColor = BaseColor.LIGHT_GRAY;
                maintbl.AddCell(cell);

                // Two columns of 90 and 99 points, which sum to the 189-point page width. Cells
                // fill left then right, giving five rows: transaction info beside taxable amount,
                // reference beside tax, bank beside discount, amount in words beside net amount,
                // then paid beside due.
                itemDet = new PdfPTable(2);
                float[] tblWidth = new float[] { 90, 99 };
                itemDet.SetTotalWidth(tblWidth);
                cell = new PdfPCell(new Phrase("Transaction Information", normalFont));
                cell.BorderWidth = 0;
                cell.BorderWidthBottom = 0.5f;
                cell.BorderColor = BaseColor.DARK_GRAY;
                cell.HorizontalAlignment = Element.ALIGN_LEFT;
                itemDet.AddCell(cell);
                cell = new PdfPCell(new Phrase("Taxable Amount : " + lblTotal.Text, boldFont));
                cell.BorderWidth = 0;
                cell.BorderColor = BaseColor.DARK_GRAY;
                cell.HorizontalAlignment = Element.ALIGN_RIGHT;
                itemDet.AddCell(cell);

                cell = new PdfPCell(new Phrase("Cheque/Ref No. : " + payRef, normalFont));
                cell.BorderWidth = 0;
                cell.BorderColor = BaseColor.DARK_GRAY;
                cell.HorizontalAlignment = Element.ALIGN_LEFT;
                itemDet.AddCell(cell);
                cell = new PdfPCell(new Phrase("Tax Amount : " + lblTax.Text, boldFont));
                cell.BorderWidth = 0;
                cell.BorderColor = BaseColor.DARK_GRAY;
                cell.HorizontalAlignment = Element.ALIGN_RIGHT;
                itemDet.AddCell(cell);

                cell = new PdfPCell(new Phrase("Bank Name : " + bankName, normalFont));
                cell.BorderWidth = 0;
                cell.BorderColor = BaseColor.DARK_GRAY;
                cell.HorizontalAlignment = Element.ALIGN_LEFT;
                itemDet.AddCell(cell);
                cell = new PdfPCell(new Phrase("Discount Amount : " + txtbTtlDsc.Text, boldFont));
                cell.BorderWidth = 0;
                cell.BorderColor = BaseColor.DARK_GRAY;
                cell.HorizontalAlignment = Element.ALIGN_RIGHT;
                itemDet.AddCell(cell);

                cell = new PdfPCell(new Phrase(lblAmntWord.Text, normalFont));
                cell.BorderWidth = 0;
                cell.BorderColor = BaseColor.DARK_GRAY;
                cell.HorizontalAlignment = Element.ALIGN_LEFT;
                itemDet.AddCell(cell);
                cell = new PdfPCell(new Phrase("NET Amount : " + lblGdTotal.Text, boldFont));
                cell.BorderWidth = 0;
                cell.BorderColor = BaseColor.DARK_GRAY;
                cell.HorizontalAlignment = Element.ALIGN_RIGHT;
                itemDet.AddCell(cell);
                cell = new PdfPCell(new Phrase("Paid Amount : " + paidAmnt, boldFont));
                cell.BorderWidth = 0;
                cell.BorderColor = BaseColor.DARK_GRAY;
                cell.HorizontalAlignment = Element.ALIGN_LEFT;
                itemDet.AddCell(cell);
                cell = new PdfPCell(new Phrase("Due Amount : " + dueAmnt, boldFont));
                cell.BorderWidth = 0;
                cell.BorderColor = BaseColor.DARK_GRAY;
                cell.HorizontalAlignment = Element.ALIGN_LEFT;
                itemDet.AddCell(cell);

                cell = new PdfPCell(itemDet);
                cell.BorderWidth = 0;
                cell.BorderColor = BaseColor.LIGHT_GRAY;
                maintbl.AddCell(cell);

                // The footer spans the outer table's single column, under the totals block.
                cell = new PdfPCell(new Phrase("The report generated by " + Application.ProductName, normalFont));
                cell.BorderWidth = 0;
                cell.BorderColor = BaseColor.DARK_GRAY;
                cell.HorizontalAlignment = Element.ALIGN_LEFT;
                maintbl.AddCell(cell);

                // Rows 0 to -1 mean all rows. They are drawn at x 1 and from y 12897, the top
                // edge, because PDF coordinates grow upward from the bottom.
                maintbl.WriteSelectedRows(0, -1, 1, 12897f, cb);
                // The document is closed before the stream so the writer can finish the file.
                doc.Close();
                writer.Close();
                fs.Close();
            }
        }

        #region FormEvent
        /// <summary>
        /// Moves focus on from the date picker to the product name box.
        /// </summary>
        private void dtpDate_Leave(object sender, EventArgs e)
        {
            txtbProdName.Focus();
        }

        /// <summary>
        /// Opens the add-customer dialog modally after giving its grid alternating row colours. The
        /// using declaration disposes the dialog once the method returns after ShowDialog.
        /// </summary>
        private void lnklblAdd_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            using FormAddCustomer frmCustomer = new FormAddCustomer();
            frmCustomer.dgvCustomer.RowsDefaultCellStyle.BackColor = Color.AntiqueWhite;
            frmCustomer.dgvCustomer.AlternatingRowsDefaultCellStyle.BackColor = Color.FromArgb(255, 255, 255);
            // These two setup calls run before ShowDialog, so the dialog opens already filled.
            frmCustomer.generateCustId();
            frmCustomer.getCustomerDetails();
            frmCustomer.ShowDialog();
        }

        /// <summary>
        /// Switches the form into correcting a stored sale. It resets the form, loads every saleId
        /// into the invoice box's autocomplete list, unlocks that box and sets invoiceUpdate. The
        /// delete handler checks that flag before recording stock to return.
        /// </summary>
        private void lnklblUpdateInvoice_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Called with null arguments to clear the current sale first.
            btnReset_Click(null, null);
            SQLiteConnection connection = ConnectionClass.sqliteConnection();
            if (connection.State == System.Data.ConnectionState.Closed) { connection.Open(); }
            SQLiteCommand command = connection.CreateCommand();
            command.CommandText = "select saleId from salesInfo";
            SQLiteDataReader reader = command.ExecuteReader();
            // The autocomplete list is replaced only when salesInfo has rows. With no rows it
            // keeps its earlier contents.
            if (reader.HasRows)
            {
                autoCollInvoice.Clear();
                // The cast to string requires saleId values to come back as text. Any other stored
                // type throws here.
                List<string> invoiceNos = reader.Cast<IDataRecord>().Select(r => (string)r["saleId"]).ToList();
                autoCollInvoice.AddRange(invoiceNos.ToArray());
            }
            reader.Close();
            connection.Close();

            txtbInvoice.AutoCompleteMode = AutoCompleteMode.Suggest;
            txtbInvoice.AutoCompleteSource = AutoCompleteSource.CustomSource;
            txtbInvoice.AutoCompleteCustomSource = autoCollInvoice;
            txtbInvoice.ReadOnly = false;
            txtbInvoice.Clear();
            txtbInvoice.Focus();
            invoiceUpdate = true;
        }

        /// <summary>
        /// Enter reloads the sale whose number is in the box. Three queries run in turn on one
        /// command: customer and header fields first, then the line items, then the stored totals.
        /// </summary>
        private void txtbInvoice_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                // Clearing the grid raises RowsRemoved, which disables Save and Reset until rows
                // are added again.
                dgvSales.Rows.Clear();
                SQLiteConnection connection = ConnectionClass.sqliteConnection();
                if (connection.State == System.Data.ConnectionState.Closed) { connection.Open(); }
                SQLiteCommand command = connection.CreateCommand();
                // The saleId condition sits in the join's ON clause. With an inner join it filters
                // rows the same way a WHERE clause would.
                command.CommandText = "select * from salesInfo inner join customerDetails on customerDetails.custId=salesInfo.custId and salesInfo.saleId=@saleId";
                command.Parameters.AddWithValue("@saleId", txtbInvoice.Text);
                SQLiteDataReader reader = command.ExecuteReader();
                if (reader.HasRows)
                {
                    while (reader.Read())
                    {
                        custId = reader["custId"].ToString();
                        custExist = true;
                        txtbContact.Text = reader["custContact"].ToString();
                        txtbName.Text = reader["custName"].ToString();
                        txtbAddress.Text = reader["custAddress"].ToString();
                        txtGst.Text = reader["custGstin"].ToString();
                        txtDrnm.Text = reader["dctrName"].ToString();
                        // The stored date must be exactly in dd/MM/yyyy form, or ParseExact
                        // throws.
                        dtpDate.Value = DateTime.ParseExact(reader["saleDate"].ToString(), "dd/MM/yyyy", CultureInfo.InvariantCulture);
                    }
                }
                reader.Close();
                // Joins each sale line to its stock entry and its product row to get names, rates
                // and stock counts.
                command.CommandText = "select * from salesInfo inner join salesDetails on salesDetails.saleId=salesInfo.saleId inner join stockDetails on stockDetails.stockId=salesDetails.stockId inner join mediList on mediList.prodId=stockDetails.prodId and salesInfo.saleId=@saleId";
                command.Parameters.AddWithValue("@saleId", txtbInvoice.Text);
                reader = command.ExecuteReader();
                if (reader.HasRows)
                {
                    double taxPercent = 0;
                    while (reader.Read())
                    {
                        taxPercent = Convert.ToDouble(reader["taxPercent"].ToString());
                        double singleProdTotal = Convert.ToDouble(reader["totalPrice"].ToString());
                        lblTotal.Text = (Convert.ToDouble(lblTotal.Text) + singleProdTotal).ToString("0.00");
                        // singleProdDiscount holds the line total after discount, and tax is taken
                        // on that amount. Example: a total of 200 with a 10 percent discount gives
                        // 180, and 12 percent tax on 180 gives 21.6.
                        double singleProdDiscount = singleProdTotal - ((singleProdTotal * Convert.ToDouble(reader["dscPercent"].ToString())) / 100);
                        double singleProdTax = (singleProdDiscount * taxPercent) / 100;
                        lblTax.Text = (Convert.ToDouble(lblTax.Text) + singleProdTax).ToString("0.00");
                        // Column order of each row: 0 serial, 1 product, 2 MRP, 3 sale rate, 4
                        // quantity text, 5 line total, 6 discount percent, 7 tax percent, 8 line
                        // tax, 9 product id, 10 expiry, 11 tax ids, 12 and 13 stock counts, 14 HSN
                        // code, 15 stock id, 16 batch. The invoice writer and the delete handler
                        // read these indexes.
                        dgvSales.Rows.Add(dgvSales.Rows.Count + 1, reader["medicine"].ToString(), reader["prodMrp"].ToString(), reader["saleRate"].ToString(), reader["saleQuantity"].ToString(),
                                reader["totalPrice"].ToString(), reader["dscPercent"].ToString(), reader["taxPercent"].ToString(), singleProdTax, reader["prodId"].ToString(),
                                reader["expDate"].ToString(), reader["taxIds"].ToString(), reader["itemStock"].ToString(), reader["rtlStock"].ToString(),
                                reader["hsnCode"].ToString(), reader["stockId"].ToString(), reader["batchNo"].ToString());
                    }
                }
                reader.Close();
                // The stored totals overwrite the sums built in the loop above, so the labels end
                // up showing the figures saved with the sale.
                command.CommandText = "select * from salesInfo where saleId=@saleId";
                command.Parameters.AddWithValue("@saleId", txtbInvoice.Text);
                reader = command.ExecuteReader();
                if (reader.HasRows)
                {
                    while (reader.Read())
                    {
                        lblTax.Text = reader["taxAmount"].ToString();
                        lblTotal.Text = reader["totalAmount"].ToString();
                        txtbTtlDsc.Text = reader["dscAmount"].ToString();
                        lblGdTotal.Text = reader["grandTotal"].ToString();
                    }
                }
                reader.Close();
                connection.Close();
            }
        }

        /// <summary>
        /// Any added row makes the sale savable and resettable.
        /// </summary>
        private void dgvSales_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
        {
            btnSave.Enabled = true;
            btnReset.Enabled = true;
        }

        /// <summary>
        /// Save and Reset are disabled only when the last row goes.
        /// </summary>
        private void dgvSales_RowsRemoved(object sender, DataGridViewRowsRemovedEventArgs e)
        {
            if (dgvSales.Rows.Count == 0)
            {
                btnSave.Enabled = false;
                btnReset.Enabled = false;
            }
        }

        /// <summary>
        /// A right-click selects only the row under the pointer and opens the context menu there. A
        /// click off the rows gives row index -1, which just clears the selection.
        /// </summary>
        private void dgvSales_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                DataGridView.HitTestInfo hit = dgvSales.HitTest(e.X, e.Y);
                dgvSales.ClearSelection();
                if (hit.RowIndex >= 0)
                {
                    dgvSales.Rows[hit.RowIndex].Selected = true;
                    contextMenuStrip1.Show(dgvSales, new Point(e.X, e.Y));
                }
            }
        }

        /// <summary>
        /// Routes keys to the context menu actions. SuppressKeyPress stops the grid's own handling,
        /// such as Enter moving down a row or Tab leaving the grid.
        /// </summary>
        private void dgvSales_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
            {
                deleteToolStripMenuItem_Click(null, null);
                e.SuppressKeyPress = true;
            }
            else if (e.KeyCode == Keys.Return)
            {
                editToolStripMenuItem_Click(null, null);
                e.SuppressKeyPress = true;
            }
            else if (e.KeyCode == Keys.Tab)
            {
                // Tab is replaced by a sent Shift+Down keystroke.
                SendKeys.Send("+{DOWN}");
                e.SuppressKeyPress = true;
            }
        }
        #endregion
        #region ToolStripClickEvents

        /// <summary>
        /// Removes the current row after confirmation, taking its line total and tax off the labels
        /// and recomputing the grand total and the discount. In correction mode it also works out
        /// the stock to return and queues it in deletedStockIds.
        /// </summary>
        private void deleteToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("Are youe sure want to delete?", Application.ProductName, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                double singleProdTotal = Convert.ToDouble(dgvSales.CurrentRow.Cells[5].Value.ToString());
                lblTotal.Text = (Convert.ToDouble(lblTotal.Text) - singleProdTotal).ToString("0.00");
                double singleProdTax = Convert.ToDouble(dgvSales.CurrentRow.Cells[8].Value.ToString());
                lblTax.Text = (Convert.ToDouble(lblTax.Text) - singleProdTax).ToString("0.00");
                // The grand total is total plus tax minus the discount box as it stands here,
                // before the next line lowers it. Example: a total of 500 less 200 gives 300, tax
                // of 60 less 21.6 gives 38.4, and a discount of 50 gives a grand total of 288.4.
                lblGdTotal.Text = ((Convert.ToDouble(lblTotal.Text) + Convert.ToDouble(lblTax.Text)) - Convert.ToDouble(txtbTtlDsc.Text)).ToString("0.00");

                // The discount drops by the line total times the row's discount percent. With 200
                // at 10 percent, the 50 above becomes 30.
                txtbTtlDsc.Text = (Convert.ToDouble(txtbTtlDsc.Text) - ((singleProdTotal * Convert.ToDouble(dgvSales.CurrentRow.Cells[6].Value.ToString())) / 100)).ToString("0.00");

                if (invoiceUpdate)
                {
                    string itemQty = dgvSales.CurrentRow.Cells[4].Value.ToString();
                    string itemType = "", itemSubType = "";
                    // Cells 12 and 13 hold the two stock counts loaded with the row. The returned
                    // quantity is added to them.
                    int prodQty = Convert.ToInt32(dgvSales.CurrentRow.Cells[12].Value.ToString());
                    int prodRtl = Convert.ToInt32(dgvSales.CurrentRow.Cells[13].Value.ToString());
                    // itemUnit stays 1 if no stock entry matches, so the carry step below then
                    // moves all loose units into whole units.
                    int itemUnit = 1;
                    SQLiteConnection connection = ConnectionClass.sqliteConnection();
                    if (connection.State == System.Data.ConnectionState.Closed) { connection.Open(); }
                    SQLiteCommand command = connection.CreateCommand();
                    command.CommandText = "select itemUnit,itemType,itemSubType from stockDetails where stockId=@stockId";
                    command.Parameters.AddWithValue("@stockId", dgvSales.CurrentRow.Cells[15].Value.ToString());
                    SQLiteDataReader reader = command.ExecuteReader();
                    if (reader.HasRows)
                    {
                        while (reader.Read())
                        {
                            itemUnit = Convert.ToInt32(reader["itemUnit"].ToString());
                            itemType = reader["itemType"].ToString();
                            itemSubType = reader["itemSubType"].ToString();
                        }
                    }
                    reader.Close();
                    connection.Close();
                    // A quantity containing "&" holds both parts, as in "2 T & 3 S". The first
                    // word is the whole-unit count and the word before the last is the loose
                    // count, so 2 goes to prodQty and 3 to prodRtl.
                    if (itemQty.Contains("&"))
                    {
                        prodQty += Convert.ToInt32(itemQty.Substring(0, itemQty.IndexOf(" ")));
                        string itemQty1 = itemQty.Substring(0, itemQty.LastIndexOf(" "));
                        itemQty1 = itemQty1.Substring(itemQty1.LastIndexOf(" ") + 1);
                        prodRtl += Convert.ToInt32(itemQty1);
                    }
                    else
                    {
                        // A single-part quantity counts as whole units if it names itemType, and
                        // as loose units otherwise. The unit name is removed and the number
                        // parsed.
                        if (itemQty.Contains(itemType))
                            prodQty += Convert.ToInt32(itemQty.Replace(" " + itemType, ""));
                        else
                            prodRtl += Convert.ToInt32(itemQty.Replace(" " + itemSubType, ""));
                    }
                    // Carries loose units into whole units. Example: with itemUnit 10 and prodRtl
                    // 13, prodQty gains one and prodRtl becomes 3.
                    if (prodRtl >= itemUnit)
                    {
                        prodQty += (prodRtl / itemUnit);
                        prodRtl %= itemUnit;
                    }
                    // Queued as stockId$wholeCount$looseCount.
                    deletedStockIds.Add(dgvSales.CurrentRow.Cells[15].Value.ToString() + "$" + prodQty.ToString() + "$" + prodRtl.ToString());
                }
                // Removing the row raises RowsRemoved, which disables Save and Reset when the grid
                // becomes empty.
                dgvSales.Rows.RemoveAt(dgvSales.CurrentRow.Index);
            }
        }
        #endregion
    }
}
