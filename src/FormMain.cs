/*
 * Main window of the program. Each menu item opens one form as a modal dialog owned by this window
 * and disposes it when the dialog closes. A one-minute timer checks globalVar on each tick. It
 * copies the database file into the backup folder once the set number of hours has passed since
 * the last copy, or since the window was created.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using BeltaRen_AllinOne;

namespace ElroTix
{
    /// <summary>
    /// The main window: its menu opens every form of the program, and its timer copies the
    /// database into the backup folder every globalVar.backupHour hours (0: no backup).
    /// </summary>
    public class FormMain : Form
    {
        private System.ComponentModel.IContainer components = null;
        private MenuStrip menuStrip1;
        private ToolStripMenuItem saleToolStripMenuItem;
        private ToolStripMenuItem reportsToolStripMenuItem;
        private ToolStripMenuItem salesLedgerToolStripMenuItem;
        private ToolStripMenuItem generalLedgerToolStripMenuItem;
        private ToolStripMenuItem collectionReportToolStripMenuItem;
        private ToolStripMenuItem gstToolStripMenuItem;
        private ToolStripMenuItem gstr1ToolStripMenuItem;
        private ToolStripMenuItem gstr2ToolStripMenuItem;
        private ToolStripMenuItem gstr3BToolStripMenuItem;
        private ToolStripMenuItem settingsToolStripMenuItem;
        private ToolStripMenuItem databaseSettingToolStripMenuItem;
        private ToolStripMenuItem generalSettingToolStripMenuItem;
        private Timer backupTimer;
        /// <summary>
        /// Because this starts at construction, the first backup comes no earlier than
        /// globalVar.backupHour hours after the main window is created.
        /// </summary>
        DateTime lastBackup = DateTime.Now;

        public FormMain()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The sale form gets its invoice number, products and tax details before it is shown. The
        /// using declaration disposes it at the end of this method, after the dialog closes.
        /// </summary>
        private void saleToolStripMenuItem_Click(object sender, EventArgs e)
        {
            using FormSale frm = new FormSale();
            frm.InvoiceGenerate();
            frm.getProductList();
            frm.getTaxDetails();
            frm.ShowDialog(this);
        }

        private void salesLedgerToolStripMenuItem_Click(object sender, EventArgs e)
        {
            using (FormSalesLedger frm = new FormSalesLedger()) frm.ShowDialog(this);
        }

        private void generalLedgerToolStripMenuItem_Click(object sender, EventArgs e)
        {
            using (FormGeneralLedger frm = new FormGeneralLedger()) frm.ShowDialog(this);
        }

        private void collectionReportToolStripMenuItem_Click(object sender, EventArgs e)
        {
            using (FormCollectionReport frm = new FormCollectionReport()) frm.ShowDialog(this);
        }

        private void gstr1ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            using (FormGstr1 frm = new FormGstr1()) frm.ShowDialog(this);
        }

        private void gstr2ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            using (FormGstr2 frm = new FormGstr2()) frm.ShowDialog(this);
        }

        private void gstr3BToolStripMenuItem_Click(object sender, EventArgs e)
        {
            using (FormGstr3B frm = new FormGstr3B()) frm.ShowDialog(this);
        }

        private void databaseSettingToolStripMenuItem_Click(object sender, EventArgs e)
        {
            using (FormDatabseSetting frm = new FormDatabseSetting()) frm.ShowDialog(this);
        }

        private void generalSettingToolStripMenuItem_Click(object sender, EventArgs e)
        {
            using (FormGeneralSetting frm = new FormGeneralSetting()) frm.ShowDialog(this);
        }

        /// <summary>
        /// Runs every minute and reads globalVar each time, so a changed backup folder or period
        /// counts at once. The copy is named "Backup dd_MM_yyyy HH_mm.sl3".
        /// </summary>
        private void backupTimer_Tick(object sender, EventArgs e)
        {
            // With a 2-hour period and the window opened at 09:00, ticks before 11:00 do nothing
            // and the first tick at or after 11:00 makes the copy. Ticks come once a minute, so a
            // copy can come up to a minute after the period ends.
            if (globalVar.backupHour > 0 && globalVar.backupPath != "" && DateTime.Now - lastBackup >= TimeSpan.FromHours(globalVar.backupHour))
            {
                string backupFileName = @"Backup " + DateTime.Now.Day.ToString("00") + "_" + DateTime.Now.Month.ToString("00") + "_" + DateTime.Now.Year.ToString("0000") + " " + DateTime.Now.Hour.ToString("00") + "_" + DateTime.Now.Minute.ToString("00") + ".sl3";
                // The copy overwrites any file with the same name, which only happens for two
                // copies made in the same minute.
                File.Copy(DatabaseInformation.getDatabasePath() + @"\CPMSR.sl3", globalVar.backupPath + @"\" + backupFileName, true);
                // lastBackup moves only after File.Copy returns, so if the copy throws, the next
                // tick tries again.
                lastBackup = DateTime.Now;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                // components owns backupTimer, so disposing the form also disposes the timer.
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            menuStrip1 = new MenuStrip();
            saleToolStripMenuItem = new ToolStripMenuItem("&Sale", null, saleToolStripMenuItem_Click);
            salesLedgerToolStripMenuItem = new ToolStripMenuItem("Sales Ledger", null, salesLedgerToolStripMenuItem_Click);
            generalLedgerToolStripMenuItem = new ToolStripMenuItem("General Ledger", null, generalLedgerToolStripMenuItem_Click);
            collectionReportToolStripMenuItem = new ToolStripMenuItem("Collection Report", null, collectionReportToolStripMenuItem_Click);
            reportsToolStripMenuItem = new ToolStripMenuItem("&Reports", null, salesLedgerToolStripMenuItem, generalLedgerToolStripMenuItem, collectionReportToolStripMenuItem);
            gstr1ToolStripMenuItem = new ToolStripMenuItem("GSTR-1", null, gstr1ToolStripMenuItem_Click);
            gstr2ToolStripMenuItem = new ToolStripMenuItem("GSTR-2", null, gstr2ToolStripMenuItem_Click);
            gstr3BToolStripMenuItem = new ToolStripMenuItem("GSTR-3B", null, gstr3BToolStripMenuItem_Click);
            gstToolStripMenuItem = new ToolStripMenuItem("&GST", null, gstr1ToolStripMenuItem, gstr2ToolStripMenuItem, gstr3BToolStripMenuItem);
            databaseSettingToolStripMenuItem = new ToolStripMenuItem("Database Setting", null, databaseSettingToolStripMenuItem_Click);
            generalSettingToolStripMenuItem = new ToolStripMenuItem("General Setting", null, generalSettingToolStripMenuItem_Click);
            settingsToolStripMenuItem = new ToolStripMenuItem("Se&ttings", null, databaseSettingToolStripMenuItem, generalSettingToolStripMenuItem);
            backupTimer = new Timer(components);
            menuStrip1.SuspendLayout();
            SuspendLayout();
            // menuStrip1
            menuStrip1.Items.AddRange(new ToolStripItem[] { saleToolStripMenuItem, reportsToolStripMenuItem, gstToolStripMenuItem, settingsToolStripMenuItem });
            menuStrip1.Location = new Point(0, 0);
            menuStrip1.Name = "menuStrip1";
            menuStrip1.Size = new Size(800, 24);
            menuStrip1.TabIndex = 0;
            // backupTimer
            backupTimer.Enabled = true;
            backupTimer.Interval = 60000;
            backupTimer.Tick += new EventHandler(backupTimer_Tick);
            // FormMain
            AutoScaleDimensions = new SizeF(7F, 17F);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = Color.Gainsboro;
            ClientSize = new Size(800, 500);
            Controls.Add(menuStrip1);
            Font = new Font("Segoe UI", 9.75F);
            MainMenuStrip = menuStrip1;
            Name = "FormMain";
            StartPosition = FormStartPosition.CenterScreen;
            Text = Application.ProductName;
            menuStrip1.ResumeLayout(false);
            menuStrip1.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
