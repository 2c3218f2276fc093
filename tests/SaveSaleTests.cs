/*
 * Tests the sale form's Save path from filling the form to the rows written and the printed
 * invoice. Each test adds product lines through the SaleTest helpers and clicks Save inside
 * Dialogs.Run, so the payment window and message boxes get answered. It then checks
 * customerDetails, salesInfo, salesDetails, stockDetails and paymentDetails, the text of the
 * invoice PDF and the state the form is left in. Corrections reopen a saved invoice by its number
 * and save it again, and the tests check the difference that is paid or refunded.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using ElroTix;
using Xunit;

namespace Tests
{
    public class SaveSaleTests : SaleTest
    {
        /// <summary>
        /// The report that printing writes to the report folder. The constructor deletes it, so
        /// File.Exists and PdfText only ever see the invoice printed by the current test.
        /// </summary>
        static readonly string invoicePdf = Path.Combine(reportFolder, "tempReport.pdf");

        public SaveSaleTests()
        {
            // globalVar holds static settings shared by every form. xUnit builds a new instance
            // for each test, so tests that clear the printer or change the paper only affect
            // themselves.
            globalVar.printerName = "PDF";
            globalVar.paperName = "A4";
            globalVar.shopName = "CITY PHARMACY";
            // Without this delete, a report left by an earlier test could satisfy the PDF
            // assertions or the File.Exists check.
            if (File.Exists(invoicePdf)) File.Delete(invoicePdf);
        }

        /// <summary>
        /// Adds two lines, each taxed CGST and SGST at 6% each, for 12% in all. The first is one
        /// pack and three loose of stk1 (58.50). The second is two packs of stk5 (180.00).
        /// </summary>
        void addLines()
        {
            ChooseProduct("PARACETAMOL 500 TAB");
            // The taxes are picked in tax-grid rows 0 and 1 for each product before its line is
            // added.
            ChooseTax(0, "CGST");
            ChooseTax(1, "SGST");
            // One pack and three loose units, saved later as the quantity text "1 STRIP & 3 TAB".
            AddLine("1", "3");
            ChooseProduct("COUGH SYRUP 100ML");
            ChooseTax(0, "CGST");
            ChooseTax(1, "SGST");
            AddLine("2");
        }

        /// <summary>The jobs the PDF printer of stubs/ has been given, done or waiting.</summary>
        static int printJobs()
        {
            // -W all lists completed jobs as well as waiting ones, and -o PDF limits the list to
            // the PDF printer. The count therefore only grows, and a rise of one shows that a
            // single job was sent.
            System.Diagnostics.Process lpstat = System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo("lpstat", "-W all -o PDF") { UseShellExecute = false, RedirectStandardOutput = true });
            string jobs = lpstat.StandardOutput.ReadToEnd();
            lpstat.WaitForExit();
            // Each job is one output line. RemoveEmptyEntries drops the final newline, so empty
            // output counts as zero jobs.
            return jobs.Split(new[] { '\n' }, StringSplitOptions.RemoveEmptyEntries).Length;
        }

        /// <summary>
        /// onDialog receives every modal form that Save opens, such as the payment window.
        /// onMessage answers message boxes, with Yes when it is null. The message texts are
        /// returned in the order they appeared.
        /// </summary>
        List<string> save(Action<Form> onDialog, Func<string, DialogResult> onMessage = null)
        {
            // PerformClick goes through the button, so nothing happens while Save is disabled.
            // Tests that need the handler with an empty grid call it directly instead.
            return Dialogs.Run(() => sale.btnSave.PerformClick(), onDialog, onMessage);
        }

        /// <summary>
        /// Saves one sale for a new customer: 267.12 due, 200 paid by card with a reference and a
        /// bank. Returns that sale's invoice number.
        /// </summary>
        string saveNewSale()
        {
            sale.txtbContact.Text = "9000000001";
            // Runs the contact lookup that leaving the box would trigger. It runs before the name
            // is typed, so whatever it fills in is overwritten with RAVI.
            Call(sale, "txtbContact_Leave", null, EventArgs.Empty);
            sale.txtbName.Text = "RAVI";
            sale.txtDrnm.Text = "DR MEHTA";
            addLines();
            // Read before saving, because after a save the box already shows the next invoice
            // number.
            string invoice = sale.txtbInvoice.Text;
            save(Pay("200", "Card", "REF7", "SBI"));
            return invoice;
        }

        [Fact]
        public void NewSaleWritesItsRowsInvoicePdfAndPrintsThenTakesTheNextNumber()
        {
            // The job count before the sale. The printer keeps every job, so only the difference
            // is meaningful.
            int printed = printJobs();
            string invoice = saveNewSale();
            Assert.Equal(printed + 1, printJobs());
            // 58.50 + 180.00 = 238.50; 12% tax = 28.62; grand total 267.12.
            Assert.Equal(new[] { "cust1|RAVI|9000000001|N.A" }, Query("select custId || '|' || custName || '|' || custContact || '|' || custGstin from customerDetails"));
            // Tax is 12% of 238.50, which is 28.62, giving a grand total of 267.12 with no
            // discount. 200 is paid, and the date is stored as dd/MM/yyyy.
            Assert.Equal(new[] { invoice + "|cust1|DR MEHTA|" + DateTime.Now.ToString("dd'/'MM'/'yyyy") + "|28.62|238.50|0.00|267.12|200" }, Query("select saleId || '|' || custId || '|' || dctrName || '|' || saleDate || '|' || taxAmount || '|' || totalAmount || '|' || dscAmount || '|' || grandTotal || '|' || paidAmnt from salesInfo"));
            // The line totals are stored without trailing zeros. The two tax ids are stored as one
            // comma-joined list.
            Assert.Equal(new[] { "stk1|1 STRIP & 3 TAB|58.5|CGST,SGST", "stk5|2 BOTTLE|180|CGST,SGST" }, Query("select stockId || '|' || saleQuantity || '|' || totalPrice || '|' || taxIds from salesDetails where saleId=@p0 order by stockId", invoice));
            // stk1 held 2 packs before the sale, as the closed-window test shows. stk5 falls from
            // 12 to 10 bottles, which is the figure the refund test returns to.
            Assert.Equal(new[] { "stk1|1|2", "stk5|10|0" }, Query("select stockId || '|' || itemStock || '|' || rtlStock from stockDetails where stockId in ('stk1','stk5') order by stockId"));
            // The money received is recorded as a Credit of type Sale on this invoice.
            Assert.Equal(new[] { "200|Card|REF7|SBI|Credit|Sale" }, Query("select payAmount || '|' || payMode || '|' || payRef || '|' || bankName || '|' || transType || '|' || payType from paymentDetails where inviceNo=@p0", invoice));

            // PdfText removes all white space, so every expected part is written without spaces.
            string text = PdfText(invoicePdf);
            // The due amount is 267.12 - 200 = 67.12.
            foreach (string part in new[] { "TAXINVOICE", "CITYPHARMACY", invoice, "RAVI", "PARACETAMOL500TAB", "B101", "1STRIP&3TAB", "COUGHSYRUP100ML", "NETAmount:267.12", "REF7", "SBI", "DueAmount:67.12" })
                Assert.Contains(part, text);
            // The A4 layout carries a web address; the roll-paper layouts checked further down do
            // not.
            Assert.Contains("www.", text);

            // After a save the grid is emptied and the invoice number moves from /1 to /2.
            Assert.Empty(sale.dgvSales.Rows);
            Assert.EndsWith("/2", sale.txtbInvoice.Text);
        }

        [Fact]
        public void AddCustomerAndPaymentWindowsAreDisposedOnceClosed()
        {
            List<Form> shown = new List<Form>();
            List<string> messages = new List<string>();
            // The link handler opens the add-customer window modally. Dialogs passes that window
            // to this callback, which presses Add with the name empty and then closes the window.
            Dialogs.Run(() => Call(sale, "lnklblAdd_LinkClicked", null, null), form =>
            {
                shown.Add(form);
                // A nested Run collects the validation message that Add shows while the dialog is
                // still open.
                messages.AddRange(Dialogs.Run(() => ((FormAddCustomer)form).btnAdd.PerformClick()));
                form.Close();
            });
            sale.txtbName.Text = "RAVI";
            addLines();
            save(form =>
            {
                shown.Add(form);
                // Pays with the paid amount empty first, to raise the message, then pays 1.
                messages.AddRange(Dialogs.Run(() => ((FormPayment)form).btnPay.PerformClick()));
                Pay("1")(form);
            });
            Assert.Equal(new[] { "Please enter the customer name.", "Please enter the paid amount." }, messages);
            Assert.Equal(new[] { "FormAddCustomer", "FormPayment" }, shown.Select(form => form.GetType().Name));
            // Dialogs leaves ownership alone and the test never disposes these forms, so
            // IsDisposed shows that the program itself disposes each window after it closes.
            Assert.All(shown, form => Assert.True(form.IsDisposed));
        }

        [Fact]
        public void SaveRefusesAnEmptyInvoiceNameOrGridAndAGstinWithoutType()
        {
            // Save is disabled while the grid is empty; its handler still makes each check.
            Func<List<string>> saveEmpty = () => Dialogs.Run(() => Call(sale, "btnSave_Click", null, EventArgs.Empty));
            // Each call returns exactly one message. The handler therefore stops at its first
            // failed check, in the order invoice, name, products.
            sale.txtbInvoice.Text = "";
            Assert.Equal(new[] { "Please enter the invoice no." }, saveEmpty());
            sale.txtbInvoice.Text = "INV1";
            Assert.Equal(new[] { "Please enter the customer name." }, saveEmpty());
            sale.txtbName.Text = "RAVI";
            Assert.Equal(new[] { "Please add some product." }, saveEmpty());
            addLines();
            // A GSTIN typed with no GST type chosen is refused even though the grid now has lines.
            sale.txtGst.Text = "29ABCDE1234F1Z5";
            // With lines present, Save is enabled and can be clicked normally; no dialog is
            // expected.
            Assert.Equal(new[] { "Please select the GST type." }, save(null));
            // No refusal writes a customer or a sale.
            Assert.Empty(Query("select * from customerDetails"));
            Assert.Empty(Query("select * from salesInfo"));
        }

        [Fact]
        public void ClosingThePaymentWindowWritesNoSaleAndSavingAgainKeepsOneNewCustomer()
        {
            sale.txtbName.Text = "RAVI";
            addLines();
            // Closing the payment window without paying writes nothing. Stock is untouched and the
            // two lines stay in the grid for another try.
            save(form => form.Close());
            Assert.Empty(Query("select * from salesInfo"));
            Assert.Empty(Query("select * from salesDetails"));
            Assert.Empty(Query("select * from paymentDetails"));
            Assert.Equal(new[] { "2" }, Query("select itemStock from stockDetails where stockId='stk1'"));
            Assert.Equal(2, sale.dgvSales.Rows.Count);

            // The second attempt pays in full. Only one customer row exists afterwards, so the
            // cancelled attempt left no customer behind.
            save(Pay("267.12"));
            Assert.Equal(new[] { "cust1" }, Query("select custId from customerDetails"));
            Assert.Equal(new[] { "cust1" }, Query("select custId from salesInfo"));
        }

        [Fact]
        public void WithNoPrinterChosenTheSaleStaysSavedAndNothingPrints()
        {
            // With no printer set, the payment still completes. The program then shows a message
            // and opens the general settings window, which this test closes unchanged.
            globalVar.printerName = "";
            sale.txtbName.Text = "RAVI";
            addLines();
            List<string> opened = new List<string>();
            List<string> messages = save(form =>
            {
                opened.Add(form.GetType().Name);
                if (form is FormPayment) Pay("267.12")(form);
                else form.Close();
            });
            Assert.Equal(new[] { "FormPayment", "FormGeneralSetting" }, opened);
            Assert.Equal(new[] { "Please select your printer and paper." }, messages);
            Assert.Single(Query("select * from salesInfo"));
            // The sale is saved but no report file is written.
            Assert.False(File.Exists(invoicePdf));
        }

        [Fact]
        public void EachPaperGetsItsInvoiceLayout()
        {
            // Each pass saves a new one-line sale, since the form resets after a save. The invoice
            // is read before saving and the PDF is overwritten.
            foreach (string paper in new[] { "Roll Paper 80 x 297 mm", "POS Roll Paper" })
            {
                globalVar.paperName = paper;
                sale.txtbName.Text = "RAVI";
                ChooseProduct("COUGH SYRUP 100ML");
                ChooseTax(0, "CGST");
                // One bottle at 90.00 plus 6% CGST (5.40) gives a net amount of 95.40.
                AddLine("1");
                string invoice = sale.txtbInvoice.Text;
                save(Pay("10"));
                string text = PdfText(invoicePdf);
                Assert.Contains("InvoiceNo:" + invoice, text);
                Assert.Contains("COUGHSYRUP100ML1BOTTLE90.00", text);
                Assert.Contains("NETAmount:95.40", text);
                // Neither roll layout prints the web address that A4 does.
                Assert.DoesNotContain("www.", text);
            }
        }

        [Fact]
        public void CorrectionWithAHigherTotalAsksForTheDifference()
        {
            string invoice = saveNewSale();
            // Switches the form to update mode. Typing the invoice number and pressing Return then
            // loads that sale back into the form.
            Call(sale, "lnklblUpdateInvoice_LinkClicked", null, null);
            sale.txtbInvoice.Text = invoice;
            Call(sale, "txtbInvoice_KeyDown", null, new KeyEventArgs(Keys.Return));
            Assert.Equal(new[] { "RAVI", "9000000001", "DR MEHTA", "238.50", "28.62", "267.12" }, new[] { sale.txtbName.Text, sale.txtbContact.Text, sale.txtDrnm.Text, sale.lblTotal.Text, sale.lblTax.Text, sale.lblGdTotal.Text });
            // Cell 1 holds the product name, and the lines come back in the order they were added.
            Assert.Equal(new[] { "PARACETAMOL 500 TAB", "COUGH SYRUP 100ML" }, sale.dgvSales.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[1].Value.ToString()));

            ChooseProduct("FEVERCARE 500 TAB");
            ChooseTax(0, "CGST");
            AddLine("1");
            // 267.12 + 38.00 + 6% tax (2.28) = 307.40; 200 was paid.
            string payable = null;
            // Message boxes are answered No, declining the reprint. The payable amount shown is
            // captured before paying 50.
            List<string> messages = save(form => { payable = ((FormPayment)form).txtbPayable.Text; Pay("50")(form); }, text => DialogResult.No);
            // 307.40 - 200 already paid = 107.4, shown without its trailing zero.
            Assert.Equal("107.4", payable);
            Assert.Equal(new[] { "Invoice updated successfully.\nDo you want to print reciept?" }, messages);
            // The original 200 payment is kept and the 50 is added as a second Credit row.
            Assert.Equal(new[] { "200|Credit", "50|Credit" }, Query("select payAmount || '|' || transType from paymentDetails where inviceNo=@p0 order by paymentId", invoice));
            // paidAmnt adds up the payments: 200 + 50 = 250.
            Assert.Equal(new[] { "307.40|250" }, Query("select grandTotal || '|' || paidAmnt from salesInfo where saleId=@p0", invoice));
            Assert.Equal(new[] { "stk1", "stk4", "stk5" }, Query("select stockId from salesDetails where saleId=@p0 order by stockId", invoice));
            // The update reuses cust1 rather than adding a customer.
            Assert.Equal(new[] { "cust1|cust1" }, Query("select customerDetails.custId || '|' || salesInfo.custId from customerDetails, salesInfo where saleId=@p0", invoice));
            Assert.Equal(new[] { "5|3" }, Query("select itemStock || '|' || rtlStock from stockDetails where stockId='stk4'"));
        }

        [Fact]
        public void CorrectionWithALowerTotalRecordsTheRefundAndGivesDeletedStockBack()
        {
            sale.txtbName.Text = "RAVI";
            addLines();
            string invoice = sale.txtbInvoice.Text;
            save(Pay("267.12"));
            Call(sale, "lnklblUpdateInvoice_LinkClicked", null, null);
            sale.txtbInvoice.Text = invoice;
            Call(sale, "txtbInvoice_KeyDown", null, new KeyEventArgs(Keys.Return));
            // Row 1 is the cough syrup line. The Delete key handler asks for confirmation, which
            // Dialogs answers Yes.
            sale.dgvSales.CurrentCell = sale.dgvSales.Rows[1].Cells[1];
            Dialogs.Run(() => Call(sale, "dgvSales_KeyDown", null, new KeyEventArgs(Keys.Delete)));
            // Only stk1 remains: 58.50 plus 12% is 65.52.
            Assert.Equal("65.52", sale.lblGdTotal.Text);

            string refund = null;
            // For a lower total the paid box is read-only and already holds the refund, so
            // Pay(null) leaves it as it is.
            save(form => { refund = ((FormPayment)form).txtbPaid.Text; Pay(null)(form); }, text => DialogResult.No);
            // 267.12 paid - 65.52 new total = 201.6 to give back.
            Assert.Equal("201.6", refund);
            // The refund is stored as a Debit after the original Credit.
            Assert.Equal(new[] { "267.12|Credit", "201.6|Debit" }, Query("select payAmount || '|' || transType from paymentDetails where inviceNo=@p0 order by paymentId", invoice));
            Assert.Equal(new[] { "65.52|65.52" }, Query("select grandTotal || '|' || paidAmnt from salesInfo where saleId=@p0", invoice));
            Assert.Equal(new[] { "stk1" }, Query("select stockId from salesDetails where saleId=@p0", invoice));
            // The deleted two bottles go back into stock: 10 + 2 = 12.
            Assert.Equal(new[] { "12|0" }, Query("select itemStock || '|' || rtlStock from stockDetails where stockId='stk5'"));
        }

        [Fact]
        public void InvoiceNumbersCountOnlyThisFinancialYearAndCustomerIdsFollowTheLastRow()
        {
            // The financial year begins on 1 April. In January to March it is the April of the
            // previous calendar year, otherwise the April of this year.
            DateTime start = new DateTime(DateTime.Now.Month >= 4 ? DateTime.Now.Year : DateTime.Now.Year - 1, 4, 1);
            // Only 'a' falls inside the current financial year. 'b' is one day before it and 'c'
            // is one year after it.
            Execute("insert into salesInfo (saleId, saleDate) values ('a', @p0), ('b', @p1), ('c', @p2)", start.ToString("dd'/'MM'/'yyyy"), start.AddDays(-1).ToString("dd'/'MM'/'yyyy"), start.AddYears(1).ToString("dd'/'MM'/'yyyy"));
            sale.InvoiceGenerate();
            // The year part is the two-digit start and end years joined by a dash. With one sale
            // this year, the next number is /2.
            Assert.Equal(start.ToString("yy") + "-" + start.AddYears(1).ToString("yy") + "/2", sale.txtbInvoice.Text);

            Execute("insert into customerDetails (custId, custName) values ('cust1', 'A'), ('cust2', 'B')");
            Execute("delete from customerDetails where custId='cust1'");
            sale.txtbName.Text = "RAVI";
            addLines();
            save(Pay("1"));
            // The new id follows the last row's id (cust2 to cust3), not the row count, which is
            // one.
            Assert.Equal(new[] { "cust2", "cust3" }, Query("select custId from customerDetails order by rowId"));
        }
    }
}
