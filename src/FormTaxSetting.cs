/*
 * A small dialog lets the user define named tax percentages, store each one in the SQLite
 * taxSetting table and show it in a read-only grid. Add checks that the name is non-empty and not
 * already in the grid's second column. It then inserts the row and appends a grid row whose serial
 * number is the current row count plus one. Right-clicking a row selects it and opens a menu whose
 * Delete item removes that tax by name, first from the table and then from the grid. The percent
 * box accepts only digits, control keys and a single dot.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.SQLite;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace ElroTix
{
    public class FormTaxSetting : Form
    {
        internal Label label6;
        internal TextBox txtbName;
        internal Label label1;
        internal TextBox txtbPercent;
        internal Button btnReset;
        internal Button btnAddTax;
        internal DataGridView dgvTax;
        private Label label2;
        private DataGridViewTextBoxColumn Column1;
        private DataGridViewTextBoxColumn brrName;
        private DataGridViewTextBoxColumn Column2;
        private ContextMenuStrip contextMenuStrip1;
        private ToolStripMenuItem updateToolStripMenuItem;
        private ToolStripMenuItem deleteToolStripMenuItem;
        private IContainer components = null;

        public FormTaxSetting()
        {
            InitializeComponent();
        }

        private void FormTaxSetting_Load(object sender, EventArgs e)
        {
            txtbPercent.Text = "0.00";
            dgvTax.ClearSelection();
        }

        private void txtbPercent_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Control characters such as Backspace stay allowed so the box can still be edited;
            // everything else except digits and the dot is swallowed.
            if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar) && e.KeyChar != '.')
                e.Handled = true;

            // A second dot is rejected, so with "12.5" in the box another '.' keypress is dropped.
            if (e.KeyChar == '.' && (sender as TextBox).Text.IndexOf('.') > -1)
                e.Handled = true;
        }

        private void txtbPercent_Leave(object sender, EventArgs e)
        {
            // Leaving the box empty would insert an empty percent, so it falls back to "0.00".
            if (txtbPercent.Text == "") txtbPercent.Text = (0d).ToString("0.00");
        }

        private void btnAddTax_Click(object sender, EventArgs e)
        {
            if (txtbName.Text == "")
            {
                MessageBox.Show("Please enter a tax name.", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                txtbName.Select();
            }
            else
            {
                // The duplicate check looks only at the grid's name column, not the table. Because
                // txtbName forces upper case, "gst" and "GST" both arrive as "GST" and match.
                DataGridViewRow[] r = dgvTax.Rows.OfType<DataGridViewRow>().Where(x => (string)x.Cells[1].Value == txtbName.Text).ToArray();

                if (r.Count() > 0)
                {
                    MessageBox.Show("Tax name already exist.", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    txtbName.SelectAll();
                }
                else
                {
                    // The shared connection is opened only when closed, and it is closed again
                    // after the insert.
                    SQLiteConnection cn = ConnectionClass.sqliteConnection();
                    if (cn.State == ConnectionState.Closed)
                        cn.Open();

                    SQLiteCommand cmd = cn.CreateCommand();
                    string query = "insert into taxSetting (taxName,taxPercent) values (@taxName,@taxPercent)";
                    cmd.CommandText = query;
                    cmd.Parameters.AddWithValue("@taxName", txtbName.Text);
                    // The percent is bound as the typed text, so "7.5" is stored and shown as
                    // "7.5", not "7.50".
                    cmd.Parameters.AddWithValue("@taxPercent", txtbPercent.Text);
                    cmd.ExecuteNonQuery();
                    cn.Close();

                    // With two rows already listed, the new row gets serial number 3.
                    dgvTax.Rows.Add((dgvTax.Rows.Count + 1), txtbName.Text, txtbPercent.Text);
                    dgvTax.ClearSelection();

                    MessageBox.Show("Tax created successfully.", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    txtbPercent.Text = "0.00";
                    txtbName.Focus(); txtbName.SelectAll();
                }
            }
        }

        private void btnReset_Click(object sender, EventArgs e)
        {
            txtbName.Clear();
            txtbPercent.Text = "0.00";
            txtbName.Select();
        }

        private void FormTaxSetting_Paint(object sender, PaintEventArgs e)
        {
            using (Pen pen = new Pen(Color.Gray, 2)) e.Graphics.DrawRectangle(pen, this.DisplayRectangle);
        }

        private void dgvTax_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                // The hit test finds the row under the cursor; on a header or empty area RowIndex
                // is -1 and no menu opens.
                var hit = dgvTax.HitTest(e.X, e.Y);
                dgvTax.ClearSelection();

                if (hit.RowIndex >= 0)
                {
                    // Setting CurrentCell makes this row CurrentRow, which the Delete handler
                    // reads to pick the tax to remove.
                    dgvTax.CurrentCell = dgvTax.Rows[hit.RowIndex].Cells[0];
                    dgvTax.Rows[hit.RowIndex].Selected = true;
                    contextMenuStrip1.Show(dgvTax, new Point(e.X, e.Y));
                }
            }
        }

        private void updateToolStripMenuItem_MouseEnter(object sender, EventArgs e)
        {
            updateToolStripMenuItem.BackColor = Color.WhiteSmoke;
            updateToolStripMenuItem.ForeColor = Color.Black;
        }

        private void updateToolStripMenuItem_MouseLeave(object sender, EventArgs e)
        {
            // These colours match the item's starting colours in InitializeComponent, so the hover
            // look is undone.
            updateToolStripMenuItem.BackColor = Color.FromArgb(76, 82, 90);
            updateToolStripMenuItem.ForeColor = Color.WhiteSmoke;
        }

        private void deleteToolStripMenuItem_MouseEnter(object sender, EventArgs e)
        {
            deleteToolStripMenuItem.BackColor = Color.WhiteSmoke;
            deleteToolStripMenuItem.ForeColor = Color.Black;
        }

        private void deleteToolStripMenuItem_MouseLeave(object sender, EventArgs e)
        {
            deleteToolStripMenuItem.BackColor = Color.FromArgb(76, 82, 90);
            deleteToolStripMenuItem.ForeColor = Color.WhiteSmoke;
        }

        private void deleteToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("Are youe sure want to delete?", Application.ProductName, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                SQLiteConnection cn = ConnectionClass.sqliteConnection();
                if (cn.State == ConnectionState.Closed)
                    cn.Open();

                SQLiteCommand cmd = cn.CreateCommand();
                string query = "delete from taxSetting where taxName=@taxName";
                cmd.CommandText = query;
                // The delete targets every table row with this name, taken from the right-clicked
                // grid row.
                cmd.Parameters.AddWithValue("@taxName", dgvTax.CurrentRow.Cells[1].Value.ToString());
                cmd.ExecuteNonQuery();
                cn.Close();

                // The grid row is removed only after the table delete has run, keeping both in
                // step.
                dgvTax.Rows.RemoveAt(dgvTax.CurrentRow.Index);
            }
        }

        protected override void Dispose(bool disposing)
        {
            // The components container owns the context menu, so disposing it releases the menu as
            // well.
            if (disposing && components != null)
                components.Dispose();

            base.Dispose(disposing);
        }

        /// <summary>
        /// The Update menu item is created hidden, so the context menu shows only Delete. Tab order
        /// runs name, percent, Add, then Reset.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle3 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle4 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle5 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle6 = new DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormTaxSetting));
            label6 = new Label();
            txtbName = new TextBox();
            label1 = new Label();
            txtbPercent = new TextBox();
            btnReset = new Button();
            btnAddTax = new Button();
            dgvTax = new DataGridView();
            Column1 = new DataGridViewTextBoxColumn();
            brrName = new DataGridViewTextBoxColumn();
            Column2 = new DataGridViewTextBoxColumn();
            label2 = new Label();
            contextMenuStrip1 = new ContextMenuStrip(components);
            updateToolStripMenuItem = new ToolStripMenuItem();
            deleteToolStripMenuItem = new ToolStripMenuItem();
            ((System.ComponentModel.ISupportInitialize)dgvTax).BeginInit();
            contextMenuStrip1.SuspendLayout();
            SuspendLayout();
            // 
            // label6
            // 
            label6.AutoSize = true;
            label6.Font = new Font("Segoe UI", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            label6.ForeColor = Color.Black;
            label6.Location = new Point(5, 9);
            label6.Name = "label6";
            label6.Size = new Size(73, 17);
            label6.TabIndex = 6094;
            label6.Text = "Tax Name :";
            // 
            // txtbName
            // 
            txtbName.BackColor = Color.Gainsboro;
            txtbName.CharacterCasing = CharacterCasing.Upper;
            txtbName.Font = new Font("Segoe UI", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            txtbName.ForeColor = Color.Black;
            txtbName.Location = new Point(8, 29);
            txtbName.MaxLength = 500;
            txtbName.Name = "txtbName";
            txtbName.Size = new Size(192, 25);
            txtbName.TabIndex = 0;
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Font = new Font("Segoe UI", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            label1.ForeColor = Color.Black;
            label1.Location = new Point(203, 9);
            label1.Name = "label1";
            label1.Size = new Size(81, 17);
            label1.TabIndex = 6096;
            label1.Text = "Tax Percent :";
            // 
            // txtbPercent
            // 
            txtbPercent.BackColor = Color.Gainsboro;
            txtbPercent.Font = new Font("Segoe UI", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            txtbPercent.ForeColor = Color.Black;
            txtbPercent.Location = new Point(206, 29);
            txtbPercent.MaxLength = 500;
            txtbPercent.Name = "txtbPercent";
            txtbPercent.Size = new Size(90, 25);
            txtbPercent.TabIndex = 1;
            txtbPercent.KeyPress += txtbPercent_KeyPress;
            txtbPercent.Leave += txtbPercent_Leave;
            // 
            // btnReset
            // 
            btnReset.BackColor = Color.FromArgb(232, 67, 66);
            btnReset.Cursor = Cursors.Hand;
            btnReset.FlatAppearance.BorderColor = Color.DarkGray;
            btnReset.FlatAppearance.BorderSize = 2;
            btnReset.FlatStyle = FlatStyle.Flat;
            btnReset.Font = new Font("Segoe UI Semibold", 9.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
            btnReset.ForeColor = Color.White;
            btnReset.Location = new Point(252, 60);
            btnReset.Name = "btnReset";
            btnReset.Size = new Size(85, 30);
            btnReset.TabIndex = 3;
            btnReset.Text = "R&eset";
            btnReset.UseVisualStyleBackColor = false;
            btnReset.Click += btnReset_Click;
            // 
            // btnAddTax
            // 
            btnAddTax.BackColor = Color.FromArgb(45, 58, 66);
            btnAddTax.Cursor = Cursors.Hand;
            btnAddTax.FlatAppearance.BorderColor = Color.DarkGray;
            btnAddTax.FlatAppearance.BorderSize = 2;
            btnAddTax.FlatStyle = FlatStyle.Flat;
            btnAddTax.Font = new Font("Segoe UI Semibold", 9.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
            btnAddTax.ForeColor = Color.White;
            btnAddTax.Location = new Point(159, 60);
            btnAddTax.Name = "btnAddTax";
            btnAddTax.Size = new Size(87, 30);
            btnAddTax.TabIndex = 2;
            btnAddTax.Text = "Add";
            btnAddTax.UseVisualStyleBackColor = false;
            btnAddTax.Click += btnAddTax_Click;
            // 
            // dgvTax
            // 
            dgvTax.AllowUserToAddRows = false;
            dgvTax.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            dgvTax.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            dgvTax.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            dgvTax.BackgroundColor = Color.Gainsboro;
            dgvTax.BorderStyle = BorderStyle.Fixed3D;
            dgvTax.CellBorderStyle = DataGridViewCellBorderStyle.None;
            dataGridViewCellStyle2.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = Color.FromArgb(76, 82, 90);
            dataGridViewCellStyle2.Font = new Font("Segoe UI", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            dataGridViewCellStyle2.ForeColor = Color.White;
            dataGridViewCellStyle2.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = Color.Black;
            dataGridViewCellStyle2.WrapMode = DataGridViewTriState.True;
            dgvTax.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            dgvTax.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dgvTax.Columns.AddRange(new DataGridViewColumn[] { Column1, brrName, Column2 });
            dataGridViewCellStyle3.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = Color.White;
            dataGridViewCellStyle3.Font = new Font("Segoe UI", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            dataGridViewCellStyle3.ForeColor = Color.Black;
            dataGridViewCellStyle3.SelectionBackColor = Color.PowderBlue;
            dataGridViewCellStyle3.SelectionForeColor = Color.Black;
            dataGridViewCellStyle3.WrapMode = DataGridViewTriState.False;
            dgvTax.DefaultCellStyle = dataGridViewCellStyle3;
            dgvTax.EnableHeadersVisualStyles = false;
            dgvTax.Location = new Point(8, 96);
            dgvTax.MultiSelect = false;
            dgvTax.Name = "dgvTax";
            dgvTax.ReadOnly = true;
            dataGridViewCellStyle4.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle4.BackColor = SystemColors.Control;
            dataGridViewCellStyle4.Font = new Font("Segoe UI", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            dataGridViewCellStyle4.ForeColor = SystemColors.WindowText;
            dataGridViewCellStyle4.SelectionBackColor = SystemColors.ButtonShadow;
            dataGridViewCellStyle4.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle4.WrapMode = DataGridViewTriState.True;
            dgvTax.RowHeadersDefaultCellStyle = dataGridViewCellStyle4;
            dgvTax.RowHeadersVisible = false;
            dgvTax.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dgvTax.Size = new Size(329, 142);
            dgvTax.TabIndex = 456507;
            dgvTax.MouseDown += dgvTax_MouseDown;
            // 
            // Column1
            // 
            Column1.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            dataGridViewCellStyle5.Alignment = DataGridViewContentAlignment.TopCenter;
            Column1.DefaultCellStyle = dataGridViewCellStyle5;
            Column1.FillWeight = 53.53498F;
            Column1.HeaderText = "Sl No.";
            Column1.Name = "Column1";
            Column1.ReadOnly = true;
            Column1.Width = 70;
            // 
            // brrName
            // 
            brrName.FillWeight = 25.04881F;
            brrName.HeaderText = "Available Tax";
            brrName.Name = "brrName";
            brrName.ReadOnly = true;
            // 
            // Column2
            // 
            Column2.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            dataGridViewCellStyle6.Alignment = DataGridViewContentAlignment.MiddleCenter;
            Column2.DefaultCellStyle = dataGridViewCellStyle6;
            Column2.FillWeight = 97.1894F;
            Column2.HeaderText = "Percent";
            Column2.Name = "Column2";
            Column2.ReadOnly = true;
            Column2.Width = 80;
            // 
            // label2
            // 
            label2.BackColor = Color.Gainsboro;
            label2.BorderStyle = BorderStyle.Fixed3D;
            label2.Location = new Point(301, 29);
            label2.Name = "label2";
            label2.Size = new Size(30, 25);
            label2.TabIndex = 456509;
            label2.Text = "%";
            label2.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // contextMenuStrip1
            // 
            contextMenuStrip1.Items.AddRange(new ToolStripItem[] { updateToolStripMenuItem, deleteToolStripMenuItem });
            contextMenuStrip1.Name = "contextMenuStrip1";
            contextMenuStrip1.Size = new Size(113, 48);
            // 
            // updateToolStripMenuItem
            // 
            updateToolStripMenuItem.BackColor = Color.FromArgb(76, 82, 90);
            updateToolStripMenuItem.Font = new Font("Segoe UI Semibold", 9F, FontStyle.Bold, GraphicsUnit.Point, 0);
            updateToolStripMenuItem.ForeColor = Color.WhiteSmoke;
            updateToolStripMenuItem.Name = "updateToolStripMenuItem";
            updateToolStripMenuItem.Size = new Size(112, 22);
            updateToolStripMenuItem.Text = "Update";
            updateToolStripMenuItem.Visible = false;
            updateToolStripMenuItem.MouseEnter += updateToolStripMenuItem_MouseEnter;
            updateToolStripMenuItem.MouseLeave += updateToolStripMenuItem_MouseLeave;
            // 
            // deleteToolStripMenuItem
            // 
            deleteToolStripMenuItem.BackColor = Color.FromArgb(76, 82, 90);
            deleteToolStripMenuItem.Font = new Font("Segoe UI Semibold", 9F, FontStyle.Bold, GraphicsUnit.Point, 0);
            deleteToolStripMenuItem.ForeColor = Color.WhiteSmoke;
            deleteToolStripMenuItem.Name = "deleteToolStripMenuItem";
            deleteToolStripMenuItem.Size = new Size(112, 22);
            deleteToolStripMenuItem.Text = "Delete";
            deleteToolStripMenuItem.Click += deleteToolStripMenuItem_Click;
            deleteToolStripMenuItem.MouseEnter += deleteToolStripMenuItem_MouseEnter;
            deleteToolStripMenuItem.MouseLeave += deleteToolStripMenuItem_MouseLeave;
            // 
            // FormTaxSetting
            // 
            AutoScaleDimensions = new SizeF(7F, 17F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(343, 242);
            Controls.Add(label2);
            Controls.Add(dgvTax);
            Controls.Add(btnReset);
            Controls.Add(btnAddTax);
            Controls.Add(label1);
            Controls.Add(txtbPercent);
            Controls.Add(label6);
            Controls.Add(txtbName);
            Font = new Font("Segoe UI", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            FormBorderStyle = FormBorderStyle.FixedSingle;
            Icon = (Icon)resources.GetObject("$this.Icon");
            Margin = new Padding(3, 4, 3, 4);
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "FormTaxSetting";
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterScreen;
            Text = "Tax Setting";
            Load += FormTaxSetting_Load;
            Paint += FormTaxSetting_Paint;
            ((System.ComponentModel.ISupportInitialize)dgvTax).EndInit();
            contextMenuStrip1.ResumeLayout(false);
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
