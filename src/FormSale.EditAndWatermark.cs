/*
 * Loads the selected sales grid line back into the entry form so it can be edited, and renders PDF
 * watermarks. The edit handler fills the fields in turn from the grid row, from mediList, from
 * stockDetails and from taxSetting, then switches the form into "Update" mode. Cancel and reset
 * clear the entry fields; cancel also empties the bill, its totals and the customer details and
 * calls InvoiceGenerate for a fresh invoice. AddWatermark loops over each page of a PDF byte array
 * and has AddWaterMark stamp translucent, rotated red text on top. The hover handlers swap menu
 * colours, and Dispose releases designer components.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.SQLite;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using iTextSharp.text;
using iTextSharp.text.pdf;
using PdfiumViewer;
namespace ElroTix
{
    public partial class FormSale : Form
    {
        #region Button Events
        /// <summary>
        /// Reads dgvSales.CurrentRow without a null check, so a row must be selected. Cells 12 and
        /// 13 must hold integer text or Convert.ToInt32 throws.
        /// </summary>
        private void editToolStripMenuItem_Click(object sender, EventArgs e)
        {
            lblStkId.Text = dgvSales.CurrentRow.Cells[15].Value.ToString();
            txtbProdName.Text = dgvSales.CurrentRow.Cells[1].Value.ToString();
            txtbMrp.Text = dgvSales.CurrentRow.Cells[2].Value.ToString();
            txtbSaleRate.Text = dgvSales.CurrentRow.Cells[3].Value.ToString();
            txtbDiscount.Text = dgvSales.CurrentRow.Cells[6].Value.ToString();
            txtbGstpercent.Text = dgvSales.CurrentRow.Cells[7].Value.ToString();
            int wholeQty = Convert.ToInt32(dgvSales.CurrentRow.Cells[12].Value.ToString());
            int retailQty = Convert.ToInt32(dgvSales.CurrentRow.Cells[13].Value.ToString());

            int unitQty = 1;
            int pQty = 0;
            int rQty = 0;
            // One connection and one command serve every query below. The connection is opened
            // only if it is closed and is closed again at the end.
            SQLiteConnection conn = ConnectionClass.sqliteConnection();
            if (conn.State == System.Data.ConnectionState.Closed)
                conn.Open();
            SQLiteCommand cmd = conn.CreateCommand();

            string qry = "select * from mediList where medicine=@medicine";                
            cmd.CommandText = qry;
            cmd.Parameters.AddWithValue("@medicine", dgvSales.CurrentRow.Cells[1].Value.ToString());
            SQLiteDataReader dr = cmd.ExecuteReader();
            string[] taxList;
            string stkId = dgvSales.CurrentRow.Cells[15].Value.ToString();
            int i = 0;
            // When several rows match, the last one read supplies the fields. A match also
            // disables saving and locks the invoice and product name while the line is being
            // edited.
            if (dr.HasRows)
            {
                while (dr.Read())
                {
                    txtCmpnyNm.Text = dr["company"].ToString();
                    genericName = dr["compose"].ToString();
                    txtbHsn.Text = dr["hsnCode"].ToString();
                    lblProdId.Text = dr["prodId"].ToString();
                }
                btnAdd.Text = "Update";
                btnSave.Enabled = false;
                txtbInvoice.ReadOnly = true;
                txtbProdName.ReadOnly = true;
                lnklblRelateds.Enabled = false;
            }
            dr.Close();
            qry = "select * from stockDetails where stockId=@stockId";
            
            cmd.CommandText = qry;
            cmd.Parameters.AddWithValue("@stockId", stkId);
            dr = cmd.ExecuteReader();
            if (dr.HasRows)
            {
                // Both category combos are emptied, so after the loop they hold only the types of
                // the batch with this stockId.
                cmbProdCat.Items.Clear();
                cmbRtlCat.Items.Clear();
                while (dr.Read())
                {
                    txtbBatch.Text = dr["batchNo"].ToString();
                    cmbProdCat.Items.Add(dr["itemType"].ToString());
                    cmbRtlCat.Items.Add(dr["itemSubType"].ToString());
                    txtbUnit.Text = dr["itemUnit"].ToString();
                    txtbRack.Text = dr["rackNo"].ToString();
                    txtbMfgDate.Text = dr["mfgDate"].ToString();
                    txtbExpiry.Text = dr["expDate"].ToString();
                    unitQty = Convert.ToInt32(dr["itemUnit"].ToString());
                }
            }
            dr.Close();
            // Index 0 needs at least one item, so stockDetails must have returned a row here or
            // the combos must already hold items. A returned row empties them first, so index 0
            // is this line's batch.
            cmbProdCat.SelectedIndex = 0;
            cmbRtlCat.SelectedIndex = 0;

            // taxIds holds comma-separated tax names. Empty pieces, such as one left by a trailing
            // comma, are skipped. Each remaining name goes into the next dgvTax row from row 0, so
            // the grid needs at least that many rows.
            taxList = dgvSales.CurrentRow.Cells["taxIds"].Value.ToString().Split(',');
            i = 0;
            foreach (string tax in taxList)
            {
                if (tax != "")
                {
                    dgvTax.Rows[i].Cells[0].Value = tax;
                    i++;
                }
            }
            // A row whose first cell still reads "Tax Name" is skipped. Each other row gets its
            // percent and id from taxSetting. The first cell must not be null.
            foreach (DataGridViewRow row in dgvTax.Rows)
            {
                if (row.Cells[0].Value.ToString() != "Tax Name")
                {
                    qry = "select * from taxSetting where taxName= @taxName";
                    
                    cmd.CommandText = qry;
                    cmd.Parameters.AddWithValue("@taxName", row.Cells[0].Value.ToString());
                    dr = cmd.ExecuteReader();
                    if (dr.HasRows)
                    {
                        while (dr.Read())
                        {

                            row.Cells[1].Value = dr["taxPercent"].ToString();
                            row.Cells[2].Value = dr["taxId"].ToString();
                        }
                    }
                    dr.Close();
                    // Pumps pending window messages between lookups so the form can repaint during
                    // the loop.
                    Application.DoEvents();
                }
            }
           
            // Splits the quantity text into pack and retail counts. For "3 Box & 5 Strip", pQty is
            // the text before the first space (3). str is "3 Box & 5", and the text after its last
            // space gives rQty 5. Without "&", "3 Box" with product category "Box" loses " Box"
            // and gives pQty 3; otherwise the retail category name is removed instead.
            string ordQty = dgvSales.CurrentRow.Cells[4].Value.ToString();
            if (ordQty.Contains("&"))
            { 
                pQty = Convert.ToInt32(ordQty.Substring(0, ordQty.IndexOf(" ")));
                string str = ordQty.Substring(0, ordQty.LastIndexOf(" "));
                rQty = Convert.ToInt32(str.Substring(str.LastIndexOf(" ") + 1));
            }
            else
            {
                if(ordQty.Contains(cmbProdCat.Text))
                {
                    pQty = Convert.ToInt32(ordQty.Replace(" " + cmbProdCat.Text, ""));
                    rQty = 0;
                }
                else
                {
                    rQty = Convert.ToInt32(ordQty.Replace(" " + cmbRtlCat.Text, ""));
                    pQty = 0;
                }
            }
            
            // Adds up itemStock over every batch of the product, then adds back the pack quantity
            // already on this sale line. For example, a sum of 40 with pQty 3 shows 43.
            qry = "select sum(itemStock) from stockDetails where prodId=@prodId";
            
            cmd.CommandText = qry;
            cmd.Parameters.AddWithValue("@prodId", lblProdId.Text);
            dr = cmd.ExecuteReader();
            if (dr.HasRows)
            {
                while (dr.Read())
                {
                    txtbTStock.Text = (Convert.ToInt32(dr[0].ToString()) + pQty).ToString();
                }
            }
            dr.Close();
            // Batch stock from column 12 likewise gets pQty added back. Retail stock from column
            // 13 is shown without adding rQty.
            txtbCurrentStock.Text =(wholeQty + pQty).ToString();
            txtbRetailStock.Text = retailQty.ToString();
            txtbProdQuan.Text = pQty.ToString();
            txtbRtlQty.Text = rQty.ToString();
            // An itemUnit of "1" disables the retail quantity panel; any other value enables it.
            if (txtbUnit.Text == "1")
            {
                panelRetail.Enabled = false;
            }
            else
            {
                panelRetail.Enabled = true;
            }
            conn.Close();
        }

        private void editToolStripMenuItem_MouseEnter(object sender, EventArgs e)
        {
            editToolStripMenuItem.BackColor = Color.WhiteSmoke;
            editToolStripMenuItem.ForeColor = Color.Black;
        }

        private void editToolStripMenuItem_MouseLeave(object sender, EventArgs e)
        {
            editToolStripMenuItem.BackColor = Color.FromArgb(76, 82, 90);
            editToolStripMenuItem.ForeColor = Color.WhiteSmoke;
        }

        private void deleteToolStripMenuItem_MouseEnter(object sender, EventArgs e)
        {

            deleteToolStripMenuItem.BackColor = Color.WhiteSmoke;
            deleteToolStripMenuItem.ForeColor = Color.Black;

        }
        /// <summary>
        /// Clears the whole bill, then takes a new invoice number from InvoiceGenerate. It resets
        /// invoiceUpdate and custExist so the next sale starts as a new invoice and customer.
        /// cmbGstType must hold at least one item for index 0.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            ResetField();
            dgvSales.Rows.Clear();
            txtbTtlDsc.Text = "0.00";
            lblTotal.Text = "0.00";
            lblGdTotal.Text = "0.00";
            lblTax.Text = "0.00";
            lblInvoice.Text = "";
            txtbName.Clear();
            txtbContact.Clear();
            txtGst.Text = "N.A";
            cmbGstType.SelectedIndex = 0;
            txtbAddress.Clear();
            txtDrnm.Clear();
            dtpDate.Value = DateTime.Now.Date;
            lblAmntWord.Text = "Amount in Words";
            InvoiceGenerate();
            invoiceUpdate = false;
            custExist = false;
        }
        
        private void btnReset_Click(object sender, EventArgs e)
        {
            ResetField();
        }
        private void deleteToolStripMenuItem_MouseLeave(object sender, EventArgs e)
        {
            deleteToolStripMenuItem.BackColor = Color.FromArgb(76, 82, 90);
            deleteToolStripMenuItem.ForeColor = Color.WhiteSmoke;
        }
        #endregion
        #region Function
        #region PDF Class

        #region Class Method

        /// <summary>
        /// PdfStamper writes the stamped copy into the memory stream. The 10 KB starting capacity
        /// grows as needed. Page numbers run from 1 to NumberOfPages, and each page's over-content
        /// layer is drawn above its existing content. The text uses size 48, a 35-degree angle and
        /// red.
        /// </summary>
        private static byte[] AddWatermark(byte[] pdfBytes, BaseFont baseFont)
        {

            using (var stream = new MemoryStream(1024 * 10))
            {

                using (var reader = new PdfReader(pdfBytes))
                {

                    using (var stamper = new PdfStamper(reader, stream))
                    {

                        var pageCount = reader.NumberOfPages;

                        for (var i = 1; i <= pageCount; i++)
                        {

                            var pdfContentByte = stamper.GetOverContent(i);

                            AddWaterMark(pdfContentByte, "www.BeltaRen.com", baseFont, 48, 35, new BaseColor(255, 0, 0), reader.GetPageSizeWithRotation(i));

                        }
                        // Close writes the finished PDF into the stream. ToArray runs only after
                        // that, or the returned bytes would be incomplete.
                        stamper.Close();
                    }

                }


                return stream.ToArray();

            }

        }
        /// <summary>
        /// Draws one line of text centred on the page. The optional rect replaces the page box when
        /// given; otherwise the rotated page size is used.
        /// </summary>
        private static void AddWaterMark(PdfContentByte contentBytes, string watermarkText, BaseFont baseFont, float fontSize, float angle, BaseColor color, iTextSharp.text.Rectangle realPageSize, iTextSharp.text.Rectangle rect = null)
        {

            // Fill opacity 0.1 makes the text faint, and the stroke opacity is 0.3.
            var gs = new PdfGState

            {
                FillOpacity = 0.1f,

                StrokeOpacity = 0.3f
            };

            // SaveState and RestoreState bracket the drawing, so the opacity, colour and font do
            // not carry over to content drawn later.
            contentBytes.SaveState();

            contentBytes.SetGState(gs);

            contentBytes.SetColorFill(color);

            contentBytes.BeginText();

            contentBytes.SetFontAndSize(baseFont, fontSize);




            var pageSize = rect ?? realPageSize;



            // Centre point of the box. For a 595 by 842 point page it is x 297.5, y 421, and the
            // text is centred there and rotated by angle degrees.
            var x = (pageSize.Right + pageSize.Left) / 2;

            var y = (pageSize.Bottom + pageSize.Top) / 2;

            contentBytes.ShowTextAligned(Element.ALIGN_CENTER, watermarkText, x, y, angle);




            contentBytes.EndText();

            contentBytes.RestoreState();

        }

        #region Dispose
        /// <summary>
        /// Releases the designer-created components only when disposing is true, then lets the base
        /// form release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion
        #endregion
        #endregion
        #endregion
    }
}
