/*
 * Drives the sale form through its event handlers: customer lookup by contact number, choosing a
 * product and its batch, the checks on entry, adding, editing and deleting lines, and reset and
 * cancel. The SaleTest base gives the form as sale and helpers that choose a product or tax and
 * add a line, while Dialogs.Run returns the messages shown during an action and can hand any
 * opened form to a callback. In the sample stock PARACETAMOL 500 TAB is sold in strips of 10
 * tablets from batches B101 and B102, 12 strips in all, and COUGH SYRUP 100ML from S301.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using ElroTix;
using Xunit;

namespace Tests
{
    public class SaleTests : SaleTest
    {
        [Fact]
        public void ContactNumberFillsAndLocksAKnownCustomerAndUnlocksForANewOne()
        {
            // A customer stored with this contact number; leaving the contact box looks it up and
            // fills the other boxes from the row.
            Execute("insert into customerDetails (custId, custName, custAddress, custContact, custGstin, gstType) values ('cust1', 'ASHA', 'MG ROAD', '9876543210', '29ABCDE1234F1Z5', 'Regular')");
            sale.txtbContact.Text = "9876543210";
            Call(sale, "txtbContact_Leave", null, EventArgs.Empty);
            Assert.Equal(new[] { "ASHA", "MG ROAD", "29ABCDE1234F1Z5", "Regular", "cust1" }, new[] { sale.txtbName.Text, sale.txtbAddress.Text, sale.txtGst.Text, sale.cmbGstType.Text, sale.custId });
            Assert.True(sale.custExist && sale.txtbName.ReadOnly && sale.txtbAddress.ReadOnly && sale.txtGst.ReadOnly && !sale.cmbGstType.Enabled);

            // A number with no stored customer clears custExist and makes the boxes editable again
            // for a new customer.
            sale.txtbContact.Text = "9000000001";
            Call(sale, "txtbContact_Leave", null, EventArgs.Empty);
            Assert.False(sale.custExist || sale.txtbName.ReadOnly || sale.txtbAddress.ReadOnly || sale.txtGst.ReadOnly || !sale.cmbGstType.Enabled);

            // The contact box takes digits only: a letter's key press is marked handled and so
            // dropped, while a digit goes through.
            KeyPressEventArgs letter = new KeyPressEventArgs('a'), digit = new KeyPressEventArgs('7');
            Call(sale, "txtbContact_KeyPress", null, letter);
            Call(sale, "txtbContact_KeyPress", null, digit);
            Assert.True(letter.Handled);
            Assert.False(digit.Handled);
        }

        [Fact]
        public void ProductByNameLoadsTheUnexpiredBatchThatExpiresFirst()
        {
            // Of the product's unexpired batches the one expiring first is loaded, here B101 of
            // stk1; its dates are read from the table rather than written out.
            ChooseProduct("PARACETAMOL 500 TAB");
            string[] batch = { sale.txtbBatch.Text, sale.txtbExpiry.Text, sale.txtbMfgDate.Text, sale.txtbMrp.Text, sale.txtbSaleRate.Text, sale.txtbGstpercent.Text, sale.txtbCurrentStock.Text, sale.txtbRetailStock.Text, sale.txtbTStock.Text, sale.txtbUnit.Text, sale.cmbProdCat.Text, sale.cmbRtlCat.Text };
            // Current stock 2 and retail stock 5 are B101's strips and loose tablets, total stock
            // 12 counts the strips of both batches, and unit 10 is tablets per strip.
            Assert.Equal(new[] { "B101", Query("select expDate from stockDetails where stockId='stk1'")[0], Query("select mfgDate from stockDetails where stockId='stk1'")[0], "50.00", "45.00", "12", "2", "5", "12", "10", "STRIP", "TAB" }, batch);
            Assert.Equal(new[] { "SAMPLE LABS", "3004", "prod1", "stk1" }, new[] { sale.txtCmpnyNm.Text, sale.txtbHsn.Text, sale.lblProdId.Text, sale.lblStkId.Text });
            // The retail panel is on for this product sold in strips and tablets, and off for the
            // syrup below.
            Assert.True(sale.panelRetail.Enabled);

            Call(sale, "btnReset_Click", null, EventArgs.Empty);
            ChooseProduct("COUGH SYRUP 100ML");
            Assert.Equal("S301", sale.txtbBatch.Text);
            Assert.False(sale.panelRetail.Enabled);

            // A name that is no product leaves no product id behind from the lookup before.
            ChooseProduct("NO SUCH TAB");
            Assert.Equal(new[] { "", "" }, new[] { sale.lblProdId.Text, sale.txtCmpnyNm.Text });
        }

        [Fact]
        public void EntryChecksRefuseWithTheirMessages()
        {
            // The checks run in order, product, then quantity, then tax, each refusing with its
            // own message and adding no line.
            Assert.Equal(new[] { "Please enter a product name." }, AddLine("0"));
            ChooseProduct("PARACETAMOL 500 TAB");
            Assert.Equal(new[] { "Please enter the item quantity." }, AddLine("0"));
            Assert.Equal(new[] { "Please enter the tax details." }, AddLine("1"));

            // 13 strips is over the 12 of all batches, so the box is set back to 12.
            Assert.Equal(new[] { "There are total 12 items available in the stock." }, Dialogs.Run(() => sale.txtbProdQuan.Text = "13"));
            Assert.Equal("12", sale.txtbProdQuan.Text);
            sale.txtbProdQuan.Text = "1";
            // Loose tablets must stay under the 10 of a strip, so 10 becomes 9.
            Assert.Equal(new[] { "Retail quantity can't be more than item unit." }, Dialogs.Run(() => sale.txtbRtlQty.Text = "10"));
            Assert.Equal("9", sale.txtbRtlQty.Text);
            // 51 is over the MRP of 50.00, and the box is cut back to 5.
            Assert.Equal(new[] { "Sale rate can't be more than the MRP rate." }, Dialogs.Run(() => sale.txtbSaleRate.Text = "51"));
            Assert.Equal("5", sale.txtbSaleRate.Text);
            // A lone point is no number; leaving the box turns it into 0.00.
            sale.txtbSaleRate.Text = ".";
            Call(sale, "txtbSaleRate_Leave", null, EventArgs.Empty);
            Assert.Equal("0.00", sale.txtbSaleRate.Text);
            Assert.Empty(sale.dgvSales.Rows);
        }

        [Fact]
        public void AddPricesLooseUnitsTakesDiscountBeforeTaxAndKeepsTheTotals()
        {
            // The currency name is the last word of the amount in words.
            globalVar.curName = "Rupees";
            ChooseProduct("PARACETAMOL 500 TAB");
            ChooseTax(0, "CGST");
            ChooseTax(1, "SGST");
            // Each tax row holds name, rate and a third value, 1 for CGST and 2 for SGST; the two
            // 6% rates make the 12% of the line.
            Assert.Equal(new[] { "CGST", "6", "1" }, sale.dgvTax.Rows[0].Cells.Cast<DataGridViewCell>().Select(c => c.Value.ToString()));
            Assert.Equal(new[] { "SGST", "6", "2" }, sale.dgvTax.Rows[1].Cells.Cast<DataGridViewCell>().Select(c => c.Value.ToString()));
            sale.txtbDiscount.Text = "10";
            AddLine("1", "3");

            // 1 strip at 45 and 3 of 10 tablets at 4.50 make 58.50; 10% off leaves 52.65, and 12% tax on it is 6.318.
            List<string> line = Line(0);
            // Columns 0 to 7 are serial, name, MRP, rate, the quantity as strips and tablets,
            // amount before discount, discount % and tax %; column 8 is the tax on the discounted
            // amount.
            Assert.Equal(new[] { "1", "PARACETAMOL 500 TAB", "50.00", "45.00", "1 STRIP & 3 TAB", "58.5", "10", "12" }, line.Take(8));
            Assert.Equal(6.318, double.Parse(line[8]), 6);
            // After the product id come the tax names joined by commas, the stock left in the
            // batch, HSN, stock id and batch: 2 strips and 5 tablets less 1 strip and 3 leave 12
            // tablets, that is 1 strip and 2.
            Assert.Equal(new[] { "prod1", "CGST,SGST", "1", "2", "3004", "stk1", "B101" }, new[] { line[9], line[11], line[12], line[13], line[14], line[15], line[16] });
            // 58.50 less the 5.85 discount plus 6.32 tax gives the grand total of 58.97.
            Assert.Equal(new[] { "58.50", "5.85", "6.32", "58.97" }, new[] { sale.lblTotal.Text, sale.txtbTtlDsc.Text, sale.lblTax.Text, sale.lblGdTotal.Text });
            Assert.Equal("fifty-eight point ninety-seven Rupees", sale.lblAmntWord.Text);
            // Once the line is added the product box is cleared for the next product.
            Assert.Equal("", sale.txtbProdName.Text);
        }

        [Fact]
        public void SplitOverBatchesAddsOneLinePerBatchAndNotAgainForTheNextProduct()
        {
            ChooseProduct("PARACETAMOL 500 TAB");
            ChooseTax(0, "CGST");
            sale.txtbProdQuan.Text = "5";
            // 5 strips is more than B101's 2 strips and 5 tablets, which turns the more-stock
            // button on; its dialog lists both batches.
            Assert.True(sale.btnMoreStock.Enabled);
            FormMoreStock shown = null;
            Dialogs.Run(() => sale.btnMoreStock.PerformClick(), form => { shown = (FormMoreStock)form; form.Close(); });
            Assert.Equal(2, shown.dgvMoreStock.Rows.Count);
            AddLine("5");
            // B101 is sold out (2 strips and 5 tablets), B102 gives 25 tablets and keeps 7 strips and 5.
            Assert.Equal(new[] { "B101", "B102" }, sale.dgvSales.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["batchNo"].Value.ToString()));
            // Columns 12 and 13 are strips and tablets left: B101 ends at 0 and 0, and B102 at 7
            // and 5 of its 10 strips.
            Assert.Equal(new[] { "0", "0" }, Line(0).Skip(12).Take(2));
            Assert.Equal(new[] { "7", "5" }, Line(1).Skip(12).Take(2));
            Assert.Equal("232.50", sale.lblTotal.Text);

            // The syrup gets one line of its own; the batch split of the paracetamol does not
            // carry over to it, and its 90 is added to the total.
            ChooseProduct("COUGH SYRUP 100ML");
            ChooseTax(0, "SGST");
            AddLine("1");
            Assert.Equal(3, sale.dgvSales.Rows.Count);
            Assert.Equal("S301", sale.dgvSales.Rows[2].Cells["batchNo"].Value);
            Assert.Equal("322.50", sale.lblTotal.Text);
        }

        [Fact]
        public void RelatedsOffersTheNearestExpiringSubstituteAndLoadsTheChoice()
        {
            ChooseProduct("PARACETAMOL 500 TAB");
            List<string> offered = null;
            Dialogs.Run(() => Call(sale, "lnklblRelateds_LinkClicked", null, null), form =>
            {
                FormRelatedProducts shown = (FormRelatedProducts)form;
                offered = shown.dgvRelatedProducts.Rows[0].Cells.Cast<DataGridViewCell>().Select(c => c.Value.ToString()).ToList();
                shown.dgvRelatedProducts.CurrentCell = shown.dgvRelatedProducts.Rows[0].Cells[1];
                // Enter on the chosen row loads that product into the sale with its first-expiring
                // batch F201.
                Call(shown, "dgvRelatedProducts_KeyDown", null, new KeyEventArgs(Keys.Enter));
            });
            // The substitute row gives serial, name and its stock as strips and tablets.
            Assert.Equal(new[] { "1", "FEVERCARE 500 TAB", "6 STRIP & 3 TAB" }, offered);
            Assert.Equal("FEVERCARE 500 TAB", sale.txtbProdName.Text);
            Assert.Equal("F201", sale.txtbBatch.Text);
        }

        [Fact]
        public void EditAndDeleteALineKeepTheTotals()
        {
            ChooseProduct("PARACETAMOL 500 TAB");
            ChooseTax(0, "CGST");
            ChooseTax(1, "SGST");
            AddLine("1");
            ChooseProduct("COUGH SYRUP 100ML");
            ChooseTax(0, "CGST");
            ChooseTax(1, "SGST");
            sale.txtbDiscount.Text = "10";
            AddLine("2");
            // 45 + 180 = 225; 10% off the syrup is 18; 12% tax on 45 and on 162 is 5.40 + 19.44.
            Assert.Equal(new[] { "225.00", "18.00", "24.84", "231.84" }, new[] { sale.lblTotal.Text, sale.txtbTtlDsc.Text, sale.lblTax.Text, sale.lblGdTotal.Text });

            // Editing one line straight after another loads the units of the second.
            sale.dgvSales.CurrentCell = sale.dgvSales.Rows[1].Cells[1];
            // Enter on a line loads it for editing and turns Add into Update; loading row 1 and
            // then row 0 checks that the syrup's units do not stay behind.
            Call(sale, "dgvSales_KeyDown", null, new KeyEventArgs(Keys.Enter));
            sale.dgvSales.CurrentCell = sale.dgvSales.Rows[0].Cells[1];
            Call(sale, "dgvSales_KeyDown", null, new KeyEventArgs(Keys.Enter));
            Assert.Equal("Update", sale.btnAdd.Text);
            Assert.Equal(new[] { "STRIP", "TAB" }, new[] { sale.cmbProdCat.Text, sale.cmbRtlCat.Text });
            Assert.Equal(Query("select expDate from stockDetails where stockId='stk1'")[0], sale.txtbExpiry.Text);
            Assert.Equal(Query("select mfgDate from stockDetails where stockId='stk1'")[0], sale.txtbMfgDate.Text);
            // The stock boxes show B101 as it stood before this line, 2 strips and 5 tablets, and
            // not what the line left.
            Assert.Equal(new[] { "1", "0", "2", "5" }, new[] { sale.txtbProdQuan.Text, sale.txtbRtlQty.Text, sale.txtbCurrentStock.Text, sale.txtbRetailStock.Text });
            AddLine("2");
            // Updating to 2 strips gives 90 and leaves B101 with 0 strips and 5 tablets.
            Assert.Equal(new[] { "2 STRIP", "90", "0", "5" }, new[] { Line(0)[4], Line(0)[5], Line(0)[12], Line(0)[13] });
            Assert.Equal(Query("select expDate from stockDetails where stockId='stk1'")[0], Line(0)[10]);
            // The syrup line is untouched: 90 + 180 = 270, the discount stays 18, tax is 10.80 +
            // 19.44 = 30.24, and 270 − 18 + 30.24 = 282.24.
            Assert.Equal(new[] { "270.00", "18.00", "30.24", "282.24" }, new[] { sale.lblTotal.Text, sale.txtbTtlDsc.Text, sale.lblTax.Text, sale.lblGdTotal.Text });

            // Deleting the discounted line takes its discount out of the grand total too.
            sale.dgvSales.CurrentCell = sale.dgvSales.Rows[1].Cells[1];
            // Delete asks to confirm with this message, and the syrup line goes once it is
            // answered.
            Assert.Equal(new[] { "Are youe sure want to delete?" }, Dialogs.Run(() => Call(sale, "dgvSales_KeyDown", null, new KeyEventArgs(Keys.Delete))));
            Assert.Equal(1, sale.dgvSales.Rows.Count);
            // Only the paracetamol line is left: 90, no discount, 12% tax of 10.80 and a grand
            // total of 100.80.
            Assert.Equal(new[] { "90.00", "0.00", "10.80", "100.80" }, new[] { sale.lblTotal.Text, sale.txtbTtlDsc.Text, sale.lblTax.Text, sale.lblGdTotal.Text });
        }

        [Fact]
        public void EditOverSeveralBatchesPutsOneLinePerBatchInPlaceOfTheLine()
        {
            ChooseProduct("PARACETAMOL 500 TAB");
            ChooseTax(0, "CGST");
            AddLine("1");
            sale.dgvSales.CurrentCell = sale.dgvSales.Rows[0].Cells[1];
            Call(sale, "dgvSales_KeyDown", null, new KeyEventArgs(Keys.Enter));
            // Raising the edited line to 5 strips needs the second batch, as in the split test.
            sale.txtbProdQuan.Text = "5";
            Dialogs.Run(() => sale.btnMoreStock.PerformClick());
            // The edited line is replaced by one line for each batch, not kept beside them, so the
            // total is the same 232.50 as a fresh split.
            AddLine("5");
            Assert.Equal(new[] { "B101", "B102" }, sale.dgvSales.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["batchNo"].Value.ToString()));
            Assert.Equal("232.50", sale.lblTotal.Text);
        }

        [Fact]
        public void ResetClearsTheEntryAndCancelClearsTheSale()
        {
            ChooseProduct("PARACETAMOL 500 TAB");
            ChooseTax(0, "CGST");
            AddLine("1");
            ChooseProduct("COUGH SYRUP 100ML");
            ChooseTax(0, "CGST");
            // Reset clears the entry boxes and sets the tax grid back to its placeholder, but
            // keeps the line already added.
            Call(sale, "btnReset_Click", null, EventArgs.Empty);
            Assert.Equal(new[] { "", "", "0.00", "0", "Tax Name" }, new[] { sale.txtbProdName.Text, sale.txtbBatch.Text, sale.txtbMrp.Text, sale.txtbProdQuan.Text, sale.dgvTax.Rows[0].Cells[0].Value.ToString() });
            Assert.Equal(1, sale.dgvSales.Rows.Count);

            // A stored sale for today, its date written dd/MM/yyyy with literal slashes, makes the
            // invoice number that cancel sets up end in /2.
            Execute("insert into salesInfo (saleId, saleDate) values ('x', @p0)", DateTime.Now.ToString("dd'/'MM'/'yyyy"));
            sale.txtbName.Text = "ASHA";
            Call(sale, "btnCancel_Click", null, EventArgs.Empty);
            Assert.Empty(sale.dgvSales.Rows);
            Assert.Equal(new[] { "", "N.A", "0.00", "0.00", "Amount in Words" }, new[] { sale.txtbName.Text, sale.txtGst.Text, sale.lblTotal.Text, sale.lblGdTotal.Text, sale.lblAmntWord.Text });
            Assert.EndsWith("/2", sale.txtbInvoice.Text);
        }
    }
}
