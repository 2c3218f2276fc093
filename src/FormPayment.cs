/*
 * Dialog whose boxes the caller fills and then reads. The invoice number, grand total and payable
 * amount come in; the paid amount, mode, reference and bank go out. paymentDone tells whether Pay
 * was pressed.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace ElroTix
{
    /// <summary>
    /// Collects one payment for an invoice: the paid amount, mode, reference and bank. The due
    /// amount follows the paid amount as it is typed. paymentDone is set only by Pay; closing the
    /// window any other way leaves it false.
    /// </summary>
    public class FormPayment : Form
    {
        /// <summary>
        /// Set by a caller that writes the payment rows itself from the values collected here.
        /// </summary>
        public bool directPayment = false;
        public bool paymentDone = false;
        internal ComboBox cmbType;
        internal ComboBox cmbMode;
        internal TextBox txtbInvoice;
        internal TextBox txtbGdTotal;
        internal TextBox txtbPayable;
        internal TextBox txtbPaid;
        internal TextBox txtbDue;
        internal TextBox txtbRef;
        internal TextBox txtbBank;
        internal Label lblPayable;
        internal Label lblPaid;
        private Label label1;
        private Label label2;
        private Label label3;
        private Label label4;
        private Label label5;
        private Label label6;
        private Label label7;
        internal Button btnPay;

        public FormPayment()
        {
            InitializeComponent();
            // Index 0 makes Cash the default pay mode.
            cmbMode.SelectedIndex = 0;
        }

        private void txtbPaid_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Digits, control keys and at most one decimal point get through. With "12." already
            // in the box, a second "." is rejected by the check below.
            if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar) && e.KeyChar != '.')
            {
                e.Handled = true;
            }
            if (e.KeyChar == '.' && txtbPaid.Text.IndexOf('.') > -1)
            {
                e.Handled = true;
            }
        }

        private void txtbPaid_TextChanged(object sender, EventArgs e)
        {
            double paid = txtbPaid.Text == "" ? 0 : Convert.ToDouble(txtbPaid.Text);
            // The due amount is payable minus paid, and an empty paid box counts as zero. A
            // payable of 250 with 100 paid gives "150.00"; with 300 paid it gives "-50.00".
            // txtbPayable must hold a number before anything is typed here.
            txtbDue.Text = (Convert.ToDouble(txtbPayable.Text) - paid).ToString("0.00");
        }

        private void btnPay_Click(object sender, EventArgs e)
        {
            // Only an empty paid amount is refused; any other value, including one above the
            // payable amount, sets paymentDone.
            if (txtbPaid.Text == "")
            {
                MessageBox.Show("Please enter the paid amount.", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                txtbPaid.Focus();
                return;
            }
            paymentDone = true;
            Close();
        }

        private void InitializeComponent()
        {
            cmbType = new ComboBox();
            cmbMode = new ComboBox();
            txtbInvoice = new TextBox();
            txtbGdTotal = new TextBox();
            txtbPayable = new TextBox();
            txtbPaid = new TextBox();
            txtbDue = new TextBox();
            txtbRef = new TextBox();
            txtbBank = new TextBox();
            lblPayable = new Label();
            lblPaid = new Label();
            label1 = new Label();
            label2 = new Label();
            label3 = new Label();
            label4 = new Label();
            label5 = new Label();
            label6 = new Label();
            label7 = new Label();
            btnPay = new Button();
            SuspendLayout();
            Label[] labels = { label1, label2, label3, lblPayable, lblPaid, label4, label5, label6, label7 };
            string[] texts = { "Type :", "Invoice No :", "Grand Total :", "Payable Amount :", "Paid Amount :", "Due Amount :", "Pay Mode :", "Cheque/Ref No :", "Bank Name :" };
            Control[] boxes = { cmbType, txtbInvoice, txtbGdTotal, txtbPayable, txtbPaid, txtbDue, cmbMode, txtbRef, txtbBank };
            for (int i = 0; i < boxes.Length; i++)
            {
                labels[i].AutoSize = true;
                labels[i].Location = new Point(12, 15 + i * 32);
                labels[i].Text = texts[i];
                boxes[i].BackColor = Color.Gainsboro;
                boxes[i].Location = new Point(140, 12 + i * 32);
                boxes[i].Size = new Size(200, 25);
                boxes[i].TabIndex = i;
                Controls.Add(labels[i]);
                Controls.Add(boxes[i]);
            }
            cmbType.Name = "cmbType";
            cmbType.Items.AddRange(new object[] { "Sale" });
            txtbInvoice.Name = "txtbInvoice";
            txtbGdTotal.Name = "txtbGdTotal";
            txtbGdTotal.ReadOnly = true;
            txtbPayable.Name = "txtbPayable";
            txtbPayable.ReadOnly = true;
            txtbPaid.Name = "txtbPaid";
            txtbPaid.KeyPress += new KeyPressEventHandler(txtbPaid_KeyPress);
            txtbPaid.TextChanged += new EventHandler(txtbPaid_TextChanged);
            txtbDue.Name = "txtbDue";
            txtbDue.ReadOnly = true;
            cmbMode.DropDownStyle = ComboBoxStyle.DropDownList;
            cmbMode.Name = "cmbMode";
            cmbMode.Items.AddRange(new object[] { "Cash", "Card", "Cheque", "UPI" });
            txtbRef.Name = "txtbRef";
            txtbBank.Name = "txtbBank";
            // btnPay
            btnPay.BackColor = Color.FromArgb(45, 58, 66);
            btnPay.FlatStyle = FlatStyle.Flat;
            btnPay.ForeColor = Color.White;
            btnPay.Location = new Point(250, 305);
            btnPay.Name = "btnPay";
            btnPay.Size = new Size(90, 30);
            btnPay.TabIndex = 9;
            btnPay.Text = "&Pay";
            btnPay.UseVisualStyleBackColor = false;
            btnPay.Click += new EventHandler(btnPay_Click);
            // FormPayment
            AutoScaleDimensions = new SizeF(7F, 17F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(352, 345);
            Controls.Add(btnPay);
            Font = new Font("Segoe UI", 9.75F);
            FormBorderStyle = FormBorderStyle.FixedSingle;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "FormPayment";
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterScreen;
            Text = "Payment";
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
