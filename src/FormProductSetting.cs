/*
 * Edits the invoice-numbering and unit/weight list settings and writes them back to the
 * productSetting table. The check box switches editing of the prefix box on and off. Save puts the
 * current control values into one parameterised UPDATE, runs it, and then closes both the
 * connection and the form.
 */
using System;
using System.Data;
using System.Data.SQLite;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace ElroTix
{
    /// <summary>
    /// Invoice numbering and the unit and weight lists, kept in the productSetting row. With
    /// automatic numbering on, the sale form numbers invoices "prefix/YY-YY/N".
    /// </summary>
    public class FormProductSetting : Form
    {
        internal CheckBox chkbAuto;
        internal TextBox txtbPrefix;
        internal ListBox lstbUnits;
        internal ListBox lstbWeight;
        internal Button btnSave;
        private Label label1;
        private Label label2;
        private Label label3;

        public FormProductSetting()
        {
            InitializeComponent();
        }

        private void chkbAuto_CheckedChanged(object sender, EventArgs e)
        {
            // The prefix box can only be edited while automatic numbering is checked. The designer
            // starts it disabled to match the unchecked box.
            txtbPrefix.Enabled = chkbAuto.Checked;
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            SQLiteConnection con = ConnectionClass.sqliteConnection();
            // The connection is opened only when it is closed, so one that is already open is
            // reused.
            if (con.State == ConnectionState.Closed)
            {
                con.Open();
            }
            SQLiteCommand sqlcmnd = con.CreateCommand();
            // With no WHERE clause, every row of productSetting receives these values.
            sqlcmnd.CommandText = "update productSetting set invAuto=@invAuto,invPrefix=@invPrefix,unitData=@unitData,weightData=@weightData";
            // The flag is stored as the text "True" or "False", not as a boolean.
            sqlcmnd.Parameters.AddWithValue("@invAuto", chkbAuto.Checked ? "True" : "False");
            sqlcmnd.Parameters.AddWithValue("@invPrefix", txtbPrefix.Text);
            // The items are joined with "~", so "Box" and "Strip" become "Box~Strip". An empty
            // list gives "".
            sqlcmnd.Parameters.AddWithValue("@unitData", string.Join("~", lstbUnits.Items.Cast<object>()));
            sqlcmnd.Parameters.AddWithValue("@weightData", string.Join("~", lstbWeight.Items.Cast<object>()));
            sqlcmnd.ExecuteNonQuery();
            con.Close();
            Close();
        }

        private void InitializeComponent()
        {
            chkbAuto = new CheckBox();
            txtbPrefix = new TextBox();
            lstbUnits = new ListBox();
            lstbWeight = new ListBox();
            btnSave = new Button();
            label1 = new Label();
            label2 = new Label();
            label3 = new Label();
            SuspendLayout();
            // chkbAuto
            chkbAuto.AutoSize = true;
            chkbAuto.Location = new Point(12, 12);
            chkbAuto.Name = "chkbAuto";
            chkbAuto.TabIndex = 0;
            chkbAuto.Text = "Automatic invoice no.";
            chkbAuto.CheckedChanged += new EventHandler(chkbAuto_CheckedChanged);
            // label1
            label1.AutoSize = true;
            label1.Location = new Point(12, 45);
            label1.Text = "Prefix :";
            // txtbPrefix
            txtbPrefix.BackColor = Color.Gainsboro;
            txtbPrefix.Enabled = false;
            txtbPrefix.Location = new Point(70, 42);
            txtbPrefix.Name = "txtbPrefix";
            txtbPrefix.Size = new Size(150, 25);
            txtbPrefix.TabIndex = 1;
            // label2
            label2.AutoSize = true;
            label2.Location = new Point(12, 78);
            label2.Text = "Units :";
            // lstbUnits
            lstbUnits.Location = new Point(12, 98);
            lstbUnits.Name = "lstbUnits";
            lstbUnits.Size = new Size(140, 100);
            lstbUnits.TabIndex = 2;
            // label3
            label3.AutoSize = true;
            label3.Location = new Point(160, 78);
            label3.Text = "Weights :";
            // lstbWeight
            lstbWeight.Location = new Point(160, 98);
            lstbWeight.Name = "lstbWeight";
            lstbWeight.Size = new Size(140, 100);
            lstbWeight.TabIndex = 3;
            // btnSave
            btnSave.BackColor = Color.FromArgb(45, 58, 66);
            btnSave.FlatStyle = FlatStyle.Flat;
            btnSave.ForeColor = Color.White;
            btnSave.Location = new Point(210, 206);
            btnSave.Name = "btnSave";
            btnSave.Size = new Size(90, 30);
            btnSave.TabIndex = 4;
            btnSave.Text = "Save";
            btnSave.UseVisualStyleBackColor = false;
            btnSave.Click += new EventHandler(btnSave_Click);
            // FormProductSetting
            AutoScaleDimensions = new SizeF(7F, 17F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(312, 244);
            Controls.Add(chkbAuto);
            Controls.Add(label1);
            Controls.Add(txtbPrefix);
            Controls.Add(label2);
            Controls.Add(lstbUnits);
            Controls.Add(label3);
            Controls.Add(lstbWeight);
            Controls.Add(btnSave);
            Font = new Font("Segoe UI", 9.75F);
            FormBorderStyle = FormBorderStyle.FixedSingle;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "FormProductSetting";
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterScreen;
            Text = "Invoice Setting";
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
