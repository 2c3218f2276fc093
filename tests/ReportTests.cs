/*
 * Builds four sales around a new year, with their lines and payments, and checks the PDFs that the
 * sales ledger, general ledger and collection report forms write for a date range. Each test
 * drives a form through its date pickers and buttons, then reads back the text of the file it
 * wrote in reportFolder; the expected strings carry no whitespace. The sample stock is loaded
 * first, so the stock ids of the sale lines come out as product names. A last test drives the
 * Enter key on the GSTR-3B grid.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using ElroTix;
using Xunit;

namespace Tests
{
    public class ReportTests : DatabaseTest
    {
        public ReportTests()
        {
            // The sale lines below point at stk ids of the sample stock; the ledgers print stk1 as
            // PARACETAMOL 500 TAB and stk4 as FEVERCARE 500 TAB.
            SampleStock.load();
            Execute("insert into customerDetails (custId, custName) values ('cust1', 'ASHA'), ('cust2', 'RAVI')");
            // Four sales on the days around a new year; the range 31/12/2025 to 01/01/2026 takes the middle two.
            string[][] sales =
            {
                new[] { "S0", "cust1", "30/12/2025", "50.00", "50", "Cash", "stk5" },
                new[] { "S1", "cust1", "31/12/2025", "100.00", "100", "Cash", "stk1" },
                new[] { "S2", "cust2", "01/01/2026", "200.00", "150", "Card", "stk4" },
                new[] { "S3", "cust2", "02/01/2026", "300.00", "300", "Cash", "stk2" },
            };
            foreach (string[] s in sales)
            {
                // Each sale bills s[3], pays s[4] and gets one credit payment of the paid amount
                // on its own day, so in range S1 and S2 bill 300 and pay 250, which leaves the
                // closing balance of 50 that both ledgers show.
                Execute("insert into salesInfo (saleId, custId, saleDate, grandTotal, paidAmnt) values (@p0, @p1, @p2, @p3, @p4)", s[0], s[1], s[2], s[3], s[4]);
                Execute("insert into salesDetails (saleId, stockId) values (@p0, @p1)", s[0], s[6]);
                Execute("insert into paymentDetails (inviceNo, payAmount, payDate, payType, payMode, transType) values (@p0, @p1, @p2, 'Sale', @p3, 'Credit')", s[0], s[4], s[2], s[5]);
            }
            // A debit of 20 against S2 on a day in range; the collection report still totals 250,
            // so it counts credit rows only.
            Execute("insert into paymentDetails (inviceNo, payAmount, payDate, payType, payMode, transType) values ('S2', '20', '01/01/2026', 'Sale', 'Cash', 'Debit')");
        }

        /// <summary>Opens a report window, generates it for the range and returns the PDF's text.</summary>
        static string generate(Form report, string file, DateTime from, DateTime to)
        {
            report.Show();
            Get<DateTimePicker>(report, "dtpFrom").Value = from;
            Get<DateTimePicker>(report, "dtpTo").Value = to;
            Get<Button>(report, "btnGenerate").PerformClick();
            return PdfText(Path.Combine(reportFolder, file));
        }

        /// <summary>
        /// Both ends of the range count: S1 on the first day and S2 on the last are listed, while
        /// S0 a day before and S3 a day after are not.
        /// </summary>
        static readonly DateTime from = new DateTime(2025, 12, 31), to = new DateTime(2026, 1, 1);

        [Fact]
        public void SalesLedgerListsTheSalesOfTheRangeWithTotalsAndClosingBalance()
        {
            using (FormSalesLedger report = new FormSalesLedger())
            {
                string text = generate(report, "salesLedger.pdf", from, to);
                Assert.StartsWith("SalesLedgerFrom:31/12/2025To:01/01/2026", text);
                Assert.Contains("1S1PARACETAMOL500TABCash100.00100", text);
                Assert.Contains("2S2FEVERCARE500TABCard200.00150", text);
                Assert.DoesNotContain("S0", text);
                Assert.DoesNotContain("S3", text);
                Assert.Contains("CurrentBalance:300250ClosingBalance:50", text);
                Assert.Contains("www.", text);
            }
        }

        [Fact]
        public void GeneralLedgerListsASaleAndAPaymentRowForEachSale()
        {
            using (FormGeneralLedger report = new FormGeneralLedger())
            {
                string text = generate(report, "generalLedger.pdf", from, to);
                Assert.StartsWith("GeneralLedgerFrom:31/12/2025To:01/01/2026", text);
                // Each sale gives two numbered rows, its sale under the customer's name as debit
                // and its payment to Cash Account as credit, so S1 takes rows 1 and 2 and S2 rows
                // 3 and 4.
                Assert.Contains("131/12/2025ASHAS1Sale100.000.00231/12/2025CashAccountS1Payment0.00100", text);
                Assert.Contains("301/01/2026RAVIS2Sale200.000.00401/01/2026CashAccountS2Payment0.00150", text);
                Assert.Contains("CurrentBalance:300250ClosingBalance:50", text);
                Assert.DoesNotContain("S3", text);
            }
        }

        [Fact]
        public void CollectionReportCountsTheCreditPaymentsOfEachDay()
        {
            using (FormCollectionReport report = new FormCollectionReport())
            {
                string text = generate(report, "paymentCollection.pdf", from, to);
                Assert.StartsWith("PaymentCollectionFrom:31/12/2025To:01/01/2026", text);
                // One row per day holds serial, date, count of credit payments and their sum:
                // 31/12/2025 has 1 payment of 100 and 01/01/2026 has 1 of 150, with the debit of
                // 20 left out.
                Assert.Contains("131/12/20251100201/01/20261150", text);
                Assert.Contains("TotalCpollection:250", text);
            }
        }

        [Fact]
        public void AReportLongerThanAPageGoesOnToMorePagesWithItsTotals()
        {
            // 90 sales, one a day from 01/09/2025 to 29/11/2025, each 10.00 billed and 5 paid.
            string days = "with recursive d(n) as (select 1 union all select n + 1 from d where n < 90) ";
            // Day n is 01/09/2025 plus n − 1 days as dd/mm/yyyy, so n = 90 gives 29/11/2025, after
            // the 30 days of September and 31 of October.
            string date = "strftime('%d/%m/%Y', '2025-09-01', '+' || (n - 1) || ' days')";
            Execute(days + "insert into salesInfo (saleId, custId, saleDate, grandTotal, paidAmnt) select 'L' || n, 'cust1', " + date + ", '10.00', '5' from d");
            Execute(days + "insert into paymentDetails (inviceNo, payAmount, payDate, payType, payMode, transType) select 'L' || n, '5', " + date + ", 'Sale', 'Cash', 'Credit' from d");
            DateTime first = new DateTime(2025, 9, 1), last = new DateTime(2025, 11, 29);
            Func<Form, string, string> pages = (report, file) =>
            {
                using (report)
                {
                    string text = generate(report, file, first, last);
                    // More than one page shows the rows broke onto further pages, and the totals
                    // must still follow the last row.
                    Assert.True(new iTextSharp.text.pdf.PdfReader(Path.Combine(reportFolder, file)).NumberOfPages > 1, file + " has one page");
                    return text;
                }
            };
            string sales = pages(new FormSalesLedger(), "salesLedger.pdf");
            // 90 sales of 10.00 with 5 paid each give 900 billed, 450 paid and a closing balance
            // of 450, written straight after row 90.
            Assert.Contains("90L90Cash10.005CurrentBalance:900450ClosingBalance:450", sales);
            string general = pages(new FormGeneralLedger(), "generalLedger.pdf");
            // Two rows per sale make 180 rows, the last being the payment of L90 on 29/11/2025.
            Assert.Contains("18029/11/2025CashAccountL90Payment0.005CurrentBalance:900450ClosingBalance:450", general);
            string collection = pages(new FormCollectionReport(), "paymentCollection.pdf");
            Assert.Contains("TotalCpollection:450", collection);
        }

        [Fact]
        public void ARangeWithoutSalesGivesTheHeadingAloneAndResetGoesBackToToday()
        {
            using (FormSalesLedger report = new FormSalesLedger())
            {
                string text = generate(report, "salesLedger.pdf", new DateTime(2026, 2, 1), new DateTime(2026, 2, 28));
                Assert.StartsWith("SalesLedgerFrom:01/02/2026To:28/02/2026", text);
                // With no sales the column heading runs straight into the footer and no balance
                // line is written.
                Assert.Contains("SlNo.InvoiceNoProductNamePaymentModeDebitCreditwww.", text);
                Assert.DoesNotContain("Balance", text);
                Get<Button>(report, "btnReset").PerformClick();
                // Reset puts both pickers back to today's date with no time part.
                Assert.Equal(DateTime.Now.Date, Get<DateTimePicker>(report, "dtpFrom").Value);
                Assert.Equal(DateTime.Now.Date, Get<DateTimePicker>(report, "dtpTo").Value);
            }
        }

        [Fact]
        public void Gstr3bEnterOnAHeadingShowsAndHidesItsRows()
        {
            using (FormGstr3B gstr = new FormGstr3B())
            {
                gstr.Show();
                DataGridView grid = gstr.dgvGstr3B;
                Func<int[]> visible = () => grid.Rows.Cast<DataGridViewRow>().Where(r => r.Visible).Select(r => r.Index).ToArray();
                // At first only the heading rows 0, 6, 10, 24 and 27 are visible.
                Assert.Equal(new[] { 0, 6, 10, 24, 27 }, visible());
                grid.CurrentCell = grid.Rows[10].Cells[0];
                KeyEventArgs enter = new KeyEventArgs(Keys.Enter);
                Call(gstr, "dgvGstr3B_KeyDown", null, enter);
                // Enter on heading 10 shows rows 11 to 23, up to the next heading, and marks the
                // key press as handled.
                Assert.Equal(new[] { 0, 6 }.Concat(Enumerable.Range(10, 14)).Concat(new[] { 24, 27 }), visible());
                Assert.True(enter.SuppressKeyPress);
                // A second Enter on the same heading hides those rows again.
                Call(gstr, "dgvGstr3B_KeyDown", null, new KeyEventArgs(Keys.Enter));
                Assert.Equal(new[] { 0, 6, 10, 24, 27 }, visible());
            }
        }
    }
}
