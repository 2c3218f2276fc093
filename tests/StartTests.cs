/*
 * Checks that opening a new database creates exactly the nine expected tables, with one row each
 * in productSetting and generalSettings. It then clicks every item in the main window's menu,
 * closing each form that opens, and checks the forms opened in order.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using ElroTix;
using Xunit;

namespace Tests
{
    public class StartTests : DatabaseTest
    {
        [Fact]
        public void StartCreatesEveryTableAndMainWindowOpensEachForm()
        {
            string[] tables = { "mediList", "stockDetails", "customerDetails", "salesInfo", "salesDetails", "paymentDetails", "taxSetting", "productSetting", "generalSettings" };
            Assert.Equal(tables.OrderBy(t => t), Query("select name from sqlite_master where type='table' order by name"));
            Assert.Equal(new[] { "1" }, Query("select count(*) from productSetting"));
            Assert.Equal(new[] { "1" }, Query("select count(*) from generalSettings"));

            List<string> opened = new List<string>();
            using (FormMain main = new FormMain())
            {
                main.Show();
                foreach (ToolStripMenuItem menu in main.MainMenuStrip.Items)
                {
                    // A top-level menu with no drop-down items is clicked itself; otherwise each
                    // of its items is clicked.
                    IEnumerable<ToolStripMenuItem> items = menu.DropDownItems.Count == 0 ? new[] { menu } : menu.DropDownItems.Cast<ToolStripMenuItem>();
                    foreach (ToolStripMenuItem item in items)
                        Dialogs.Run(() => item.PerformClick(), form => { opened.Add(form.GetType().Name); form.Close(); });
                }
            }
            Assert.Equal(new[] { "FormSale", "FormSalesLedger", "FormGeneralLedger", "FormCollectionReport", "FormGstr1", "FormGstr2", "FormGstr3B", "FormDatabseSetting", "FormGeneralSetting" }, opened);
        }
    }
}
