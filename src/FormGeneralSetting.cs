/*
 * Edits the invoice printer, paper size, shop details and currency name. On load, the printer list
 * is filled from the printers installed on this machine and every box is set from globalVar. Save
 * writes the same six values to the database, then to globalVar, and closes the form.
 */
using System;
using System.Data;
using System.Data.SQLite;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;

namespace ElroTix
{
    /// <summary>
    /// The printer and paper for invoices, and the shop's details and currency name that the
    /// invoices print. Save writes the generalSettings row and globalVar.
    /// </summary>
    public class FormGeneralSetting : Form
    {
        internal ComboBox cmbPrinter;
        internal ComboBox cmbPaper;
        internal TextBox txtbShopName;
        internal TextBox txtbShopAddress;
        internal TextBox txtbShopContact;
        internal TextBox txtbCurrency;
        internal Button btnSave;
        private Label label1;
        private Label label2;
        private Label label3;
        private Label label4;
        private Label label5;
        private Label label6;

        public FormGeneralSetting()
        {
            InitializeComponent();
        }

        private void FormGeneralSetting_Load(object sender, EventArgs e)
        {
            // The printers must be listed before cmbPrinter.Text is set, because a drop-down-list
            // box can only show a name that is among its items.
            foreach (string printer in PrinterSettings.InstalledPrinters)
            {
                cmbPrinter.Items.Add(printer);
            }
            cmbPrinter.Text = globalVar.printerName;
            cmbPaper.Text = globalVar.paperName;
            txtbShopName.Text = globalVar.shopName;
            txtbShopAddress.Text = globalVar.shopAddress;
            txtbShopContact.Text = globalVar.shopContact;
            txtbCurrency.Text = globalVar.curName;
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            SQLiteConnection con = ConnectionClass.sqliteConnection();
            if (con.State == ConnectionState.Closed)
            {
                con.Open();
            }
            SQLiteCommand sqlcmnd = con.CreateCommand();
            // The update has no where clause, so it sets these columns on every row of
            // generalSettings.
            sqlcmnd.CommandText = "update generalSettings set printerName=@printerName,paperName=@paperName,shopName=@shopName,shopAddress=@shopAddress,shopContact=@shopContact,curName=@curName";
            sqlcmnd.Parameters.AddWithValue("@printerName", cmbPrinter.Text);
            sqlcmnd.Parameters.AddWithValue("@paperName", cmbPaper.Text);
            sqlcmnd.Parameters.AddWithValue("@shopName", txtbShopName.Text);
            sqlcmnd.Parameters.AddWithValue("@shopAddress", txtbShopAddress.Text);
            sqlcmnd.Parameters.AddWithValue("@shopContact", txtbShopContact.Text);
            sqlcmnd.Parameters.AddWithValue("@curName", txtbCurrency.Text);
            sqlcmnd.ExecuteNonQuery();
            con.Close();

            // globalVar is updated only after the database write returns. A write that throws
            // leaves the values the rest of the program reads unchanged, and a write that succeeds
            // takes effect without a reload.
            globalVar.printerName = cmbPrinter.Text;
            globalVar.paperName = cmbPaper.Text;
            globalVar.shopName = txtbShopName.Text;
            globalVar.shopAddress = txtbShopAddress.Text;
            globalVar.shopContact = txtbShopContact.Text;
            globalVar.curName = txtbCurrency.Text;
            Close();
        }

        private void InitializeComponent()
        {
            cmbPrinter = new ComboBox();
            cmbPaper = new ComboBox();
            txtbShopName = new TextBox();
            txtbShopAddress = new TextBox();
            txtbShopContact = new TextBox();
            txtbCurrency = new TextBox();
            btnSave = new Button();
            label1 = new Label();
            label2 = new Label();
            label3 = new Label();
            label4 = new Label();
            label5 = new Label();
            label6 = new Label();
            SuspendLayout();
            Label[] labels = { label1, label2, label3, label4, label5, label6 };
            string[] texts = { "Printer :", "Paper :", "Shop Name :", "Shop Address :", "Shop Contact :", "Currency Name :" };
            Control[] boxes = { cmbPrinter, cmbPaper, txtbShopName, txtbShopAddress, txtbShopContact, txtbCurrency };
            for (int i = 0; i < boxes.Length; i++)
            {
                labels[i].AutoSize = true;
                labels[i].Location = new Point(12, 15 + i * 32);
                labels[i].Text = texts[i];
                boxes[i].BackColor = Color.Gainsboro;
                boxes[i].Location = new Point(130, 12 + i * 32);
                boxes[i].Size = new Size(260, 25);
                boxes[i].TabIndex = i;
                Controls.Add(labels[i]);
                Controls.Add(boxes[i]);
            }
            cmbPrinter.DropDownStyle = ComboBoxStyle.DropDownList;
            cmbPrinter.Name = "cmbPrinter";
            cmbPaper.DropDownStyle = ComboBoxStyle.DropDownList;
            cmbPaper.Name = "cmbPaper";
            cmbPaper.Items.AddRange(new object[] { "A4", "Roll Paper 80 x 297 mm", "POS Roll Paper" });
            txtbShopName.Name = "txtbShopName";
            txtbShopAddress.Name = "txtbShopAddress";
            txtbShopContact.Name = "txtbShopContact";
            txtbCurrency.Name = "txtbCurrency";
            // btnSave
            btnSave.BackColor = Color.FromArgb(45, 58, 66);
            btnSave.FlatStyle = FlatStyle.Flat;
            btnSave.ForeColor = Color.White;
            btnSave.Location = new Point(300, 210);
            btnSave.Name = "btnSave";
            btnSave.Size = new Size(90, 30);
            btnSave.TabIndex = 6;
            btnSave.Text = "Save";
            btnSave.UseVisualStyleBackColor = false;
            btnSave.Click += new EventHandler(btnSave_Click);
            // FormGeneralSetting
            AutoScaleDimensions = new SizeF(7F, 17F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(402, 250);
            Controls.Add(btnSave);
            Font = new Font("Segoe UI", 9.75F);
            FormBorderStyle = FormBorderStyle.FixedSingle;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "FormGeneralSetting";
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterScreen;
            Text = "General Setting";
            Load += new EventHandler(FormGeneralSetting_Load);
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
