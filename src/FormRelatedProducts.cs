/*
 * A picker dialog for substitute products. Nothing here fills the grid; rows arrive through the
 * internal dgvRelatedProducts field. A double-click or Enter both go through chooseProduct, which
 * sets productName and closes the window. Callers read productName afterwards.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace ElroTix
{
    /// <summary>
    /// Lists substitutes of the same composition. productName stays "" until a row is chosen with
    /// a double-click or Enter; then it holds that row's product and the window closes.
    /// </summary>
    public class FormRelatedProducts : Form
    {
        internal DataGridView dgvRelatedProducts;
        private DataGridViewTextBoxColumn colSerial;
        private DataGridViewTextBoxColumn colProduct;
        private DataGridViewTextBoxColumn colStock;
        /// <summary>
        /// Stays "" if the window closes without a choice.
        /// </summary>
        public string productName = "";

        public FormRelatedProducts()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Reads cell 1, the Product column. When no row is current, nothing changes and the window
        /// stays open.
        /// </summary>
        private void chooseProduct()
        {
            if (dgvRelatedProducts.CurrentRow != null)
            {
                productName = dgvRelatedProducts.CurrentRow.Cells[1].Value.ToString();
                Close();
            }
        }

        private void dgvRelatedProducts_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // A RowIndex of -1 is a header double-click, which is ignored.
            if (e.RowIndex >= 0)
            {
                chooseProduct();
            }
        }

        private void dgvRelatedProducts_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                chooseProduct();
                // Stops the grid from also handling Enter and moving the selection down.
                e.SuppressKeyPress = true;
            }
        }

        private void InitializeComponent()
        {
            dgvRelatedProducts = new DataGridView();
            colSerial = new DataGridViewTextBoxColumn();
            colProduct = new DataGridViewTextBoxColumn();
            colStock = new DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)dgvRelatedProducts).BeginInit();
            SuspendLayout();
            // dgvRelatedProducts
            dgvRelatedProducts.AllowUserToAddRows = false;
            dgvRelatedProducts.AllowUserToDeleteRows = false;
            dgvRelatedProducts.BackgroundColor = Color.Gainsboro;
            dgvRelatedProducts.Columns.AddRange(new DataGridViewColumn[] { colSerial, colProduct, colStock });
            dgvRelatedProducts.Location = new Point(8, 8);
            dgvRelatedProducts.MultiSelect = false;
            dgvRelatedProducts.Name = "dgvRelatedProducts";
            dgvRelatedProducts.ReadOnly = true;
            dgvRelatedProducts.RowHeadersVisible = false;
            dgvRelatedProducts.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dgvRelatedProducts.Size = new Size(480, 200);
            dgvRelatedProducts.TabIndex = 0;
            dgvRelatedProducts.CellDoubleClick += new DataGridViewCellEventHandler(dgvRelatedProducts_CellDoubleClick);
            dgvRelatedProducts.KeyDown += new KeyEventHandler(dgvRelatedProducts_KeyDown);
            colSerial.HeaderText = "Sl No.";
            colSerial.Width = 50;
            colProduct.HeaderText = "Product";
            colProduct.Width = 250;
            colStock.HeaderText = "Stock";
            colStock.Width = 170;
            // FormRelatedProducts
            AutoScaleDimensions = new SizeF(7F, 17F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(496, 216);
            Controls.Add(dgvRelatedProducts);
            Font = new Font("Segoe UI", 9.75F);
            FormBorderStyle = FormBorderStyle.FixedSingle;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "FormRelatedProducts";
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterScreen;
            Text = "Related Products";
            ((System.ComponentModel.ISupportInitialize)dgvRelatedProducts).EndInit();
            ResumeLayout(false);
        }
    }
}
