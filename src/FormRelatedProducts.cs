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
        internal DataGridView dgvMoreStock;
        private DataGridViewTextBoxColumn colSerial;
        private DataGridViewTextBoxColumn colProduct;
        private DataGridViewTextBoxColumn colStock;
        public string productName = "";

        public FormRelatedProducts()
        {
            InitializeComponent();
        }

        private void chooseProduct()
        {
            if (dgvMoreStock.CurrentRow != null)
            {
                productName = dgvMoreStock.CurrentRow.Cells[1].Value.ToString();
                Close();
            }
        }

        private void dgvMoreStock_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex >= 0)
            {
                chooseProduct();
            }
        }

        private void dgvMoreStock_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                chooseProduct();
                e.SuppressKeyPress = true;
            }
        }

        private void InitializeComponent()
        {
            dgvMoreStock = new DataGridView();
            colSerial = new DataGridViewTextBoxColumn();
            colProduct = new DataGridViewTextBoxColumn();
            colStock = new DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)dgvMoreStock).BeginInit();
            SuspendLayout();
            // dgvMoreStock
            dgvMoreStock.AllowUserToAddRows = false;
            dgvMoreStock.AllowUserToDeleteRows = false;
            dgvMoreStock.BackgroundColor = Color.Gainsboro;
            dgvMoreStock.Columns.AddRange(new DataGridViewColumn[] { colSerial, colProduct, colStock });
            dgvMoreStock.Location = new Point(8, 8);
            dgvMoreStock.MultiSelect = false;
            dgvMoreStock.Name = "dgvMoreStock";
            dgvMoreStock.ReadOnly = true;
            dgvMoreStock.RowHeadersVisible = false;
            dgvMoreStock.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dgvMoreStock.Size = new Size(480, 200);
            dgvMoreStock.TabIndex = 0;
            dgvMoreStock.CellDoubleClick += new DataGridViewCellEventHandler(dgvMoreStock_CellDoubleClick);
            dgvMoreStock.KeyDown += new KeyEventHandler(dgvMoreStock_KeyDown);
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
            Controls.Add(dgvMoreStock);
            Font = new Font("Segoe UI", 9.75F);
            FormBorderStyle = FormBorderStyle.FixedSingle;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "FormRelatedProducts";
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterScreen;
            Text = "Related Products";
            ((System.ComponentModel.ISupportInitialize)dgvMoreStock).EndInit();
            ResumeLayout(false);
        }
    }
}
