/*
 * Event handlers for the sale form. The pack and loose-unit quantity boxes are checked against
 * stock, and a shortfall colours a stock box and enables the more-stock button. That button splits
 * the request across unexpired batches, earliest expiry first, and lists the split in the
 * moreStock dialog. Editing the discount recomputes the grand total, which in turn refreshes the
 * amount in words. The link labels fill the tax, related-product and product-setting dialogs from
 * SQLite, close the reader and connection, show the dialog modally and then call getTaxDetails,
 * getProductDetails or InvoiceGenerate.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.Drawing;
using System.Windows.Forms;
using iTextSharp.text;
using iTextSharp.text.pdf;
using PdfiumViewer;

namespace ElroTix
{
    public partial class FormSale : Form
    {
        /// <summary>
        /// Empty text is skipped so a cleared box does not reach the Convert calls. Writing
        /// txtbProdQuan.Text inside this handler raises TextChanged again, so the stock check below
        /// re-runs on the capped value.
        /// </summary>
        private void txtbProdQuan_TextChanged(object sender, EventArgs e)
        {
            if (txtbProdQuan.Text != "")
            {
                if (Convert.ToInt32(txtbProdQuan.Text) > Convert.ToInt32(txtbTStock.Text))
                {
                    MessageBox.Show("There are total " + txtbTStock.Text + " items available in the stock.", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    txtbProdQuan.Text = txtbTStock.Text;
                }

                // Both sides are measured in packs, with loose units as a fraction of txtbUnit.
                // For example, with unit 10, quantity 2 and retail 5 the request is 2.5; with
                // current stock 2 and retail stock 3 the stock is 2.3, so the box turns salmon.
                if (Convert.ToDouble(txtbProdQuan.Text) + (Convert.ToDouble(txtbRtlQty.Text) / Convert.ToDouble(txtbUnit.Text)) > Convert.ToDouble(txtbCurrentStock.Text) + (Convert.ToDouble(txtbRetailStock.Text) / Convert.ToDouble(txtbUnit.Text)))
                {
                    txtbCurrentStock.BackColor = Color.DarkSalmon;
                    btnMoreStock.Enabled = true;
                }
                else
                {
                    txtbCurrentStock.BackColor = Color.Gainsboro;
                    btnMoreStock.Enabled = false;
                }
            }
        }

        /// <summary>
        /// Writing "0" into an empty box gives later handlers a number to convert, and focus then
        /// moves on to the retail quantity.
        /// </summary>
        private void txtbProdQuan_Leave(object sender, EventArgs e)
        {
            if (txtbProdQuan.Text == "")
            {
                txtbProdQuan.Text = "0";
            }
            txtbRtlQty.Focus();
        }

        /// <summary>
        /// Retail quantity counts loose units, so it must stay below the units per pack. With unit
        /// 10, entering 12 is reset to 9.
        /// </summary>
        private void txtbRtlQty_TextChanged(object sender, EventArgs e)
        {
            if (txtbRtlQty.Text != "")
            {
                if (Convert.ToInt32(txtbRtlQty.Text) >= Convert.ToInt32(txtbUnit.Text))
                {
                    // The message and reset are skipped when the text is "0", so zero loose units
                    // passes even when the unit count is zero.
                    if (txtbRtlQty.Text != "0")
                    {
                        MessageBox.Show("Retail quantity can't be more than item unit.", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        txtbRtlQty.Text = (Convert.ToInt32(txtbUnit.Text) - 1).ToString();
                    }
                }
                // Extra loose units beyond the retail stock are refused only when the pack
                // quantity already equals txtbTStock; otherwise they are left as typed.
                if (Convert.ToInt32(txtbRtlQty.Text) > Convert.ToInt32(txtbRetailStock.Text))
                {
                    if (Convert.ToInt32(txtbProdQuan.Text) == Convert.ToInt32(txtbTStock.Text))
                    {
                        MessageBox.Show("Quantity can't be more than the stock.", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        txtbRtlQty.Text = txtbRetailStock.Text;
                    }
                }

                // Same pack-fraction comparison as in txtbProdQuan_TextChanged, but here the
                // retail stock box is the one highlighted.
                if (Convert.ToDouble(txtbProdQuan.Text) + (Convert.ToDouble(txtbRtlQty.Text) / Convert.ToDouble(txtbUnit.Text)) > Convert.ToDouble(txtbCurrentStock.Text) + (Convert.ToDouble(txtbRetailStock.Text) / Convert.ToDouble(txtbUnit.Text)))
                {
                    txtbRetailStock.BackColor = Color.DarkSalmon;
                    btnMoreStock.Enabled = true;
                }
                else
                {
                    txtbRetailStock.BackColor = Color.Gainsboro;
                    btnMoreStock.Enabled = false;
                }
            }
        }

        /// <summary>
        /// An empty box is set to "0". Focus goes to the more-stock button only when a shortfall
        /// has enabled it, and to the tax grid otherwise.
        /// </summary>
        private void txtbRtlQty_Leave(object sender, EventArgs e)
        {
            if (txtbRtlQty.Text == "")
            {
                txtbRtlQty.Text = "0";
            }

            if (btnMoreStock.Enabled)
            {
                btnMoreStock.Focus();
            }
            else
            {
                dgvTax.Focus();
            }
        }

        private void btnMoreStock_Click(object sender, EventArgs e)
        {
            // Clearing first stops rows from piling up when the button is clicked again.
            moreStock.dgvMoreStock.Rows.Clear();
            SQLiteConnection sqlite_conn = ConnectionClass.sqliteConnection();
            if (sqlite_conn.State == ConnectionState.Closed)
            {
                sqlite_conn.Open();
            }

            SQLiteCommand sqlite_cmd = sqlite_conn.CreateCommand();
            // Today as yyyymmdd, matching the rearranged expiry string in the query below.
            string curDate = DateTime.Now.Year.ToString("0000") + DateTime.Now.Month.ToString("00") + DateTime.Now.Day.ToString("00");
            // Characters 7-10, 4-5 and 1-2 of expDate are joined into year, month and day, so a
            // plain string comparison orders them by date. Only batches expiring after today that
            // still hold packs or loose units are returned, earliest expiry first.
            sqlite_cmd.CommandText = "select * from stockDetails where prodId=@prodId and (substr(stockDetails.expDate,7,4) || substr(stockDetails.expDate,4,2) || substr(stockDetails.expDate,1,2) > '" + curDate + "') and (itemStock>0 or rtlStock>0) order by (substr(stockDetails.expDate,7,4) || substr(stockDetails.expDate,4,2) || substr(stockDetails.expDate,1,2))";
            sqlite_cmd.Parameters.AddWithValue("@prodId", lblProdId.Text);
            SQLiteDataReader drMS = sqlite_cmd.ExecuteReader();
            if (drMS.HasRows)
            {
                int itemPack = 0;
                int retailQty = 0;
                int totalStock = 0;
                int itemQty = Convert.ToInt32(txtbProdQuan.Text);
                int retQty = Convert.ToInt32(txtbRtlQty.Text);
                // The whole request in loose units: 2 packs and 5 loose at unit 10 gives 25.
                int totalQty = (itemQty * Convert.ToInt32(txtbUnit.Text)) + retQty;
                string stockAvl = "";
                double totAmount = 0;
                while (drMS.Read())
                {
                    // Batches are used in expiry order until totalQty reaches zero; rows read
                    // after that are not added to the grid.
                    totAmount = 0;
                    if (totalQty > 0)
                    {
                        // The batch total in loose units uses the batch's own itemUnit: 3 packs
                        // and 4 loose at unit 10 gives 34.
                        totalStock = Convert.ToInt32(drMS["itemStock"].ToString()) * Convert.ToInt32(drMS["itemUnit"].ToString()) + Convert.ToInt32(drMS["rtlStock"].ToString());
                        // A request that covers the whole batch takes all of it. Nothing is left,
                        // so itemPack and retailQty are 0, and the description and amount cover
                        // the full batch. Loose units are priced at saleRate divided by itemUnit.
                        if (totalQty >= totalStock)
                        {
                            totalQty -= totalStock;

                            itemPack = 0;
                            retailQty = 0;
                            if (drMS["itemStock"].ToString() != "0")
                            {
                                stockAvl = drMS["itemStock"].ToString() + " " + drMS["itemType"].ToString();
                                totAmount = Convert.ToDouble(drMS["saleRate"].ToString()) * Convert.ToInt32(drMS["itemStock"].ToString());
                                if (drMS["rtlStock"].ToString() != "0")
                                {
                                    stockAvl += " & " + drMS["rtlStock"].ToString() + " " + drMS["itemSubType"].ToString();
                                    totAmount += (Convert.ToDouble(drMS["saleRate"].ToString()) / Convert.ToInt32(drMS["itemUnit"].ToString())) * Convert.ToInt32(drMS["rtlStock"].ToString());
                                }
                            }
                            else if (drMS["rtlStock"].ToString() != "0")
                            {
                                stockAvl = drMS["rtlStock"].ToString() + " " + drMS["itemSubType"].ToString();
                                totAmount += (Convert.ToDouble(drMS["saleRate"].ToString()) / Convert.ToInt32(drMS["itemUnit"].ToString())) * Convert.ToInt32(drMS["rtlStock"].ToString());
                            }
                        }
                        else
                        {
                            // Partial batch: the remainder after taking totalQty is split into
                            // whole packs and loose units. With 34 in stock and 25 taken, 9
                            // remain: 0 packs and 9 loose.
                            totalStock -= totalQty;
                            itemPack = totalStock / Convert.ToInt32(drMS["itemUnit"].ToString());
                            retailQty = totalStock - (itemPack * Convert.ToInt32(drMS["itemUnit"].ToString()));
                            // The description and amount cover only the taken part. Taking 25 at
                            // unit 10 gives "2" packs "& 5" loose, priced saleRate × 2 + saleRate
                            // / 10 × 5. Integer division and % do the split.
                            if (totalQty < Convert.ToInt32(drMS["itemUnit"].ToString()))
                            {
                                stockAvl = totalQty.ToString() + " " + drMS["itemSubType"].ToString();
                                totAmount += (Convert.ToDouble(drMS["saleRate"].ToString()) / Convert.ToInt32(drMS["itemUnit"].ToString())) * totalQty;
                            }
                            else if (totalQty == Convert.ToInt32(drMS["itemUnit"].ToString()))
                            {
                                stockAvl = (totalQty / Convert.ToInt32(drMS["itemUnit"].ToString())).ToString() + " " + drMS["itemType"].ToString();
                                totAmount = Convert.ToDouble(drMS["saleRate"].ToString());
                            }
                            else
                            {
                                stockAvl = (totalQty / Convert.ToInt32(drMS["itemUnit"].ToString())).ToString() + " " + drMS["itemType"].ToString() + " & " + (totalQty % Convert.ToInt32(drMS["itemUnit"].ToString())).ToString() + " " + drMS["itemSubType"].ToString();
                                totAmount = Convert.ToDouble(drMS["saleRate"].ToString()) * (totalQty / Convert.ToInt32(drMS["itemUnit"].ToString()));
                                totAmount += (Convert.ToDouble(drMS["saleRate"].ToString()) / Convert.ToInt32(drMS["itemUnit"].ToString())) * (totalQty % Convert.ToInt32(drMS["itemUnit"].ToString()));
                            }
                            // Zero stops the allocation, so the following batches get no rows.
                            totalQty = 0;
                        }

                        // Columns: a preselected check, batch, expiry, MRP, rate, the quantity
                        // taken, its amount, the packs and loose units left in the batch, and
                        // stockId for locating the batch again.
                        moreStock.dgvMoreStock.Rows.Add(true, drMS["batchNo"].ToString(), drMS["expDate"].ToString(), drMS["prodMrp"].ToString(), drMS["saleRate"].ToString(), stockAvl, totAmount, itemPack, retailQty, drMS["stockId"].ToString());

                    }
                }
            }
            // The reader and connection are closed before the modal dialog blocks this method.
            drMS.Close();
            sqlite_conn.Close();

            moreStock.ShowDialog();
        }

        private void btnDone_Click(object sender, EventArgs e)
        {
        }

        private void btnExist_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Setting Handled discards the typed character, so only control keys, digits and one
        /// decimal point get through.
        /// </summary>
        private void txtbTtlDsc_KeyPress(object sender, KeyPressEventArgs e)
        {
            // allows control keys, digits and decimal point
            if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar) && e.KeyChar != '.')
            {
                e.Handled = true;
            }
            // checks to make sure only 1 decimal is allowed
            if (e.KeyChar == '.' && (sender as TextBox).Text.IndexOf('.') > -1)
            {
                e.Handled = true;
            }
        }

        private void lblGdTotal_TextChanged(object sender, EventArgs e)
        {
            // NumberToWords receives the grand total as a double; any double spaces in its text
            // are collapsed to one.
            lblAmntWord.Text = NumberToWords(Convert.ToDouble(lblGdTotal.Text)).Replace("  ", " ");
        }

        /// <summary>
        /// Every taxSetting row is loaded into the dialog grid. After the dialog closes,
        /// getTaxDetails re-reads the taxes, so edits there reach this form. The using declaration
        /// disposes the dialog when the method returns.
        /// </summary>
        private void lnkLblTax_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            using FormTaxSetting frmTax = new FormTaxSetting();
            frmTax.dgvTax.RowsDefaultCellStyle.BackColor = Color.AntiqueWhite;
            frmTax.dgvTax.AlternatingRowsDefaultCellStyle.BackColor = Color.FromArgb(255, 255, 255);
            SQLiteConnection sqlite_conn = ConnectionClass.sqliteConnection();
            if (sqlite_conn.State == ConnectionState.Closed)
            {
                sqlite_conn.Open();
            }

            SQLiteCommand sqlite_cmd = sqlite_conn.CreateCommand();
            sqlite_cmd.CommandText = "select * from taxSetting";
            SQLiteDataReader drs = sqlite_cmd.ExecuteReader();
            if (drs.HasRows)
            {
                while (drs.Read())
                {
                    frmTax.dgvTax.Rows.Add(drs["taxId"].ToString(), drs["taxName"].ToString(), drs["taxPercent"].ToString());
                }
            }
            drs.Close();
            sqlite_conn.Close();
            frmTax.ShowDialog();
            getTaxDetails();
        }

        private void lnklblRelateds_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Related products are looked up only when genericName holds a real value; "N.A" is
            // treated like empty and nothing happens.
            if (genericName != "" && genericName != "N.A")
            {
                using FormRelatedProducts frmRelatedProducts = new FormRelatedProducts();
                frmRelatedProducts.dgvRelatedProducts.RowsDefaultCellStyle.BackColor = Color.AntiqueWhite;
                frmRelatedProducts.dgvRelatedProducts.AlternatingRowsDefaultCellStyle.BackColor = Color.FromArgb(255, 255, 255);
                SQLiteConnection sqlite_conn = ConnectionClass.sqliteConnection();
                if (sqlite_conn.State == ConnectionState.Closed)
                {
                    sqlite_conn.Open();
                }
                SQLiteCommand sqlite_cmd = sqlite_conn.CreateCommand();
                string curDate = DateTime.Now.Year.ToString("0000") + DateTime.Now.Month.ToString("00") + DateTime.Now.Day.ToString("00");
                // Joins on the same compose value and keeps only unexpired stock with packs or
                // loose units. The limit 1 means at most one row, the one with the earliest
                // expiry.
                sqlite_cmd.CommandText = "select * from stockDetails inner join mediList on mediList.prodId=stockDetails.prodId and mediList.compose=@compose and (substr(stockDetails.expDate,7,4) || substr(stockDetails.expDate,4,2) || substr(stockDetails.expDate,1,2) > '" + curDate + "') and (itemStock>0 or rtlStock>0) order by (substr(stockDetails.expDate,7,4) || substr(stockDetails.expDate,4,2) || substr(stockDetails.expDate,1,2)) asc limit 1";
                sqlite_cmd.Parameters.AddWithValue("@compose", genericName);
                SQLiteDataReader drr = sqlite_cmd.ExecuteReader();
                if (drr.HasRows)
                {
                    string stockAvl = "";
                    while (drr.Read())
                    {
                        // The description shows packs, then loose units after "&", and either part
                        // is left out when its count is "0".
                        if (drr["itemStock"].ToString() != "0")
                        {
                            stockAvl = drr["itemStock"].ToString() + " " + drr["itemType"].ToString();
                            if (drr["rtlStock"].ToString() != "0")
                            {
                                stockAvl += " & " + drr["rtlStock"].ToString() + " " + drr["itemSubType"].ToString();
                            }
                        }
                        else
                        {
                            if (drr["rtlStock"].ToString() != "0")
                            {
                                stockAvl = drr["rtlStock"].ToString() + " " + drr["itemSubType"].ToString();
                            }
                        }
                        // The first column is a running row number taken from the grid's current
                        // row count.
                        frmRelatedProducts.dgvRelatedProducts.Rows.Add(frmRelatedProducts.dgvRelatedProducts.Rows.Count + 1, drr["medicine"].ToString(), stockAvl);
                    }
                }
                drr.Close();
                sqlite_conn.Close();
                frmRelatedProducts.ShowDialog();
                // A non-empty productName from the dialog means a product was picked. It becomes
                // the current product, and getProductDetails loads its details.
                if (frmRelatedProducts.productName != "")
                {
                    txtbProdName.Text = frmRelatedProducts.productName;
                    getProductDetails();
                }
            }
            else
            {

            }
        }

        private void txtbTtlDsc_TextChanged(object sender, EventArgs e)
        {
            // An empty discount leaves the grand total as it was. Otherwise grand total = total +
            // tax − discount to two decimals, and setting lblGdTotal.Text fires
            // lblGdTotal_TextChanged to update the words.
            if (txtbTtlDsc.Text != "")
            {
                lblGdTotal.Text = (Convert.ToDouble(lblTotal.Text) + Convert.ToDouble(lblTax.Text) - Convert.ToDouble(txtbTtlDsc.Text)).ToString("0.00");
            }
        }

        private void lnklblInvoice_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // These hold the '~'-separated unit and weight lists. Each row read overwrites them,
            // so the last productSetting row wins.
            string units = "";
            string weights = "";
            SQLiteConnection sqlite_conn = ConnectionClass.sqliteConnection();
            if (sqlite_conn.State == ConnectionState.Closed)
            {
                sqlite_conn.Open();
            }
            SQLiteCommand sqlite_cmd = sqlite_conn.CreateCommand();
            sqlite_cmd.CommandText = "select * from productSetting";
            SQLiteDataReader drU = sqlite_cmd.ExecuteReader();
            using FormProductSetting frmProductSetting = new FormProductSetting();
            if (drU.HasRows)
            {
                while (drU.Read())
                {
                    units = drU["unitData"].ToString();
                    weights = drU["weightData"].ToString();
                    // invAuto is compared with the text "True". Only then is the auto checkbox
                    // ticked and the prefix filled and enabled.
                    if (drU["invAuto"].ToString() == "True")
                    {
                        frmProductSetting.chkbAuto.Checked = true;
                        frmProductSetting.txtbPrefix.Text = drU["invPrefix"].ToString();
                        frmProductSetting.txtbPrefix.Enabled = true;
                    }
                }
            }
            drU.Close();
            sqlite_conn.Close();
            // Empty lists are skipped so Split does not add a blank item to the list box.
            if (units != "")
            {
                frmProductSetting.lstbUnits.Items.AddRange(units.Split('~'));
            }
            if (weights != "")
            {
                frmProductSetting.lstbWeight.Items.AddRange(weights.Split('~'));
            }
            frmProductSetting.ShowDialog();
            // InvoiceGenerate runs after the settings dialog closes, so it works from whatever the
            // dialog left behind.
            InvoiceGenerate();
        }
    }
}
