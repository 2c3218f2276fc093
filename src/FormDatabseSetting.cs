/*
 * Lets the user choose where the application's SQLite database lives, set the backup location and
 * interval, and restore the database from a backup file. On load it reads the stored database path
 * and host address from DatabaseInformation, and the backup settings from the generalSettings
 * table. A database path change goes through Test, which builds a connection string into the
 * shared connectionString field and tries to open it; after loading, only a successful Test
 * enables Update, which stores the path, the host and that string. Backup settings are written to
 * generalSettings and also kept in globalVar. Restore copies the current database aside twice
 * before overwriting it with the chosen file.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Data.SQLite;
using System.IO;
using BeltaRen_AllinOne;
using System.Linq;

namespace ElroTix
{
    /// <summary>
    /// Holds the settings form; the event handlers share state only through the controls and
    /// connectionString.
    /// </summary>
    public class FormDatabseSetting : Form
    {
        internal TextBox txtbBackupFile;
        internal Button btnBrowseBackupFile;
        internal Button btnSave;
        internal Button btnRestore;
        internal Button btnBrowseBackupLocation;
        internal Label label6;
        private NumericUpDown numHour;
        private GroupBox groupBox3;
        internal Button btnTest;
        internal TextBox txtbBackupPath;
        internal Label label1;
        private CheckBox chkbIp;
        private Label label9;
        internal TextBox txtbHostIp;
        internal Label label5;
        internal Button btnBrowsePath;
        internal Label Label2;
        internal TextBox txtbDatabasePath;
        private GroupBox groupBox1;
        private GroupBox groupBox2;
        internal Label label3;
        internal Button btnUpdate;
        /// <summary>
        /// Written by each Test and read by Update, so it holds the string from the last Test,
        /// failed or not; it stays empty until Test runs.
        /// </summary>
        private string connectionString = "";
        private IContainer components = null;

        public FormDatabseSetting()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Fills the path boxes from the stored settings and the backup boxes from generalSettings,
        /// then leaves Update disabled until a Test succeeds.
        /// </summary>
        private void FormDatabseSetting_Load(object sender, EventArgs e)
        {
            // Open is called only when the connection is Closed, since opening an open connection
            // throws.
            SQLiteConnection mycon = ConnectionClass.sqliteConnection();
            if (mycon.State == System.Data.ConnectionState.Closed)
            {
                mycon.Open();
            }

            string dpth = DatabaseInformation.getDatabasePath();
            // "Blank" marks that no host address was saved, which means the database is local. A
            // LAN path is kept with '/' and the server's address; it is shown with the host's name
            // and '\' again, the form that Test and Update read.
            if (DatabaseInformation.gethostAddress() != "Blank")
            {
                string hostipaddress = dpth.Split(new char[] { '/' }, StringSplitOptions.RemoveEmptyEntries).FirstOrDefault();

                txtbHostIp.Text = hostipaddress;
                dpth = dpth.Replace(hostipaddress, DatabaseInformation.gethostAddress()).Replace("/", "\\");
                txtbDatabasePath.Text = dpth;
                chkbIp.Checked = true;
            }
            else
            {
                chkbIp.Checked = false;
                txtbHostIp.Enabled = false;
                txtbDatabasePath.Text = dpth;
            }

            SQLiteCommand cmd = mycon.CreateCommand();
            string CommandText = "select backupPath,backupHour from generalSettings";
            cmd.CommandText = CommandText;
            SQLiteDataReader dr = cmd.ExecuteReader();
            if (dr.HasRows)
            {
                // Every row is read, so when there are several rows the last one's values stay in
                // the boxes.
                while (dr.Read())
                {
                    txtbBackupPath.Text = dr["backupPath"].ToString();
                    try
                    {
                        // An empty or non-numeric value, or one outside numHour's range of 0 to 5,
                        // throws and falls back to 1.
                        numHour.Value = Convert.ToInt32(dr["backupHour"].ToString());
                    }
                    catch
                    {
                        numHour.Value = 1;
                    }
                }
            }
            dr.Close();
            mycon.Close();
            // Filling txtbDatabasePath above does not disable Update, because TextChanged disables
            // it only on empty text, so it is done here.
            btnUpdate.Enabled = false;
        }

        private void btnBrowsePath_Click(object sender, EventArgs e)
        {
            FolderBrowserDialog fbd = new FolderBrowserDialog();
            fbd.Description = Application.ProductName + " select database path.";
            if (fbd.ShowDialog() == DialogResult.OK)
            {
                // A folder is accepted only if it holds CPMSR.sl3; the box keeps just the folder,
                // and Test appends the file name.
                if (File.Exists(fbd.SelectedPath + @"\CPMSR.sl3"))
                {
                    txtbDatabasePath.Text = fbd.SelectedPath;
                }
                else
                {
                    MessageBox.Show("No databse found in the selected location.", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
        }

        /// <summary>
        /// Builds a connection string from the boxes, tries to open it, and enables Update only if
        /// the open succeeds.
        /// </summary>
        private void btnTest_Click(object sender, EventArgs e)
        {
            if (txtbDatabasePath.Text != "")
            {
                connectionString = "Data Source=" + txtbDatabasePath.Text + @"\CPMSR.sl3;Version=3;Password=YOUR_DB_PASSWORD;";

                if (chkbIp.Checked == true)
                {
                    if (txtbHostIp.Text == "")
                    {
                        MessageBox.Show("Please enter the server ip.", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        txtbHostIp.Select();
                        return;
                    }
                    else
                    {
                        string path = txtbDatabasePath.Text.TrimEnd();

                        string hostipaddress = path.Split(new char[] { '\\' }, StringSplitOptions.RemoveEmptyEntries).FirstOrDefault();


                        path = path.Replace(hostipaddress, txtbHostIp.Text).Replace("\\", "/");

                        connectionString = "Data Source=" + path + "/CPMSR.sl3;Version=3;Password=YOUR_DB_PASSWORD;";

                    }
                }

                // FailIfMissing makes a folder without the database fail the test, where opening
                // would otherwise create an empty one. An open failure is swallowed here; the
                // connection state checked below decides which message is shown.
                SQLiteConnection mycon = new SQLiteConnection(connectionString + "FailIfMissing=True;");
                try
                {
                    mycon.Open();
                }
                catch
                {
                }

                // The state's text is compared; an open that threw leaves it Closed.
                if (mycon.State.ToString() == "Closed")
                {
                    MessageBox.Show("Connection not open.", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    // connectionString now holds the failed string, so an earlier test no longer
                    // lets Update save it.
                    btnUpdate.Enabled = false;
                }
                else
                {
                    MessageBox.Show("Connection opened.", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    mycon.Close();
                    btnUpdate.Enabled = true;
                }
            }
            else
            {
                MessageBox.Show("No database path found." + Environment.NewLine + "Please select a database path.", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }



        }

        /// <summary>
        /// Stores the shown path in its stored form, together with the host name taken from it and
        /// the last tested connection string.
        /// </summary>
        private void btnUpdate_Click(object sender, EventArgs e)
        {
            string dpth = txtbDatabasePath.Text.TrimEnd();
            string host = "";
            if (chkbIp.Checked == true)
            {
                // When the box is unchecked, host stays empty and the path is stored exactly as
                // shown.
                host = dpth.Split(new char[] { '\\' }, StringSplitOptions.RemoveEmptyEntries).FirstOrDefault();
                dpth = dpth.Replace(host, txtbHostIp.Text.TrimEnd()).Replace("\\", "/");
            }


            DatabaseInformation.setDatabasePath(dpth);
            DatabaseInformation.setHostAddress(host);
            // Update is enabled only after a successful Test, so this is the string that last
            // opened.
            DatabaseInformation.setConnectionString(connectionString);

            btnUpdate.Enabled = false;

            MessageBox.Show("Databse setting updated successfully.", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }

        private void btnBrowseBackupLocation_Click(object sender, EventArgs e)
        {
            FolderBrowserDialog fbd = new FolderBrowserDialog();
            fbd.Description = Application.ProductName + " select backup path.";
            if (fbd.ShowDialog() == DialogResult.OK)
            {
                txtbBackupPath.Text = fbd.SelectedPath;
            }
        }

        private void chkbIp_CheckedChanged(object sender, EventArgs e)
        {
            if (chkbIp.Checked == true)
            {
                // In the demo license the handler returns before the host field is enabled, so it
                // stays disabled.
                if (CheckProductStatus.licenseType == "Demo")
                {
                    MessageBox.Show("You can't use this feature in trial version.", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }

                if (DatabaseInformation.gethostAddress() != "Blank")
                {
                    string dpth = DatabaseInformation.getDatabasePath();
                    string hostipaddress = dpth.Split(new char[] { '/' }, StringSplitOptions.RemoveEmptyEntries).FirstOrDefault();

                    txtbHostIp.Text = hostipaddress;
                    dpth = dpth.Replace(hostipaddress, DatabaseInformation.gethostAddress()).Replace("/", "\\");
                    txtbDatabasePath.Text = dpth;
                    // Checked is already true here, so setting it does not raise CheckedChanged
                    // again.
                    chkbIp.Checked = true;
                }

                txtbHostIp.Enabled = true;
                txtbHostIp.Select();
            }
            else
            {
                // Unchecking clears and disables only the host field; the path box keeps its text.
                txtbHostIp.Clear();
                txtbHostIp.Enabled = false;
            }
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            // Only the path is checked; numHour always holds a value between 0 and 5.
            if (txtbBackupPath.Text == "")
            {
                MessageBox.Show("Please select a backup path.", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }

            SQLiteConnection mycon = ConnectionClass.sqliteConnection();

            if (mycon.State == System.Data.ConnectionState.Closed)
            {
                mycon.Open();
            }

            SQLiteCommand cmd = mycon.CreateCommand();
            // There is no WHERE clause, so every row of generalSettings gets these values.
            string CommandText = "update generalSettings set backupPath=:backupPath,backupHour=:backupHour ";
            cmd.CommandText = CommandText;
            cmd.Parameters.AddWithValue("backupPath", txtbBackupPath.Text);
            // The hour is stored as text, for example "3", which Load parses back with
            // Convert.ToInt32.
            cmd.Parameters.AddWithValue("backupHour", numHour.Value.ToString());
            cmd.ExecuteNonQuery();

            mycon.Close();

            // The in-memory copies are updated as well as the table.
            globalVar.backupPath = txtbBackupPath.Text;
            globalVar.backupHour = Convert.ToInt32(numHour.Value);

            MessageBox.Show("Backup setting save successfully.", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }

        private void txtbDatabasePath_TextChanged(object sender, EventArgs e)
        {
            // Only clearing the path disables Update; any other change leaves the button as it
            // was.
            if (txtbDatabasePath.Text == "")
            {
                btnUpdate.Enabled = false;
            }
        }

        private void btnUpdate_EnabledChanged(object sender, EventArgs e)
        {
            if (btnUpdate.Enabled == true)
            {
                // Enabled uses the same dark color as the other action buttons, and disabled uses
                // gray.
                btnUpdate.BackColor = Color.FromArgb(45, 58, 66);
            }
            else
            {
                btnUpdate.BackColor = Color.DimGray;
            }
        }

        private void btnBrowseBackupFile_Click(object sender, EventArgs e)
        {
            OpenFileDialog dlg = new OpenFileDialog();
            dlg.Title = Application.ProductName + " Select Backup File";
            dlg.Filter = "Backup File|*.sl3";
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                txtbBackupFile.Text = dlg.FileName;
            }
        }

        /// <summary>
        /// After a confirmation, saves two copies of the current database and then overwrites it
        /// with the chosen .sl3 file.
        /// </summary>
        private void btnRestore_Click(object sender, EventArgs e)
        {
            if (txtbBackupFile.Text != "")
            {
                if (MessageBox.Show("If you restore its replace all data." + Environment.NewLine + "Do you continue ?", Application.ProductName, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    // The name has the form "BackupBeforeRestore dd_MM_yyyy HH_mm.sl3" with minute
                    // resolution, so a second restore in the same minute finds the file present,
                    // and the copy below throws.
                    string restoreFileName = @"BackupBeforeRestore " + DateTime.Now.Day.ToString("00") + "_" + DateTime.Now.Month.ToString("00") + "_" + DateTime.Now.Year.ToString("0000") + " " + DateTime.Now.Hour.ToString("00") + "_" + DateTime.Now.Minute.ToString("00") + ".sl3";
                    string selectedFileName = Path.GetFileName(txtbBackupFile.Text);
                    // Removing the file name leaves the folder with its trailing separator, so the
                    // new name can be appended directly.
                    string selectedPath = txtbBackupFile.Text.Replace(selectedFileName, "");


                    
                    // Both copies are made without overwrite and before the database is replaced,
                    // so if either throws the current database is left untouched.
                    File.Copy(DatabaseInformation.getDatabasePath()+ @"\CPMSR.sl3", selectedPath + restoreFileName);
                    File.Copy(DatabaseInformation.getDatabasePath()+ @"\CPMSR.sl3", DatabaseInformation.getDatabasePath()+ @"\" + restoreFileName);
                    // The overwrite flag is set so the restore replaces the existing CPMSR.sl3.
                    File.Copy(txtbBackupFile.Text, DatabaseInformation.getDatabasePath()+ @"\CPMSR.sl3", true);

                    



                    MessageBox.Show("Database restore successfully.", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
            else
            {
                MessageBox.Show("Please select a backup file.", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        private void FormDatabseSetting_Paint(object sender, PaintEventArgs e)
        {
            // Draws a 2-pixel gray border around the client area, since the form uses a fixed
            // single border.
            using (Pen pen = new Pen(Color.Gray, 2)) e.Graphics.DrawRectangle(pen, this.DisplayRectangle);
        }

        protected override void Dispose(bool disposing)
        {
            // Frees the components container when disposing; base.Dispose runs in every case.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates, places and styles the controls and wires every handler. numHour is limited to 0
        /// through 5 and read-only, so the hour is changed with its arrows. The path and file boxes
        /// are read-only, so only the Browse buttons and code change them.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FormDatabseSetting));
            txtbBackupFile = new TextBox();
            btnBrowseBackupFile = new Button();
            btnSave = new Button();
            btnRestore = new Button();
            btnBrowseBackupLocation = new Button();
            label6 = new Label();
            numHour = new NumericUpDown();
            groupBox3 = new GroupBox();
            btnTest = new Button();
            txtbBackupPath = new TextBox();
            label1 = new Label();
            chkbIp = new CheckBox();
            label9 = new Label();
            txtbHostIp = new TextBox();
            label5 = new Label();
            btnBrowsePath = new Button();
            Label2 = new Label();
            txtbDatabasePath = new TextBox();
            groupBox1 = new GroupBox();
            btnUpdate = new Button();
            groupBox2 = new GroupBox();
            label3 = new Label();
            ((ISupportInitialize)numHour).BeginInit();
            groupBox3.SuspendLayout();
            groupBox1.SuspendLayout();
            groupBox2.SuspendLayout();
            SuspendLayout();
            // txtbBackupFile
            txtbBackupFile.BackColor = Color.Gainsboro;
            txtbBackupFile.Font = new Font("Segoe UI", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            txtbBackupFile.ForeColor = Color.Black;
            txtbBackupFile.Location = new Point(98, 29);
            txtbBackupFile.MaxLength = 500;
            txtbBackupFile.Name = "txtbBackupFile";
            txtbBackupFile.ReadOnly = true;
            txtbBackupFile.Size = new Size(352, 25);
            txtbBackupFile.TabIndex = 6129;
            // btnBrowseBackupFile
            btnBrowseBackupFile.BackColor = Color.Silver;
            btnBrowseBackupFile.Cursor = Cursors.Hand;
            btnBrowseBackupFile.FlatAppearance.BorderColor = Color.DimGray;
            btnBrowseBackupFile.FlatStyle = FlatStyle.Flat;
            btnBrowseBackupFile.Font = new Font("Calibri", 9.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
            btnBrowseBackupFile.Location = new Point(457, 26);
            btnBrowseBackupFile.Name = "btnBrowseBackupFile";
            btnBrowseBackupFile.Size = new Size(77, 30);
            btnBrowseBackupFile.TabIndex = 6110;
            btnBrowseBackupFile.Text = "Browse";
            btnBrowseBackupFile.UseVisualStyleBackColor = false;
            btnBrowseBackupFile.Click += new EventHandler(btnBrowseBackupFile_Click);
            // btnSave
            btnSave.BackColor = Color.FromArgb(45, 58, 66);
            btnSave.Cursor = Cursors.Hand;
            btnSave.FlatAppearance.BorderColor = Color.DarkGray;
            btnSave.FlatAppearance.BorderSize = 2;
            btnSave.FlatStyle = FlatStyle.Flat;
            btnSave.Font = new Font("Segoe UI Semibold", 9.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
            btnSave.ForeColor = Color.White;
            btnSave.ImageAlign = ContentAlignment.MiddleLeft;
            btnSave.Location = new Point(457, 63);
            btnSave.Margin = new Padding(4, 3, 4, 3);
            btnSave.Name = "btnSave";
            btnSave.Size = new Size(77, 30);
            btnSave.TabIndex = 6128;
            btnSave.Text = "Save";
            btnSave.UseVisualStyleBackColor = false;
            btnSave.Click += new EventHandler(btnSave_Click);
            // btnRestore
            btnRestore.BackColor = Color.FromArgb(45, 58, 66);
            btnRestore.Cursor = Cursors.Hand;
            btnRestore.FlatAppearance.BorderColor = Color.DarkGray;
            btnRestore.FlatAppearance.BorderSize = 2;
            btnRestore.FlatStyle = FlatStyle.Flat;
            btnRestore.Font = new Font("Segoe UI Semibold", 9.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
            btnRestore.ForeColor = Color.White;
            btnRestore.Location = new Point(405, 62);
            btnRestore.Name = "btnRestore";
            btnRestore.Size = new Size(129, 30);
            btnRestore.TabIndex = 6111;
            btnRestore.Text = "Restore  Database";
            btnRestore.UseVisualStyleBackColor = false;
            btnRestore.Click += new EventHandler(btnRestore_Click);
            // btnBrowseBackupLocation
            btnBrowseBackupLocation.BackColor = Color.Silver;
            btnBrowseBackupLocation.Cursor = Cursors.Hand;
            btnBrowseBackupLocation.FlatAppearance.BorderColor = Color.DimGray;
            btnBrowseBackupLocation.FlatStyle = FlatStyle.Flat;
            btnBrowseBackupLocation.Font = new Font("Calibri", 9.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
            btnBrowseBackupLocation.Location = new Point(457, 23);
            btnBrowseBackupLocation.Name = "btnBrowseBackupLocation";
            btnBrowseBackupLocation.Size = new Size(77, 30);
            btnBrowseBackupLocation.TabIndex = 6110;
            btnBrowseBackupLocation.Text = "Browse";
            btnBrowseBackupLocation.UseVisualStyleBackColor = false;
            btnBrowseBackupLocation.Click += new EventHandler(btnBrowseBackupLocation_Click);
            // label6
            label6.AutoSize = true;
            label6.Font = new Font("Segoe UI", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            label6.ForeColor = Color.Black;
            label6.Location = new Point(13, 32);
            label6.Name = "label6";
            label6.Size = new Size(79, 17);
            label6.TabIndex = 6056;
            label6.Text = "Backup File :";
            // numHour
            numHour.BackColor = Color.Gainsboro;
            numHour.Location = new Point(126, 65);
            numHour.Maximum = new decimal(new int[] { 5, 0, 0, 0 });
            numHour.Name = "numHour";
            numHour.ReadOnly = true;
            numHour.Size = new Size(96, 25);
            numHour.TabIndex = 6059;
            // groupBox3
            groupBox3.Controls.Add(txtbBackupFile);
            groupBox3.Controls.Add(label6);
            groupBox3.Controls.Add(btnBrowseBackupFile);
            groupBox3.Controls.Add(btnRestore);
            groupBox3.Location = new Point(4, 251);
            groupBox3.Name = "groupBox3";
            groupBox3.Size = new Size(544, 101);
            groupBox3.TabIndex = 6144;
            groupBox3.TabStop = false;
            groupBox3.Text = "Restore Database";
            // btnTest
            btnTest.BackColor = Color.FromArgb(232, 67, 66);
            btnTest.Cursor = Cursors.Hand;
            btnTest.FlatAppearance.BorderColor = Color.DarkGray;
            btnTest.FlatAppearance.BorderSize = 2;
            btnTest.FlatStyle = FlatStyle.Flat;
            btnTest.Font = new Font("Segoe UI Semibold", 9.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
            btnTest.ForeColor = Color.White;
            btnTest.Location = new Point(332, 72);
            btnTest.Name = "btnTest";
            btnTest.Size = new Size(122, 30);
            btnTest.TabIndex = 6135;
            btnTest.Text = "Test Connection";
            btnTest.UseVisualStyleBackColor = false;
            btnTest.Click += new EventHandler(btnTest_Click);
            // txtbBackupPath
            txtbBackupPath.BackColor = Color.Gainsboro;
            txtbBackupPath.Font = new Font("Segoe UI", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            txtbBackupPath.ForeColor = Color.Black;
            txtbBackupPath.Location = new Point(130, 160);
            txtbBackupPath.MaxLength = 500;
            txtbBackupPath.Name = "txtbBackupPath";
            txtbBackupPath.ReadOnly = true;
            txtbBackupPath.Size = new Size(324, 25);
            txtbBackupPath.TabIndex = 6134;
            // label1
            label1.AutoSize = true;
            label1.Font = new Font("Segoe UI", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            label1.ForeColor = Color.Black;
            label1.Location = new Point(13, 32);
            label1.Name = "label1";
            label1.Size = new Size(109, 17);
            label1.TabIndex = 6056;
            label1.Text = "Backup Location :";
            // chkbIp
            chkbIp.AutoSize = true;
            chkbIp.Location = new Point(20, 78);
            chkbIp.Name = "chkbIp";
            chkbIp.Size = new Size(76, 21);
            chkbIp.TabIndex = 6141;
            chkbIp.Text = "Host Ip :";
            chkbIp.UseVisualStyleBackColor = true;
            chkbIp.CheckedChanged += new EventHandler(chkbIp_CheckedChanged);
            // label9
            label9.AutoSize = true;
            label9.Font = new Font("Segoe UI", 9F);
            label9.ForeColor = Color.DimGray;
            label9.Location = new Point(112, 104);
            label9.Name = "label9";
            label9.Size = new Size(143, 15);
            label9.TabIndex = 6140;
            label9.Text = "(Use for LAN Connection)";
            // txtbHostIp
            txtbHostIp.BackColor = Color.Gainsboro;
            txtbHostIp.Font = new Font("Segoe UI", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            txtbHostIp.ForeColor = Color.Black;
            txtbHostIp.Location = new Point(116, 76);
            txtbHostIp.MaxLength = 500;
            txtbHostIp.Name = "txtbHostIp";
            txtbHostIp.Size = new Size(202, 25);
            txtbHostIp.TabIndex = 6139;
            // label5
            label5.AutoSize = true;
            label5.Font = new Font("Segoe UI", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            label5.ForeColor = Color.Black;
            label5.Location = new Point(234, 201);
            label5.Name = "label5";
            label5.Size = new Size(37, 17);
            label5.TabIndex = 6138;
            label5.Text = "Hour";
            // btnBrowsePath
            btnBrowsePath.BackColor = Color.Silver;
            btnBrowsePath.Cursor = Cursors.Hand;
            btnBrowsePath.FlatAppearance.BorderColor = Color.DimGray;
            btnBrowsePath.FlatStyle = FlatStyle.Flat;
            btnBrowsePath.Font = new Font("Calibri", 9.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
            btnBrowsePath.Location = new Point(461, 29);
            btnBrowsePath.Name = "btnBrowsePath";
            btnBrowsePath.Size = new Size(77, 30);
            btnBrowsePath.TabIndex = 6137;
            btnBrowsePath.Text = "Browse";
            btnBrowsePath.UseVisualStyleBackColor = false;
            btnBrowsePath.Click += new EventHandler(btnBrowsePath_Click);
            // Label2
            Label2.AutoSize = true;
            Label2.Font = new Font("Segoe UI", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            Label2.ForeColor = Color.Black;
            Label2.Location = new Point(17, 31);
            Label2.Name = "Label2";
            Label2.Size = new Size(99, 17);
            Label2.TabIndex = 6133;
            Label2.Text = "Database Path :";
            // txtbDatabasePath
            txtbDatabasePath.BackColor = Color.Gainsboro;
            txtbDatabasePath.Font = new Font("Segoe UI", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            txtbDatabasePath.ForeColor = Color.Black;
            txtbDatabasePath.Location = new Point(116, 31);
            txtbDatabasePath.MaxLength = 500;
            txtbDatabasePath.Name = "txtbDatabasePath";
            txtbDatabasePath.ReadOnly = true;
            txtbDatabasePath.Size = new Size(338, 25);
            txtbDatabasePath.TabIndex = 6132;
            txtbDatabasePath.TextChanged += new EventHandler(txtbDatabasePath_TextChanged);
            // groupBox1
            groupBox1.Controls.Add(btnUpdate);
            groupBox1.Location = new Point(4, 6);
            groupBox1.Name = "groupBox1";
            groupBox1.Size = new Size(544, 122);
            groupBox1.TabIndex = 6142;
            groupBox1.TabStop = false;
            groupBox1.Text = "Current Database";
            // btnUpdate
            btnUpdate.BackColor = Color.FromArgb(45, 58, 66);
            btnUpdate.Cursor = Cursors.Hand;
            btnUpdate.FlatAppearance.BorderColor = Color.DarkGray;
            btnUpdate.FlatAppearance.BorderSize = 2;
            btnUpdate.FlatStyle = FlatStyle.Flat;
            btnUpdate.Font = new Font("Segoe UI Semibold", 9.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
            btnUpdate.ForeColor = Color.White;
            btnUpdate.ImageAlign = ContentAlignment.MiddleLeft;
            btnUpdate.Location = new Point(457, 66);
            btnUpdate.Margin = new Padding(4, 3, 4, 3);
            btnUpdate.Name = "btnUpdate";
            btnUpdate.Size = new Size(77, 30);
            btnUpdate.TabIndex = 6136;
            btnUpdate.Text = "Save";
            btnUpdate.UseVisualStyleBackColor = false;
            btnUpdate.EnabledChanged += new EventHandler(btnUpdate_EnabledChanged);
            btnUpdate.Click += new EventHandler(btnUpdate_Click);
            // groupBox2
            groupBox2.Controls.Add(btnSave);
            groupBox2.Controls.Add(label1);
            groupBox2.Controls.Add(label3);
            groupBox2.Controls.Add(btnBrowseBackupLocation);
            groupBox2.Controls.Add(numHour);
            groupBox2.Location = new Point(4, 134);
            groupBox2.Name = "groupBox2";
            groupBox2.Size = new Size(544, 111);
            groupBox2.TabIndex = 6143;
            groupBox2.TabStop = false;
            groupBox2.Text = "Backup Database";
            // label3
            label3.AutoSize = true;
            label3.Font = new Font("Segoe UI", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            label3.ForeColor = Color.Black;
            label3.Location = new Point(13, 70);
            label3.Name = "label3";
            label3.Size = new Size(80, 17);
            label3.TabIndex = 6058;
            label3.Text = "Backup per :";
            // FormDatabseSetting
            AutoScaleDimensions = new SizeF(7F, 17F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(553, 359);
            Controls.Add(groupBox3);
            Controls.Add(btnTest);
            Controls.Add(txtbBackupPath);
            Controls.Add(chkbIp);
            Controls.Add(label9);
            Controls.Add(txtbHostIp);
            Controls.Add(label5);
            Controls.Add(btnBrowsePath);
            Controls.Add(Label2);
            Controls.Add(txtbDatabasePath);
            Controls.Add(groupBox1);
            Controls.Add(groupBox2);
            Font = new Font("Segoe UI", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            FormBorderStyle = FormBorderStyle.FixedSingle;
            Icon = (Icon)resources.GetObject("$this.Icon");
            Margin = new Padding(3, 4, 3, 4);
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "FormDatabseSetting";
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterScreen;
            Text = "Databse Setting";
            Load += new EventHandler(FormDatabseSetting_Load);
            Paint += new PaintEventHandler(FormDatabseSetting_Paint);
            ((ISupportInitialize)numHour).EndInit();
            groupBox3.ResumeLayout(false);
            groupBox3.PerformLayout();
            groupBox1.ResumeLayout(false);
            groupBox2.ResumeLayout(false);
            groupBox2.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
