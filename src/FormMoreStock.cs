/*
 * Modal window that shows a batch split, which the sale form writes into the internal
 * dgvMoreStock; this form computes nothing itself. The grid is read-only, including its check-box
 * column, and the hidden colStockId carries each row's stock id.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace ElroTix
{
    /// <summary>
    /// Shows how a sale quantity is split over the batches of a product, nearest expiry first. The
    /// sale form fills dgvMoreStock and adds one sale line for each of its rows.
    /// </summary>
    public class FormMoreStock : Form
    {
        internal DataGridView dgvMoreStock;
        private DataGridViewCheckBoxColumn colCheck;
        private DataGridViewTextBoxColumn colBatch;
        private DataGridViewTextBoxColumn colExpiry;
        private DataGridViewTextBoxColumn colMrp;
        private DataGridViewTextBoxColumn colRate;
        private DataGridViewTextBoxColumn colQuantity;
        private DataGridViewTextBoxColumn colAmount;
        private DataGridViewTextBoxColumn colPacksLeft;
        private DataGridViewTextBoxColumn colLooseLeft;
        private DataGridViewTextBoxColumn colStockId;
        internal Button btnOk;

        public FormMoreStock()
        {
            InitializeComponent();
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            // OK only closes the window; any use of the rows is left to the code that showed it.
            Close();
        }

        private void InitializeComponent()
        {
            dgvMoreStock = new DataGridView();
            colCheck = new DataGridViewCheckBoxColumn();
            colBatch = new DataGridViewTextBoxColumn();
            colExpiry = new DataGridViewTextBoxColumn();
            colMrp = new DataGridViewTextBoxColumn();
            colRate = new DataGridViewTextBoxColumn();
            colQuantity = new DataGridViewTextBoxColumn();
            colAmount = new DataGridViewTextBoxColumn();
            colPacksLeft = new DataGridViewTextBoxColumn();
            colLooseLeft = new DataGridViewTextBoxColumn();
            colStockId = new DataGridViewTextBoxColumn();
            btnOk = new Button();
            ((System.ComponentModel.ISupportInitialize)dgvMoreStock).BeginInit();
            SuspendLayout();
            // dgvMoreStock
            dgvMoreStock.AllowUserToAddRows = false;
            dgvMoreStock.AllowUserToDeleteRows = false;
            dgvMoreStock.BackgroundColor = Color.Gainsboro;
            dgvMoreStock.Columns.AddRange(new DataGridViewColumn[] { colCheck, colBatch, colExpiry, colMrp, colRate, colQuantity, colAmount, colPacksLeft, colLooseLeft, colStockId });
            dgvMoreStock.Location = new Point(8, 8);
            dgvMoreStock.Name = "dgvMoreStock";
            dgvMoreStock.ReadOnly = true;
            dgvMoreStock.RowHeadersVisible = false;
            dgvMoreStock.Size = new Size(700, 200);
            dgvMoreStock.TabIndex = 0;
            colCheck.HeaderText = "";
            colCheck.Width = 30;
            colBatch.HeaderText = "Batch";
            colExpiry.HeaderText = "Expiry";
            colMrp.HeaderText = "MRP";
            colMrp.Width = 60;
            colRate.HeaderText = "Rate";
            colRate.Width = 60;
            colQuantity.HeaderText = "Quantity";
            colQuantity.Width = 120;
            colAmount.HeaderText = "Amount";
            colAmount.Width = 70;
            colPacksLeft.HeaderText = "Packs Left";
            colPacksLeft.Width = 70;
            colLooseLeft.HeaderText = "Loose Left";
            colLooseLeft.Width = 70;
            colStockId.HeaderText = "Stock Id";
            colStockId.Visible = false;
            // btnOk
            btnOk.BackColor = Color.FromArgb(45, 58, 66);
            btnOk.FlatStyle = FlatStyle.Flat;
            btnOk.ForeColor = Color.White;
            btnOk.Location = new Point(618, 214);
            btnOk.Name = "btnOk";
            btnOk.Size = new Size(90, 30);
            btnOk.TabIndex = 1;
            btnOk.Text = "OK";
            btnOk.UseVisualStyleBackColor = false;
            btnOk.Click += new EventHandler(btnOk_Click);
            // FormMoreStock
            AutoScaleDimensions = new SizeF(7F, 17F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(716, 252);
            Controls.Add(dgvMoreStock);
            Controls.Add(btnOk);
            Font = new Font("Segoe UI", 9.75F);
            FormBorderStyle = FormBorderStyle.FixedSingle;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "FormMoreStock";
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterScreen;
            Text = "More Stock";
            ((System.ComponentModel.ISupportInitialize)dgvMoreStock).EndInit();
            ResumeLayout(false);
        }
    }
}
