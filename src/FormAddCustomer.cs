/*
 * Lists every customerDetails row in a read-only grid and inserts a new customer from the typed
 * fields. The constructor fills neither the id nor the grid, so the caller must call
 * generateCustId and getCustomerDetails first. After each insert the Add button calls both again,
 * which moves the shown id on and adds the new row to the grid. Each database step opens the
 * ConnectionClass connection only if it is closed, and closes it when done.
 */
using System;
using System.Data;
using System.Data.SQLite;
using System.Drawing;
using System.Windows.Forms;

namespace ElroTix
{
    /// <summary>
    /// Lists the customers and adds one under the next "custN" id.
    /// </summary>
    public class FormAddCustomer : Form
    {
        internal DataGridView dgvCustomer;
        /// <summary>
        /// The id is shown in this label and read back from it by btnAdd_Click, so the inserted
        /// custId is whatever generateCustId last wrote here.
        /// </summary>
        internal Label lblCustId;
        internal TextBox txtbName;
        internal TextBox txtbContact;
        internal TextBox txtbAddress;
        internal TextBox txtGst;
        internal ComboBox cmbGstType;
        internal Button btnAdd;
        private Label label1;
        private Label label2;
        private Label label3;
        private Label label4;
        private Label label5;
        private Label label6;

        public FormAddCustomer()
        {
            InitializeComponent();
            // Index 0 is the "Select GST Type" entry, which is also what the form resets to after
            // each add.
            cmbGstType.SelectedIndex = 0;
        }

        /// <summary>
        /// The next id is "cust" and one more than the highest rowId, or "cust1" for an empty
        /// table, as the sale form makes it for a new customer.
        /// </summary>
        public void generateCustId()
        {
            SQLiteConnection con = ConnectionClass.sqliteConnection();
            if (con.State == ConnectionState.Closed)
            {
                con.Open();
            }
            SQLiteCommand sqlcmnd = con.CreateCommand();
            sqlcmnd.CommandText = "select max(rowId) from customerDetails";
            // On an empty table max() gives a database null, whose ToString is "", so the label
            // becomes "cust1". With a highest rowId of 7 it becomes "cust8".
            string maxRowId = sqlcmnd.ExecuteScalar().ToString();
            lblCustId.Text = maxRowId == "" ? "cust1" : "cust" + (Convert.ToInt32(maxRowId) + 1).ToString();
            con.Close();
        }

        public void getCustomerDetails()
        {
            // Clearing first keeps repeated calls from listing the same customers twice.
            dgvCustomer.Rows.Clear();
            SQLiteConnection con = ConnectionClass.sqliteConnection();
            if (con.State == ConnectionState.Closed)
            {
                con.Open();
            }
            SQLiteCommand sqlcmnd = con.CreateCommand();
            sqlcmnd.CommandText = "select * from customerDetails";
            SQLiteDataReader sqldr = sqlcmnd.ExecuteReader();
            while (sqldr.Read())
            {
                // Values go in the grid's column order: id, name, contact, address, GSTIN, GST
                // type.
                dgvCustomer.Rows.Add(sqldr["custId"].ToString(), sqldr["custName"].ToString(), sqldr["custContact"].ToString(), sqldr["custAddress"].ToString(), sqldr["custGstin"].ToString(), sqldr["gstType"].ToString());
            }
            sqldr.Close();
            con.Close();
            dgvCustomer.ClearSelection();
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            // Only the name is required; the other fields are stored as they stand, including the
            // placeholder GST type.
            if (txtbName.Text == "")
            {
                MessageBox.Show("Please enter the customer name.", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                txtbName.Focus();
                return;
            }
            SQLiteConnection con = ConnectionClass.sqliteConnection();
            if (con.State == ConnectionState.Closed)
            {
                con.Open();
            }
            SQLiteCommand sqlcmnd = con.CreateCommand();
            sqlcmnd.CommandText = "insert into customerDetails (custId,custName,custAddress,custContact,custGstin,gstType) values (@custId,@custName,@custAddress,@custContact,@custGstin,@gstType)";
            sqlcmnd.Parameters.AddWithValue("@custId", lblCustId.Text);
            sqlcmnd.Parameters.AddWithValue("@custName", txtbName.Text);
            sqlcmnd.Parameters.AddWithValue("@custAddress", txtbAddress.Text);
            sqlcmnd.Parameters.AddWithValue("@custContact", txtbContact.Text);
            sqlcmnd.Parameters.AddWithValue("@custGstin", txtGst.Text);
            sqlcmnd.Parameters.AddWithValue("@gstType", cmbGstType.Text);
            sqlcmnd.ExecuteNonQuery();
            con.Close();

            MessageBox.Show("Customer added successfully.", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            txtbName.Clear();
            txtbContact.Clear();
            txtbAddress.Clear();
            // The GSTIN box goes back to its "N.A" default rather than to empty.
            txtGst.Text = "N.A";
            cmbGstType.SelectedIndex = 0;
            // Regenerating the id here keeps the id just inserted from being offered for the next
            // add.
            generateCustId();
            getCustomerDetails();
        }

        private void txtbContact_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Only digits and control keys such as Backspace reach the contact box.
            if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar))
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Each label shares a row with its input, each row 32 pixels below the last, and the tab
        /// order follows the rows.
        /// </summary>
        private void InitializeComponent()
        {
            dgvCustomer = new DataGridView();
            lblCustId = new Label();
            txtbName = new TextBox();
            txtbContact = new TextBox();
            txtbAddress = new TextBox();
            txtGst = new TextBox();
            cmbGstType = new ComboBox();
            btnAdd = new Button();
            label1 = new Label();
            label2 = new Label();
            label3 = new Label();
            label4 = new Label();
            label5 = new Label();
            label6 = new Label();
            ((System.ComponentModel.ISupportInitialize)dgvCustomer).BeginInit();
            SuspendLayout();
            Label[] labels = { label1, label2, label3, label4, label5, label6 };
            string[] texts = { "Customer Id :", "Name :", "Contact :", "Address :", "GSTIN :", "GST Type :" };
            Control[] boxes = { lblCustId, txtbName, txtbContact, txtbAddress, txtGst, cmbGstType };
            for (int i = 0; i < boxes.Length; i++)
            {
                labels[i].AutoSize = true;
                labels[i].Location = new Point(12, 15 + i * 32);
                labels[i].Text = texts[i];
                boxes[i].Location = new Point(110, 12 + i * 32);
                boxes[i].Size = new Size(230, 25);
                boxes[i].TabIndex = i;
                Controls.Add(labels[i]);
                Controls.Add(boxes[i]);
            }
            lblCustId.Name = "lblCustId";
            txtbName.Name = "txtbName";
            txtbContact.Name = "txtbContact";
            txtbContact.KeyPress += new KeyPressEventHandler(txtbContact_KeyPress);
            txtbAddress.Name = "txtbAddress";
            txtGst.CharacterCasing = CharacterCasing.Upper;
            txtGst.Name = "txtGst";
            txtGst.Text = "N.A";
            cmbGstType.DropDownStyle = ComboBoxStyle.DropDownList;
            cmbGstType.Items.AddRange(new object[] { "Select GST Type", "Regular", "Composition", "UIN Holder" });
            cmbGstType.Name = "cmbGstType";
            // btnAdd
            btnAdd.BackColor = Color.FromArgb(45, 58, 66);
            btnAdd.FlatStyle = FlatStyle.Flat;
            btnAdd.ForeColor = Color.White;
            btnAdd.Location = new Point(250, 204);
            btnAdd.Name = "btnAdd";
            btnAdd.Size = new Size(90, 30);
            btnAdd.TabIndex = 6;
            btnAdd.Text = "Add";
            btnAdd.UseVisualStyleBackColor = false;
            btnAdd.Click += new EventHandler(btnAdd_Click);
            // dgvCustomer
            dgvCustomer.AllowUserToAddRows = false;
            dgvCustomer.AllowUserToDeleteRows = false;
            dgvCustomer.BackgroundColor = Color.Gainsboro;
            dgvCustomer.ColumnCount = 6;
            dgvCustomer.Location = new Point(350, 12);
            dgvCustomer.Name = "dgvCustomer";
            dgvCustomer.ReadOnly = true;
            dgvCustomer.RowHeadersVisible = false;
            dgvCustomer.Size = new Size(560, 222);
            dgvCustomer.TabIndex = 7;
            string[] headers = { "Customer Id", "Name", "Contact", "Address", "GSTIN", "GST Type" };
            for (int i = 0; i < headers.Length; i++)
            {
                dgvCustomer.Columns[i].HeaderText = headers[i];
            }
            // FormAddCustomer
            AutoScaleDimensions = new SizeF(7F, 17F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(920, 244);
            Controls.Add(btnAdd);
            Controls.Add(dgvCustomer);
            Font = new Font("Segoe UI", 9.75F);
            FormBorderStyle = FormBorderStyle.FixedSingle;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "FormAddCustomer";
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterScreen;
            Text = "Add Customer";
            ((System.ComponentModel.ISupportInitialize)dgvCustomer).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
