/*
 * Handles the sale form's add/update button. It checks the product name, the quantity and the tax
 * grid, then appends sales lines to dgvSales or rewrites the current line, depending on the button
 * caption. A line's amount is the whole quantity times the sale rate, plus retail units priced at
 * the rate divided by txtbUnit. The discount percent is taken off that amount, and the summed tax
 * percent is charged on what remains. When the moreStock grid holds rows, one sales line is
 * written per row of that grid, using that row's amount. The totals live as text in lblTotal,
 * lblTax, txtbTtlDsc and lblGdTotal, and each line's figures are added to or subtracted from them.
 */
using System;
using System.Data.SQLite;
using System.Linq;
using System.Windows.Forms;
namespace ElroTix
{
    public partial class FormSale
	{
        private void btnAdd_Click(object sender, System.EventArgs e)
        {
            // An empty product name shows a message and moves focus to that field, and nothing
            // else runs.
            if (txtbProdName.Text == "")
            {
                System.Windows.Forms.MessageBox.Show("Please enter a product name.", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                txtbProdName.Focus();
            }
            else if (txtbProdQuan.Text == "0" && txtbRtlQty.Text == "0")
            {
                // This blocks only when both fields read exactly "0", so any other text passes on
                // to the Convert calls below.
                System.Windows.Forms.MessageBox.Show("Please enter the item quantity.", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                txtbProdQuan.Focus();
            }
            else
            {
                // While the more-stock button is enabled, at least one row must be picked in the
                // moreStock grid; the return leaves the entry fields as they are.
                if (btnMoreStock.Enabled)
                {
                    if (moreStock.dgvMoreStock.Rows.Count == 0)
                    {
                        System.Windows.Forms.MessageBox.Show("Please choose the item from more stock.", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        btnMoreStock.Focus();
                        return;
                    }
                }
                // Adds up the percentages in the tax grid and joins the tax names with commas,
                // skipping any row whose first cell reads "Tax Name"; rows of 9 and 9 give
                // ttlTaxPer 18 and two names joined by a comma.
                double ttlTaxPer = 0;
                string taxName = "";
				foreach (DataGridViewRow dr in dgvTax.Rows)
				{
                    if (dr.Cells[0].Value.ToString() != "Tax Name")
                    {
                        ttlTaxPer += Convert.ToDouble(dr.Cells[1].Value);
                        if (taxName == "")
                        {
                            taxName = dr.Cells[0].Value.ToString();
                        }
                        else
                        {
                            taxName += "," + dr.Cells[0].Value.ToString();
                        }
                    }
				}
				// When no usable tax row is found, nothing is added or changed.
				if (taxName == "")
				{
                    System.Windows.Forms.MessageBox.Show("Please enter the tax details.", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    dgvTax.Focus();
				}
				else
				{
                    double totalSale = 0, taxAmt = 0, discAmt = 0;
                    string dispQty = "";
                    // The caption "Add" appends new lines; any other caption treats the grid's
                    // current row as the line being edited.
                    if (btnAdd.Text == "Add")
                    {
                        if (txtbProdQuan.Text != "0")
                        {
                            // The display quantity is the number followed by the category text.
                            // With quantity 2, rate 100, unit 10 and retail 3, totalSale = 2 * 100
                            // + 100 / 10 * 3 = 230.
                            dispQty = txtbProdQuan.Text + " " + cmbProdCat.Text;
							totalSale = Convert.ToInt32(txtbProdQuan.Text) * Convert.ToDouble(txtbSaleRate.Text);
							if (txtbRtlQty.Text != "0")
							{
                                dispQty += " & " + txtbRtlQty.Text + " " + cmbRtlCat.Text;
                                totalSale += Convert.ToDouble(txtbSaleRate.Text) / Convert.ToInt32(txtbUnit.Text) * Convert.ToInt32(txtbRtlQty.Text);
							}
                        }
                        else
						{
							if (txtbRtlQty.Text != "0")
							{
                                dispQty = txtbRtlQty.Text + " " + cmbRtlCat.Text;
                                totalSale += Convert.ToDouble(txtbSaleRate.Text) / Convert.ToInt32(txtbUnit.Text) * Convert.ToInt32(txtbRtlQty.Text);
							}
						}
                        // Tax is charged after the discount: a 10% discount on 230 gives 23, and
                        // 18% tax on 207 gives 37.26.
                        discAmt = totalSale * (Convert.ToDouble(txtbDiscount.Text) / 100);
						taxAmt = (totalSale - discAmt) * (ttlTaxPer / 100);
                        int wholeQty = 0, retailQty = 0;
                        // Works out the stock left after this sale for the new line; these values
                        // are stored in columns 12 and 13.
                        if (moreStock.dgvMoreStock.Rows.Count == 0)
						{
                            wholeQty = Convert.ToInt32(txtbCurrentStock.Text);
                            // When more retail units are wanted than are loose, one whole unit is
                            // opened. With stock 5, retail stock 2, unit 10 and retail 3,
                            // retailQty = 2 + 10 - 3 = 9 and wholeQty = 4, and then 4 - 2 = 2.
                            if (Convert.ToInt32(txtbRtlQty.Text) > Convert.ToInt32(txtbRetailStock.Text))
							{
                                retailQty = Convert.ToInt32(txtbRetailStock.Text) + Convert.ToInt32(txtbUnit.Text) - Convert.ToInt32(txtbRtlQty.Text);
                                wholeQty = Convert.ToInt32(txtbCurrentStock.Text) - 1;
                            }
                            else
							{
                                retailQty = Convert.ToInt32(txtbRetailStock.Text) - Convert.ToInt32(txtbRtlQty.Text);
                            }
                            wholeQty -= Convert.ToInt32(txtbProdQuan.Text);
                            // Column order: serial (row count + 1), name, MRP, sale rate, display
                            // quantity, amount, discount %, tax %, tax amount, product id, expiry,
                            // tax names, whole left, retail left, HSN, stock id, batch; the edit
                            // path writes the same indices.
                            dgvSales.Rows.Add(dgvSales.Rows.Count + 1, txtbProdName.Text, txtbMrp.Text, txtbSaleRate.Text, dispQty, totalSale, txtbDiscount.Text, ttlTaxPer, taxAmt, lblProdId.Text, txtbExpiry.Text, taxName, wholeQty, retailQty, txtbHsn.Text, lblStkId.Text, txtbBatch.Text);
							dgvSales.ClearSelection();
                            // Each total is parsed, updated and written back with two decimals.
                            // The grand total is total - discount + tax, so 230 - 23 + 37.26 =
                            // 244.26.
                            lblTotal.Text = (Convert.ToDouble(lblTotal.Text) + totalSale).ToString("0.00");
                            lblTax.Text = (Convert.ToDouble(lblTax.Text) + taxAmt).ToString("0.00");
                            txtbTtlDsc.Text = (Convert.ToDouble(txtbTtlDsc.Text) + discAmt).ToString("0.00");
                            lblGdTotal.Text = (Convert.ToDouble(lblTotal.Text) - Convert.ToDouble(txtbTtlDsc.Text) + Convert.ToDouble(lblTax.Text)).ToString("0.00");
                        }
                        else
						{
                            // Each picked row becomes one sales line. Its cell 6 is the amount,
                            // cells 3 to 5 fill MRP, rate and quantity, cell 2 the expiry, cells 7
                            // and 8 the stock left, cell 9 the stock id and cell 1 the batch.
                            foreach (DataGridViewRow dr in moreStock.dgvMoreStock.Rows)
                            {
                                totalSale = Convert.ToDouble(dr.Cells[6].Value.ToString());
								// Discount and tax use the form's discount and tax percentages on
								// each row's own amount, and the totals move once per row.
								discAmt = totalSale * (Convert.ToDouble(txtbDiscount.Text) / 100);
								taxAmt = (totalSale - discAmt) * (ttlTaxPer / 100);
                                dgvSales.Rows.Add(dgvSales.Rows.Count + 1, txtbProdName.Text, dr.Cells[3].Value.ToString(), dr.Cells[4].Value.ToString(), dr.Cells[5].Value.ToString(), dr.Cells[6].Value.ToString(), txtbDiscount.Text, ttlTaxPer, taxAmt, lblProdId.Text,dr.Cells[2].Value.ToString(),taxName, dr.Cells[7].Value.ToString(), dr.Cells[8].Value.ToString(), txtbHsn.Text, dr.Cells[9].Value.ToString(), dr.Cells[1].Value.ToString());
                                lblTotal.Text = (Convert.ToDouble(lblTotal.Text) + totalSale).ToString("0.00");
                                lblTax.Text = (Convert.ToDouble(lblTax.Text) + taxAmt).ToString("0.00");
                                txtbTtlDsc.Text = (Convert.ToDouble(txtbTtlDsc.Text) + discAmt).ToString("0.00");
                                lblGdTotal.Text = (Convert.ToDouble(lblTotal.Text) - Convert.ToDouble(txtbTtlDsc.Text) + Convert.ToDouble(lblTax.Text)).ToString("0.00");
                            }
                            dgvSales.ClearSelection();
                        }
                    }
                    else
                    {
                        // Editing first takes the current row's old amount and tax back out of the
                        // totals.
                        totalSale = Convert.ToDouble(dgvSales.CurrentRow.Cells[5].Value.ToString());
                        lblTotal.Text = (Convert.ToDouble(lblTotal.Text) - totalSale).ToString("0.00");
                        taxAmt = Convert.ToDouble(dgvSales.CurrentRow.Cells[8].Value.ToString());
                        lblTax.Text = (Convert.ToDouble(lblTax.Text) - taxAmt).ToString("0.00");
                        // This grand total is overwritten later in both branches, after the new
                        // figures are added back.
                        lblGdTotal.Text = (Convert.ToDouble(lblTotal.Text) + Convert.ToDouble(lblTax.Text) - Convert.ToDouble(txtbTtlDsc.Text)).ToString("0.00");
                        // The old discount is rebuilt from the stored amount and the discount
                        // percent in cell 6, then subtracted.
                        txtbTtlDsc.Text = (Convert.ToDouble(txtbTtlDsc.Text) - totalSale * Convert.ToDouble(dgvSales.CurrentRow.Cells[6].Value.ToString()) / 100).ToString("0.00");

                        // Recomputes the quantity text and amount with the same rules as the add
                        // path, from the fields as they are now.
                        if (txtbProdQuan.Text != "0")
                        {
                            dispQty = txtbProdQuan.Text + " " + cmbProdCat.Text;
                            totalSale = Convert.ToInt32(txtbProdQuan.Text) * Convert.ToDouble(txtbSaleRate.Text);
                            if (txtbRtlQty.Text != "0")
                            {
                                dispQty += " & " + txtbRtlQty.Text + " " + cmbRtlCat.Text;
                                totalSale += Convert.ToDouble(txtbSaleRate.Text) / Convert.ToInt32(txtbUnit.Text) * Convert.ToInt32(txtbRtlQty.Text);
                            }
                        }
                        else
                        {
                            if (txtbRtlQty.Text != "0")
                            {
                                dispQty = txtbRtlQty.Text + " " + cmbRtlCat.Text;
                                totalSale = Convert.ToDouble(txtbSaleRate.Text) / Convert.ToInt32(txtbUnit.Text) * Convert.ToInt32(txtbRtlQty.Text);
                            }
                        }
                        // Discount and tax for the edited line follow the same order as the add
                        // path, with the discount taken off before tax.
                        discAmt = totalSale * (Convert.ToDouble(txtbDiscount.Text) / 100);
                        taxAmt = (totalSale - discAmt) * (ttlTaxPer / 100);
                        int wholeQty = 0, retailQty = 0;
                        // The stock-left values use the same opening rule as the add path.
                        if (moreStock.dgvMoreStock.Rows.Count == 0)
                        {
                            wholeQty = Convert.ToInt32(txtbCurrentStock.Text);
                            if (Convert.ToInt32(txtbRtlQty.Text) > Convert.ToInt32(txtbRetailStock.Text))
                            {
                                retailQty = Convert.ToInt32(txtbRetailStock.Text) + Convert.ToInt32(txtbUnit.Text) - Convert.ToInt32(txtbRtlQty.Text);
                                wholeQty = Convert.ToInt32(txtbCurrentStock.Text) - 1;
                            }
                            else
                            {
                                retailQty = Convert.ToInt32(txtbRetailStock.Text) - Convert.ToInt32(txtbRtlQty.Text);
                            }
                            wholeQty -= Convert.ToInt32(txtbProdQuan.Text);

                            // Cells 2 to 16 are overwritten in place; the serial number and
                            // product name in cells 0 and 1 keep their old values.
                            dgvSales.CurrentRow.Cells[2].Value = txtbMrp.Text;
                            dgvSales.CurrentRow.Cells[3].Value = txtbSaleRate.Text;
                            dgvSales.CurrentRow.Cells[4].Value = dispQty;
                            dgvSales.CurrentRow.Cells[5].Value = totalSale;
                            dgvSales.CurrentRow.Cells[6].Value = txtbDiscount.Text;
                            dgvSales.CurrentRow.Cells[7].Value = ttlTaxPer;
                            dgvSales.CurrentRow.Cells[8].Value = taxAmt;
                            dgvSales.CurrentRow.Cells[9].Value = lblProdId.Text;
                            dgvSales.CurrentRow.Cells[10].Value = txtbExpiry.Text;
                            dgvSales.CurrentRow.Cells[11].Value = taxName;
                            dgvSales.CurrentRow.Cells[12].Value = wholeQty;
                            dgvSales.CurrentRow.Cells[13].Value = retailQty;
                            dgvSales.CurrentRow.Cells[14].Value = txtbHsn.Text;
                            dgvSales.CurrentRow.Cells[15].Value = lblStkId.Text;
                            dgvSales.CurrentRow.Cells[16].Value = txtbBatch.Text;

                            // Adds the new figures back into the totals from which the old ones
                            // were removed.
                            lblTotal.Text = (Convert.ToDouble(lblTotal.Text) + totalSale).ToString("0.00");
                            lblTax.Text = (Convert.ToDouble(lblTax.Text) + taxAmt).ToString("0.00");
                            txtbTtlDsc.Text = (Convert.ToDouble(txtbTtlDsc.Text) + discAmt).ToString("0.00");
                            lblGdTotal.Text = (Convert.ToDouble(lblTotal.Text) - Convert.ToDouble(txtbTtlDsc.Text) + Convert.ToDouble(lblTax.Text)).ToString("0.00");
                        }
                        else
                        {
                            // The picked batches take the place of the edited line, whose figures
                            // have already come out of the totals.
                            dgvSales.Rows.RemoveAt(dgvSales.CurrentRow.Index);
                            // After the removal, the new rows are appended at the end and numbered
                            // from the reduced row count + 1.
                            foreach (DataGridViewRow dr in moreStock.dgvMoreStock.Rows)
                            {
                                totalSale = Convert.ToDouble(dr.Cells[6].Value.ToString());
                                discAmt = totalSale * (Convert.ToDouble(txtbDiscount.Text) / 100);
                                taxAmt = (totalSale - discAmt) * (ttlTaxPer / 100);
                                dgvSales.Rows.Add(dgvSales.Rows.Count + 1, txtbProdName.Text, dr.Cells[3].Value.ToString(), dr.Cells[4].Value.ToString(), dr.Cells[5].Value.ToString(), dr.Cells[6].Value.ToString(), txtbDiscount.Text, ttlTaxPer, taxAmt, lblProdId.Text, dr.Cells[2].Value.ToString(), taxName, dr.Cells[7].Value.ToString(), dr.Cells[8].Value.ToString(), txtbHsn.Text, dr.Cells[9].Value.ToString(), dr.Cells[1].Value.ToString());
                                lblTotal.Text = (Convert.ToDouble(lblTotal.Text) + totalSale).ToString("0.00");
                                lblTax.Text = (Convert.ToDouble(lblTax.Text) + taxAmt).ToString("0.00");
                                txtbTtlDsc.Text = (Convert.ToDouble(txtbTtlDsc.Text) + discAmt).ToString("0.00");
                                lblGdTotal.Text = (Convert.ToDouble(lblTotal.Text) - Convert.ToDouble(txtbTtlDsc.Text) + Convert.ToDouble(lblTax.Text)).ToString("0.00");
                            }
                            dgvSales.ClearSelection();
                        }
                    }
                // Reached only after lines were added or updated; it runs ResetField, enables
                // saving and moves focus back to the product name.
                ResetField();
                btnSave.Enabled = true;
                txtbProdName.Focus();
				}
            }
        }
    }
}
