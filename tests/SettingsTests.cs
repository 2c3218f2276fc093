/*
 * Tests the settings windows and the database location and backup features. SettingsTests works on
 * SaleTest's open sale form: each test opens a window from a link handler inside Dialogs.Run,
 * drives it from the onDialog callback and collects the messages shown. It then checks the
 * database and what the sale form shows afterwards. DatabaseSettingTests starts from a bare
 * DatabaseTest database and uses a second temporary folder for moving the database, for backups
 * and for restore.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using BeltaRen_AllinOne;
using ElroTix;
using Xunit;

namespace Tests
{
    public class SettingsTests : SaleTest
    {
        [Fact]
        public void TaxSettingAddsRefusesAnEmptyOrListedNameAndDeletesThenTheSaleOffersTheNewList()
        {
            List<string> listed = null, messages = new List<string>();
            Dialogs.Run(() => Call(sale, "lnkLblTax_LinkClicked", null, null), form =>
            {
                FormTaxSetting tax = (FormTaxSetting)form;
                // Cell 1 is the tax name and cell 2 its percent, as listed before anything is
                // changed.
                listed = tax.dgvTax.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[1].Value + " " + r.Cells[2].Value).ToList();
                // The first press has an empty name, the second a name already listed, and the
                // third a new name with a percent.
                messages.AddRange(Dialogs.Run(() => tax.btnAddTax.PerformClick()));
                tax.txtbName.Text = "CGST";
                messages.AddRange(Dialogs.Run(() => tax.btnAddTax.PerformClick()));
                tax.txtbName.Text = "IGST";
                tax.txtbPercent.Text = "12";
                messages.AddRange(Dialogs.Run(() => tax.btnAddTax.PerformClick()));
                // Row 1 is SGST, which goes. The delete confirmation is answered Yes by default.
                tax.dgvTax.CurrentCell = tax.dgvTax.Rows[1].Cells[0];
                messages.AddRange(Dialogs.Run(() => Call(tax, "deleteToolStripMenuItem_Click", null, EventArgs.Empty)));
                tax.Close();
            });
            Assert.Equal(new[] { "CGST 6", "SGST 6" }, listed);
            Assert.Equal(new[] { "Please enter a tax name.", "Tax name already exist.", "Tax created successfully.", "Are youe sure want to delete?" }, messages);
            Assert.Equal(new[] { "CGST 6", "IGST 12" }, Query("select taxName || ' ' || taxPercent from taxSetting order by taxId"));
            // After the window closes, the sale's tax combo lists the header item first and then
            // the current tax names.
            Assert.Equal(new[] { "Tax Name", "CGST", "IGST" }, ((DataGridViewComboBoxCell)sale.dgvTax.Rows[0].Cells[0]).Items.Cast<string>());
        }

        [Fact]
        public void AutomaticNumberingGivesThePrefixedNumberAndOffGivesThePlainOne()
        {
            // The year part is the text before the first '/' of the generated invoice number.
            string year = sale.txtbInvoice.Text.Split('/')[0];
            // Opens the numbering settings, sets the automatic flag and the prefix, and saves. The
            // sale form regenerates its invoice number after this.
            Action<bool, string> setNumbering = (auto, prefix) => Dialogs.Run(() => Call(sale, "lnklblInvoice_LinkClicked", null, null), form =>
            {
                FormProductSetting setting = (FormProductSetting)form;
                setting.chkbAuto.Checked = auto;
                setting.txtbPrefix.Text = prefix;
                setting.btnSave.PerformClick();
            });
            setNumbering(true, "CP");
            // The flag is stored as the text True next to the prefix.
            Assert.Equal(new[] { "True|CP" }, Query("select invAuto || '|' || invPrefix from productSetting"));
            Assert.Equal("CP/" + year + "/1", sale.txtbInvoice.Text);
            setNumbering(false, "");
            // With numbering off, the prefix is dropped even though a prefix was stored earlier.
            Assert.Equal(year + "/1", sale.txtbInvoice.Text);
        }

        [Fact]
        public void AddCustomerShowsTheNextIdAddsOneAndTheSaleFindsIt()
        {
            // One customer already exists, so the window should offer cust2 as the next id.
            Execute("insert into customerDetails (custId, custName, custContact) values ('cust1', 'ASHA', '9000000001')");
            List<string> messages = new List<string>();
            string[] before = null, after = null;
            Dialogs.Run(() => Call(sale, "lnklblAdd_LinkClicked", null, null), form =>
            {
                FormAddCustomer add = (FormAddCustomer)form;
                before = new[] { add.lblCustId.Text, add.dgvCustomer.Rows.Count.ToString() };
                messages.AddRange(Dialogs.Run(() => add.btnAdd.PerformClick()));
                add.txtbName.Text = "RAVI";
                add.txtbContact.Text = "9000000002";
                add.txtbAddress.Text = "MG ROAD";
                messages.AddRange(Dialogs.Run(() => add.btnAdd.PerformClick()));
                // After a successful add, the id moves to the next value and the grid shows the
                // new row second.
                after = new[] { add.lblCustId.Text, add.dgvCustomer.Rows.Count.ToString(), add.dgvCustomer.Rows[1].Cells[1].Value.ToString() };
                add.Close();
            });
            Assert.Equal(new[] { "cust2", "1" }, before);
            Assert.Equal(new[] { "Please enter the customer name.", "Customer added successfully." }, messages);
            Assert.Equal(new[] { "cust3", "2", "RAVI" }, after);

            sale.txtbContact.Text = "9000000002";
            // Leaving the contact box finds the customer added through the window and fills in
            // name, address and id.
            Call(sale, "txtbContact_Leave", null, EventArgs.Empty);
            Assert.Equal(new[] { "RAVI", "MG ROAD", "cust2" }, new[] { sale.txtbName.Text, sale.txtbAddress.Text, sale.custId });
        }

        [Fact]
        public void GeneralSettingIsSavedAndKeptAcrossARestart()
        {
            // The window is created directly; the using block disposes it after Save.
            using (FormGeneralSetting setting = new FormGeneralSetting())
            {
                setting.Show();
                Assert.Contains("PDF", setting.cmbPrinter.Items.Cast<string>());
                setting.cmbPrinter.Text = "PDF";
                setting.cmbPaper.Text = "Roll Paper 80 x 297 mm";
                setting.txtbShopName.Text = "CITY PHARMACY";
                setting.txtbShopAddress.Text = "MG ROAD";
                setting.txtbShopContact.Text = "080-1234";
                setting.txtbCurrency.Text = "Rupees";
                setting.btnSave.PerformClick();
            }
            // The values are cleared so that only the reload below can fill them in again.
            globalVar.printerName = globalVar.paperName = globalVar.shopName = globalVar.curName = "";
            // Reopening the database reads the saved settings back into globalVar.
            Program.openDatabase();
            Assert.Equal(new[] { "PDF", "Roll Paper 80 x 297 mm", "CITY PHARMACY", "MG ROAD", "080-1234", "Rupees" }, new[] { globalVar.printerName, globalVar.paperName, globalVar.shopName, globalVar.shopAddress, globalVar.shopContact, globalVar.curName });
        }
    }

    public class DatabaseSettingTests : DatabaseTest
    {
        /// <summary>
        /// A separate folder for each test instance, used as the second database location or as the
        /// backup folder.
        /// </summary>
        readonly string other = Path.Combine(Path.GetTempPath(), "elrotix-other-" + Guid.NewGuid().ToString("N"));

        public override void Dispose()
        {
            base.Dispose();
            // A test may never create the folder, and a missing folder raises a kind of
            // IOException, which is ignored here.
            try { Directory.Delete(other, true); } catch (IOException) { }
        }

        [Fact]
        public void TestAndUpdateMoveTheProgramToAnotherFolderAndTheLanBoxIsRefused()
        {
            // Builds a real database in the other folder and marks it with an OTHER tax. The test
            // then switches back, so the move can be seen later.
            Directory.CreateDirectory(other);
            useFolder(other);
            Program.openDatabase();
            Execute("insert into taxSetting (taxName, taxPercent) values ('OTHER', '1')");
            useFolder(folder);

            using (FormDatabseSetting setting = new FormDatabseSetting())
            {
                setting.Show();
                Assert.Equal(folder, setting.txtbDatabasePath.Text);
                // Ticking the LAN box is refused with a message and the host IP box stays
                // disabled.
                Assert.Equal(new[] { "You can't use this feature in trial version." }, Dialogs.Run(() => Get<CheckBox>(setting, "chkbIp").Checked = true));
                Assert.False(setting.txtbHostIp.Enabled);
                Get<CheckBox>(setting, "chkbIp").Checked = false;

                // A failed test after a good one takes Update back.
                setting.txtbDatabasePath.Text = other;
                Assert.Equal(new[] { "Connection opened." }, Dialogs.Run(() => setting.btnTest.PerformClick()));
                setting.txtbDatabasePath.Text = Path.Combine(other, "missing");
                Assert.Equal(new[] { "Connection not open." }, Dialogs.Run(() => setting.btnTest.PerformClick()));
                // A failed test disables Update again, even after an earlier successful test.
                Assert.False(setting.btnUpdate.Enabled);
                setting.txtbDatabasePath.Text = other;
                Assert.Equal(new[] { "Connection opened." }, Dialogs.Run(() => setting.btnTest.PerformClick()));
                Assert.Equal(new[] { "Databse setting updated successfully." }, Dialogs.Run(() => setting.btnUpdate.PerformClick()));
            }
            // After Update the saved path is the other folder and the host address reads Blank.
            Assert.Equal(new[] { other, "Blank" }, new[] { DatabaseInformation.getDatabasePath(), DatabaseInformation.gethostAddress() });
            // Queries now read the marked database, so the connection moved along with the path.
            Assert.Equal(new[] { "OTHER" }, Query("select taxName from taxSetting"));
        }

        [Fact]
        public void ASavedLanFolderIsShownInTheFormThatTestReads()
        {
            // What Update keeps for the LAN folder \\SERVER\share\db tested at 127.0.0.1.
            DatabaseInformation.setDatabasePath("//127.0.0.1/share/db");
            // Stored as Update would store it: the IP inside the path and the server name as the
            // host.
            DatabaseInformation.setHostAddress("SERVER");
            using (FormDatabseSetting setting = new FormDatabseSetting())
            {
                // Showing the form with a saved host raises the trial message.
                Assert.Equal(new[] { "You can't use this feature in trial version." }, Dialogs.Run(() => setting.Show()));
                // The form puts the IP back in the host box and rebuilds the backslash path with
                // the server name.
                Assert.Equal(new[] { "127.0.0.1", @"\\SERVER\share\db" }, new[] { setting.txtbHostIp.Text, setting.txtbDatabasePath.Text });
            }
        }

        [Fact]
        public void BackupSettingDrivesTheMainWindowsBackupAndRestorePutsABackupBack()
        {
            Directory.CreateDirectory(other);
            using (FormDatabseSetting setting = new FormDatabseSetting())
            {
                setting.Show();
                setting.txtbBackupPath.Text = other;
                // A backup every 2 hours.
                Get<NumericUpDown>(setting, "numHour").Value = 2;
                Assert.Equal(new[] { "Backup setting save successfully." }, Dialogs.Run(() => setting.btnSave.PerformClick()));
            }
            Assert.Equal(new[] { other + "|2" }, Query("select backupPath || '|' || backupHour from generalSettings"));

            using (FormMain main = new FormMain())
            {
                // The first tick writes no file. Once lastBackup is set two hours back, the next
                // tick writes one, so the tick compares lastBackup with the saved hours.
                Call(main, "backupTimer_Tick", null, EventArgs.Empty);
                Assert.Empty(Directory.GetFiles(other));
                typeof(FormMain).GetField("lastBackup", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).SetValue(main, DateTime.Now.AddHours(-2));
                Call(main, "backupTimer_Tick", null, EventArgs.Empty);
            }
            string backup = Assert.Single(Directory.GetFiles(other));
            // The backup file name starts with Backup and today's date written as dd_MM_yyyy.
            Assert.StartsWith("Backup " + DateTime.Now.ToString("dd_MM_yyyy"), Path.GetFileName(backup));

            // Added after the backup, so a successful restore must remove it.
            Execute("insert into taxSetting (taxName, taxPercent) values ('LATER', '1')");
            using (FormDatabseSetting setting = new FormDatabseSetting())
            {
                setting.Show();
                setting.txtbBackupFile.Text = backup;
                // Restore asks for confirmation, answered Yes, and then reports success.
                Assert.Equal(new[] { "If you restore its replace all data." + Environment.NewLine + "Do you continue ?", "Database restore successfully." }, Dialogs.Run(() => setting.btnRestore.PerformClick()));
            }
            Assert.Empty(Query("select taxName from taxSetting"));
            Assert.Equal(2, Directory.GetFiles(other).Length);
            // Before replacing the data, restore keeps one copy of the current database in the
            // database folder.
            Assert.Single(Directory.GetFiles(folder, "BackupBeforeRestore *.sl3"));
        }
    }
}
