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
        public void SplitOverBatchesAddsOneLinePerBatchAndNotAgainForTheNextProduct()
        {
            ChooseProduct("PARACETAMOL 500 TAB");
            ChooseTax(0, "CGST");
            sale.txtbProdQuan.Text = "5";
            Assert.True(sale.btnMoreStock.Enabled);
            FormMoreStock shown = null;
            Dialogs.Run(() => sale.btnMoreStock.PerformClick(), form => { shown = (FormMoreStock)form; form.Close(); });
            Assert.Equal(2, shown.dgvMoreStock.Rows.Count);
            AddLine("5");
            // B101 is sold out (2 strips and 5 tablets), B102 gives 25 tablets and keeps 7 strips and 5.
            Assert.Equal(new[] { "B101", "B102" }, sale.dgvSales.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["batchNo"].Value.ToString()));
            Assert.Equal(new[] { "0", "0" }, Line(0).Skip(12).Take(2));
            Assert.Equal(new[] { "7", "5" }, Line(1).Skip(12).Take(2));
            Assert.Equal("232.50", sale.lblTotal.Text);

            ChooseProduct("COUGH SYRUP 100ML");
            ChooseTax(0, "SGST");
            AddLine("1");
            Assert.Equal(3, sale.dgvSales.Rows.Count);
            Assert.Equal("S301", sale.dgvSales.Rows[2].Cells["batchNo"].Value);
            Assert.Equal("322.50", sale.lblTotal.Text);
        }
    }
}
