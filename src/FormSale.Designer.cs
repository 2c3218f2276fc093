namespace ElroTix
{
    partial class FormSale
    {
        #region Windows Form Designer generated code
        /// <summary>
        /// Lays out the sale form. Event handlers are attached last, after every box holds its
        /// starting text, because several TextChanged handlers convert the text of other boxes.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.Panel4 = new System.Windows.Forms.Panel();
            this.label14 = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.Label15 = new System.Windows.Forms.Label();
            this.txtbInvoice = new System.Windows.Forms.TextBox();
            this.lnklblInvoice = new System.Windows.Forms.LinkLabel();
            this.Label4 = new System.Windows.Forms.Label();
            this.dtpDate = new System.Windows.Forms.DateTimePicker();
            this.lnklblUpdateInvoice = new System.Windows.Forms.LinkLabel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.label5 = new System.Windows.Forms.Label();
            this.lblInvoice = new System.Windows.Forms.Label();
            this.Label35 = new System.Windows.Forms.Label();
            this.txtbContact = new System.Windows.Forms.TextBox();
            this.lnklblAdd = new System.Windows.Forms.LinkLabel();
            this.Label3 = new System.Windows.Forms.Label();
            this.txtbName = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.txtbAddress = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.txtGst = new System.Windows.Forms.TextBox();
            this.label20 = new System.Windows.Forms.Label();
            this.cmbGstType = new System.Windows.Forms.ComboBox();
            this.Label34 = new System.Windows.Forms.Label();
            this.txtDrnm = new System.Windows.Forms.TextBox();
            this.label22 = new System.Windows.Forms.Label();
            this.label23 = new System.Windows.Forms.Label();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.label10 = new System.Windows.Forms.Label();
            this.txtbProdName = new System.Windows.Forms.TextBox();
            this.lnklblRelateds = new System.Windows.Forms.LinkLabel();
            this.Label25 = new System.Windows.Forms.Label();
            this.txtCmpnyNm = new System.Windows.Forms.TextBox();
            this.Label40 = new System.Windows.Forms.Label();
            this.txtbHsn = new System.Windows.Forms.TextBox();
            this.lnkLblTax = new System.Windows.Forms.LinkLabel();
            this.btnReset = new System.Windows.Forms.Button();
            this.Label26 = new System.Windows.Forms.Label();
            this.txtbBatch = new System.Windows.Forms.TextBox();
            this.Label9 = new System.Windows.Forms.Label();
            this.txtbRack = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.txtbMfgDate = new System.Windows.Forms.TextBox();
            this.Label27 = new System.Windows.Forms.Label();
            this.txtbExpiry = new System.Windows.Forms.TextBox();
            this.Label39 = new System.Windows.Forms.Label();
            this.txtbUnit = new System.Windows.Forms.TextBox();
            this.lblmrp = new System.Windows.Forms.Label();
            this.txtbMrp = new System.Windows.Forms.TextBox();
            this.Label13 = new System.Windows.Forms.Label();
            this.txtbSaleRate = new System.Windows.Forms.TextBox();
            this.Label12 = new System.Windows.Forms.Label();
            this.txtbDiscount = new System.Windows.Forms.TextBox();
            this.Label18 = new System.Windows.Forms.Label();
            this.Label19 = new System.Windows.Forms.Label();
            this.txtbGstpercent = new System.Windows.Forms.TextBox();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.Label28 = new System.Windows.Forms.Label();
            this.txtbCurrentStock = new System.Windows.Forms.TextBox();
            this.Label11 = new System.Windows.Forms.Label();
            this.txtbTStock = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.txtbProdQuan = new System.Windows.Forms.TextBox();
            this.cmbProdCat = new System.Windows.Forms.ComboBox();
            this.btnMoreStock = new System.Windows.Forms.Button();
            this.Panel7 = new System.Windows.Forms.Panel();
            this.panelRetail = new System.Windows.Forms.Panel();
            this.Label6 = new System.Windows.Forms.Label();
            this.txtbRetailStock = new System.Windows.Forms.TextBox();
            this.txtbRtlQty = new System.Windows.Forms.TextBox();
            this.cmbRtlCat = new System.Windows.Forms.ComboBox();
            this.lblStkId = new System.Windows.Forms.Label();
            this.lblProdId = new System.Windows.Forms.Label();
            this.dgvTax = new System.Windows.Forms.DataGridView();
            this.btnAdd = new System.Windows.Forms.Button();
            this.dgvSales = new System.Windows.Forms.DataGridView();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.panel2 = new System.Windows.Forms.Panel();
            this.label21 = new System.Windows.Forms.Label();
            this.lblAmntWord = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.lblTotal = new System.Windows.Forms.Label();
            this.label31 = new System.Windows.Forms.Label();
            this.txtbTtlDsc = new System.Windows.Forms.TextBox();
            this.label30 = new System.Windows.Forms.Label();
            this.lblTax = new System.Windows.Forms.Label();
            this.label32 = new System.Windows.Forms.Label();
            this.lblGdTotal = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.lblPrice = new System.Windows.Forms.Label();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.Column3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.brrName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column9 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column8 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.TaxAmount = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.prodId = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.expDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.taxIds = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.itemStock = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.rtlStock = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.hsnCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.stockId = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.batchNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewComboBoxColumn1 = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.dataGridViewTextBoxColumn11 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column11 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.editToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.deleteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            ((System.ComponentModel.ISupportInitialize)(this.dgvTax)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvSales)).BeginInit();
            this.contextMenuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // Panel4
            // 
            this.Panel4.BackColor = System.Drawing.Color.FromArgb(72, 126, 176);
            this.Panel4.Controls.Add(this.label14);
            this.Panel4.Location = new System.Drawing.Point(0, 0);
            this.Panel4.Name = "Panel4";
            this.Panel4.Size = new System.Drawing.Size(1000, 24);
            this.Panel4.TabIndex = 0;
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.ForeColor = System.Drawing.Color.White;
            this.label14.Font = new System.Drawing.Font("Segoe UI Semibold", 9.75F, System.Drawing.FontStyle.Bold);
            this.label14.Location = new System.Drawing.Point(4, 3);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(120, 17);
            this.label14.TabIndex = 1;
            this.label14.Text = "Sale Entry";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.Label15);
            this.groupBox1.Controls.Add(this.txtbInvoice);
            this.groupBox1.Controls.Add(this.lnklblInvoice);
            this.groupBox1.Controls.Add(this.Label4);
            this.groupBox1.Controls.Add(this.dtpDate);
            this.groupBox1.Controls.Add(this.lnklblUpdateInvoice);
            this.groupBox1.Controls.Add(this.panel1);
            this.groupBox1.Controls.Add(this.Label35);
            this.groupBox1.Controls.Add(this.txtbContact);
            this.groupBox1.Controls.Add(this.lnklblAdd);
            this.groupBox1.Controls.Add(this.Label3);
            this.groupBox1.Controls.Add(this.txtbName);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.txtbAddress);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.txtGst);
            this.groupBox1.Controls.Add(this.label20);
            this.groupBox1.Controls.Add(this.cmbGstType);
            this.groupBox1.Controls.Add(this.Label34);
            this.groupBox1.Controls.Add(this.txtDrnm);
            this.groupBox1.Controls.Add(this.label22);
            this.groupBox1.Controls.Add(this.label23);
            this.groupBox1.Location = new System.Drawing.Point(5, 26);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(990, 112);
            this.groupBox1.TabIndex = 2;
            this.groupBox1.Text = "Customer";
            // 
            // Label15
            // 
            this.Label15.AutoSize = true;
            this.Label15.Location = new System.Drawing.Point(10, 22);
            this.Label15.Name = "Label15";
            this.Label15.Size = new System.Drawing.Size(80, 17);
            this.Label15.TabIndex = 3;
            this.Label15.Text = "Invoice No :";
            // 
            // txtbInvoice
            // 
            this.txtbInvoice.BackColor = System.Drawing.Color.Gainsboro;
            this.txtbInvoice.Location = new System.Drawing.Point(95, 19);
            this.txtbInvoice.Name = "txtbInvoice";
            this.txtbInvoice.Size = new System.Drawing.Size(150, 25);
            this.txtbInvoice.TabIndex = 4;
            // 
            // lnklblInvoice
            // 
            this.lnklblInvoice.AutoSize = true;
            this.lnklblInvoice.Location = new System.Drawing.Point(250, 22);
            this.lnklblInvoice.Name = "lnklblInvoice";
            this.lnklblInvoice.Size = new System.Drawing.Size(95, 17);
            this.lnklblInvoice.TabIndex = 5;
            this.lnklblInvoice.Text = "Invoice Setting";
            // 
            // Label4
            // 
            this.Label4.AutoSize = true;
            this.Label4.Location = new System.Drawing.Point(355, 22);
            this.Label4.Name = "Label4";
            this.Label4.Size = new System.Drawing.Size(45, 17);
            this.Label4.TabIndex = 6;
            this.Label4.Text = "Date :";
            // 
            // dtpDate
            // 
            this.dtpDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpDate.CustomFormat = "dd/MM/yyyy";
            this.dtpDate.Location = new System.Drawing.Point(400, 19);
            this.dtpDate.Name = "dtpDate";
            this.dtpDate.Size = new System.Drawing.Size(120, 25);
            this.dtpDate.TabIndex = 7;
            // 
            // lnklblUpdateInvoice
            // 
            this.lnklblUpdateInvoice.AutoSize = true;
            this.lnklblUpdateInvoice.Location = new System.Drawing.Point(530, 22);
            this.lnklblUpdateInvoice.Name = "lnklblUpdateInvoice";
            this.lnklblUpdateInvoice.Size = new System.Drawing.Size(100, 17);
            this.lnklblUpdateInvoice.TabIndex = 8;
            this.lnklblUpdateInvoice.Text = "Update Invoice";
            // 
            // panel1
            // 
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.label5);
            this.panel1.Controls.Add(this.lblInvoice);
            this.panel1.Location = new System.Drawing.Point(660, 15);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(320, 28);
            this.panel1.TabIndex = 9;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(3, 4);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(60, 17);
            this.label5.TabIndex = 10;
            this.label5.Text = "Invoice :";
            // 
            // lblInvoice
            // 
            this.lblInvoice.AutoSize = false;
            this.lblInvoice.Location = new System.Drawing.Point(65, 4);
            this.lblInvoice.Name = "lblInvoice";
            this.lblInvoice.Size = new System.Drawing.Size(250, 17);
            this.lblInvoice.TabIndex = 11;
            this.lblInvoice.Text = "";
            // 
            // Label35
            // 
            this.Label35.AutoSize = true;
            this.Label35.Location = new System.Drawing.Point(10, 52);
            this.Label35.Name = "Label35";
            this.Label35.Size = new System.Drawing.Size(80, 17);
            this.Label35.TabIndex = 12;
            this.Label35.Text = "Contact :";
            // 
            // txtbContact
            // 
            this.txtbContact.BackColor = System.Drawing.Color.Gainsboro;
            this.txtbContact.MaxLength = 15;
            this.txtbContact.Location = new System.Drawing.Point(95, 49);
            this.txtbContact.Name = "txtbContact";
            this.txtbContact.Size = new System.Drawing.Size(150, 25);
            this.txtbContact.TabIndex = 13;
            // 
            // lnklblAdd
            // 
            this.lnklblAdd.AutoSize = true;
            this.lnklblAdd.Location = new System.Drawing.Point(250, 52);
            this.lnklblAdd.Name = "lnklblAdd";
            this.lnklblAdd.Size = new System.Drawing.Size(95, 17);
            this.lnklblAdd.TabIndex = 14;
            this.lnklblAdd.Text = "Add Customer";
            // 
            // Label3
            // 
            this.Label3.AutoSize = true;
            this.Label3.Location = new System.Drawing.Point(355, 52);
            this.Label3.Name = "Label3";
            this.Label3.Size = new System.Drawing.Size(50, 17);
            this.Label3.TabIndex = 15;
            this.Label3.Text = "Name :";
            // 
            // txtbName
            // 
            this.txtbName.BackColor = System.Drawing.Color.Gainsboro;
            this.txtbName.Location = new System.Drawing.Point(400, 49);
            this.txtbName.Name = "txtbName";
            this.txtbName.Size = new System.Drawing.Size(190, 25);
            this.txtbName.TabIndex = 16;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(600, 52);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(65, 17);
            this.label2.TabIndex = 17;
            this.label2.Text = "Address :";
            // 
            // txtbAddress
            // 
            this.txtbAddress.BackColor = System.Drawing.Color.Gainsboro;
            this.txtbAddress.Location = new System.Drawing.Point(670, 49);
            this.txtbAddress.Name = "txtbAddress";
            this.txtbAddress.Size = new System.Drawing.Size(310, 25);
            this.txtbAddress.TabIndex = 18;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(10, 82);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(80, 17);
            this.label1.TabIndex = 19;
            this.label1.Text = "GSTIN :";
            // 
            // txtGst
            // 
            this.txtGst.BackColor = System.Drawing.Color.Gainsboro;
            this.txtGst.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtGst.Location = new System.Drawing.Point(95, 79);
            this.txtGst.Name = "txtGst";
            this.txtGst.Size = new System.Drawing.Size(150, 25);
            this.txtGst.TabIndex = 20;
            this.txtGst.Text = "N.A";
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Location = new System.Drawing.Point(250, 82);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(70, 17);
            this.label20.TabIndex = 21;
            this.label20.Text = "GST Type :";
            // 
            // cmbGstType
            // 
            this.cmbGstType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbGstType.Location = new System.Drawing.Point(325, 79);
            this.cmbGstType.Name = "cmbGstType";
            this.cmbGstType.Size = new System.Drawing.Size(150, 25);
            this.cmbGstType.TabIndex = 22;
            this.cmbGstType.Items.AddRange(new object[] {
            "Select GST Type",
            "Regular",
            "Composition",
            "UIN Holder"});
            // 
            // Label34
            // 
            this.Label34.AutoSize = true;
            this.Label34.Location = new System.Drawing.Point(485, 82);
            this.Label34.Name = "Label34";
            this.Label34.Size = new System.Drawing.Size(60, 17);
            this.Label34.TabIndex = 23;
            this.Label34.Text = "Doctor :";
            // 
            // txtDrnm
            // 
            this.txtDrnm.BackColor = System.Drawing.Color.Gainsboro;
            this.txtDrnm.Location = new System.Drawing.Point(550, 79);
            this.txtDrnm.Name = "txtDrnm";
            this.txtDrnm.Size = new System.Drawing.Size(190, 25);
            this.txtDrnm.TabIndex = 24;
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.ForeColor = System.Drawing.Color.DimGray;
            this.label22.Location = new System.Drawing.Point(750, 82);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(230, 17);
            this.label22.TabIndex = 25;
            this.label22.Text = "(Contact: Enter a known number)";
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.ForeColor = System.Drawing.Color.Red;
            this.label23.Location = new System.Drawing.Point(590, 49);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(10, 17);
            this.label23.TabIndex = 26;
            this.label23.Text = "*";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.label10);
            this.groupBox2.Controls.Add(this.txtbProdName);
            this.groupBox2.Controls.Add(this.lnklblRelateds);
            this.groupBox2.Controls.Add(this.Label25);
            this.groupBox2.Controls.Add(this.txtCmpnyNm);
            this.groupBox2.Controls.Add(this.Label40);
            this.groupBox2.Controls.Add(this.txtbHsn);
            this.groupBox2.Controls.Add(this.lnkLblTax);
            this.groupBox2.Controls.Add(this.btnReset);
            this.groupBox2.Controls.Add(this.Label26);
            this.groupBox2.Controls.Add(this.txtbBatch);
            this.groupBox2.Controls.Add(this.Label9);
            this.groupBox2.Controls.Add(this.txtbRack);
            this.groupBox2.Controls.Add(this.label8);
            this.groupBox2.Controls.Add(this.txtbMfgDate);
            this.groupBox2.Controls.Add(this.Label27);
            this.groupBox2.Controls.Add(this.txtbExpiry);
            this.groupBox2.Controls.Add(this.Label39);
            this.groupBox2.Controls.Add(this.txtbUnit);
            this.groupBox2.Controls.Add(this.lblmrp);
            this.groupBox2.Controls.Add(this.txtbMrp);
            this.groupBox2.Controls.Add(this.Label13);
            this.groupBox2.Controls.Add(this.txtbSaleRate);
            this.groupBox2.Controls.Add(this.Label12);
            this.groupBox2.Controls.Add(this.txtbDiscount);
            this.groupBox2.Controls.Add(this.Label18);
            this.groupBox2.Controls.Add(this.Label19);
            this.groupBox2.Controls.Add(this.txtbGstpercent);
            this.groupBox2.Controls.Add(this.groupBox3);
            this.groupBox2.Controls.Add(this.dgvTax);
            this.groupBox2.Controls.Add(this.btnAdd);
            this.groupBox2.Location = new System.Drawing.Point(5, 140);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(990, 200);
            this.groupBox2.TabIndex = 27;
            this.groupBox2.Text = "Product";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(10, 22);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(95, 17);
            this.label10.TabIndex = 28;
            this.label10.Text = "Product Name :";
            // 
            // txtbProdName
            // 
            this.txtbProdName.BackColor = System.Drawing.Color.Gainsboro;
            this.txtbProdName.Location = new System.Drawing.Point(110, 19);
            this.txtbProdName.Name = "txtbProdName";
            this.txtbProdName.Size = new System.Drawing.Size(260, 25);
            this.txtbProdName.TabIndex = 29;
            // 
            // lnklblRelateds
            // 
            this.lnklblRelateds.AutoSize = true;
            this.lnklblRelateds.Location = new System.Drawing.Point(375, 22);
            this.lnklblRelateds.Name = "lnklblRelateds";
            this.lnklblRelateds.Size = new System.Drawing.Size(60, 17);
            this.lnklblRelateds.TabIndex = 30;
            this.lnklblRelateds.Text = "Relateds";
            // 
            // Label25
            // 
            this.Label25.AutoSize = true;
            this.Label25.Location = new System.Drawing.Point(440, 22);
            this.Label25.Name = "Label25";
            this.Label25.Size = new System.Drawing.Size(70, 17);
            this.Label25.TabIndex = 31;
            this.Label25.Text = "Company :";
            // 
            // txtCmpnyNm
            // 
            this.txtCmpnyNm.BackColor = System.Drawing.Color.Gainsboro;
            this.txtCmpnyNm.ReadOnly = true;
            this.txtCmpnyNm.Location = new System.Drawing.Point(510, 19);
            this.txtCmpnyNm.Name = "txtCmpnyNm";
            this.txtCmpnyNm.Size = new System.Drawing.Size(180, 25);
            this.txtCmpnyNm.TabIndex = 32;
            // 
            // Label40
            // 
            this.Label40.AutoSize = true;
            this.Label40.Location = new System.Drawing.Point(700, 22);
            this.Label40.Name = "Label40";
            this.Label40.Size = new System.Drawing.Size(40, 17);
            this.Label40.TabIndex = 33;
            this.Label40.Text = "HSN :";
            // 
            // txtbHsn
            // 
            this.txtbHsn.BackColor = System.Drawing.Color.Gainsboro;
            this.txtbHsn.ReadOnly = true;
            this.txtbHsn.Location = new System.Drawing.Point(740, 19);
            this.txtbHsn.Name = "txtbHsn";
            this.txtbHsn.Size = new System.Drawing.Size(90, 25);
            this.txtbHsn.TabIndex = 34;
            // 
            // lnkLblTax
            // 
            this.lnkLblTax.AutoSize = true;
            this.lnkLblTax.Location = new System.Drawing.Point(840, 22);
            this.lnkLblTax.Name = "lnkLblTax";
            this.lnkLblTax.Size = new System.Drawing.Size(50, 17);
            this.lnkLblTax.TabIndex = 35;
            this.lnkLblTax.Text = "Tax";
            // 
            // btnReset
            // 
            this.btnReset.BackColor = System.Drawing.Color.FromArgb(232, 67, 66);
            this.btnReset.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnReset.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnReset.ForeColor = System.Drawing.Color.White;
            this.btnReset.UseVisualStyleBackColor = false;
            this.btnReset.Location = new System.Drawing.Point(895, 15);
            this.btnReset.Name = "btnReset";
            this.btnReset.Size = new System.Drawing.Size(85, 28);
            this.btnReset.TabIndex = 36;
            this.btnReset.Text = "R&eset";
            // 
            // Label26
            // 
            this.Label26.AutoSize = true;
            this.Label26.Location = new System.Drawing.Point(10, 52);
            this.Label26.Name = "Label26";
            this.Label26.Size = new System.Drawing.Size(50, 17);
            this.Label26.TabIndex = 37;
            this.Label26.Text = "Batch :";
            // 
            // txtbBatch
            // 
            this.txtbBatch.BackColor = System.Drawing.Color.Gainsboro;
            this.txtbBatch.ReadOnly = true;
            this.txtbBatch.Location = new System.Drawing.Point(110, 49);
            this.txtbBatch.Name = "txtbBatch";
            this.txtbBatch.Size = new System.Drawing.Size(100, 25);
            this.txtbBatch.TabIndex = 38;
            // 
            // Label9
            // 
            this.Label9.AutoSize = true;
            this.Label9.Location = new System.Drawing.Point(215, 52);
            this.Label9.Name = "Label9";
            this.Label9.Size = new System.Drawing.Size(45, 17);
            this.Label9.TabIndex = 39;
            this.Label9.Text = "Rack :";
            // 
            // txtbRack
            // 
            this.txtbRack.BackColor = System.Drawing.Color.Gainsboro;
            this.txtbRack.ReadOnly = true;
            this.txtbRack.Location = new System.Drawing.Point(260, 49);
            this.txtbRack.Name = "txtbRack";
            this.txtbRack.Size = new System.Drawing.Size(60, 25);
            this.txtbRack.TabIndex = 40;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(325, 52);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(40, 17);
            this.label8.TabIndex = 41;
            this.label8.Text = "Mfg :";
            // 
            // txtbMfgDate
            // 
            this.txtbMfgDate.BackColor = System.Drawing.Color.Gainsboro;
            this.txtbMfgDate.ReadOnly = true;
            this.txtbMfgDate.Location = new System.Drawing.Point(365, 49);
            this.txtbMfgDate.Name = "txtbMfgDate";
            this.txtbMfgDate.Size = new System.Drawing.Size(90, 25);
            this.txtbMfgDate.TabIndex = 42;
            // 
            // Label27
            // 
            this.Label27.AutoSize = true;
            this.Label27.Location = new System.Drawing.Point(460, 52);
            this.Label27.Name = "Label27";
            this.Label27.Size = new System.Drawing.Size(55, 17);
            this.Label27.TabIndex = 43;
            this.Label27.Text = "Expiry :";
            // 
            // txtbExpiry
            // 
            this.txtbExpiry.BackColor = System.Drawing.Color.Gainsboro;
            this.txtbExpiry.ReadOnly = true;
            this.txtbExpiry.Location = new System.Drawing.Point(515, 49);
            this.txtbExpiry.Name = "txtbExpiry";
            this.txtbExpiry.Size = new System.Drawing.Size(90, 25);
            this.txtbExpiry.TabIndex = 44;
            // 
            // Label39
            // 
            this.Label39.AutoSize = true;
            this.Label39.Location = new System.Drawing.Point(610, 52);
            this.Label39.Name = "Label39";
            this.Label39.Size = new System.Drawing.Size(40, 17);
            this.Label39.TabIndex = 45;
            this.Label39.Text = "Unit :";
            // 
            // txtbUnit
            // 
            this.txtbUnit.BackColor = System.Drawing.Color.Gainsboro;
            this.txtbUnit.ReadOnly = true;
            this.txtbUnit.Location = new System.Drawing.Point(650, 49);
            this.txtbUnit.Name = "txtbUnit";
            this.txtbUnit.Size = new System.Drawing.Size(50, 25);
            this.txtbUnit.TabIndex = 46;
            this.txtbUnit.Text = "0";
            // 
            // lblmrp
            // 
            this.lblmrp.AutoSize = true;
            this.lblmrp.Location = new System.Drawing.Point(705, 52);
            this.lblmrp.Name = "lblmrp";
            this.lblmrp.Size = new System.Drawing.Size(45, 17);
            this.lblmrp.TabIndex = 47;
            this.lblmrp.Text = "MRP :";
            // 
            // txtbMrp
            // 
            this.txtbMrp.BackColor = System.Drawing.Color.Gainsboro;
            this.txtbMrp.ReadOnly = true;
            this.txtbMrp.Location = new System.Drawing.Point(750, 49);
            this.txtbMrp.Name = "txtbMrp";
            this.txtbMrp.Size = new System.Drawing.Size(80, 25);
            this.txtbMrp.TabIndex = 48;
            this.txtbMrp.Text = "0.00";
            // 
            // Label13
            // 
            this.Label13.AutoSize = true;
            this.Label13.Location = new System.Drawing.Point(835, 52);
            this.Label13.Name = "Label13";
            this.Label13.Size = new System.Drawing.Size(45, 17);
            this.Label13.TabIndex = 49;
            this.Label13.Text = "Rate :";
            // 
            // txtbSaleRate
            // 
            this.txtbSaleRate.BackColor = System.Drawing.Color.Gainsboro;
            this.txtbSaleRate.Location = new System.Drawing.Point(880, 49);
            this.txtbSaleRate.Name = "txtbSaleRate";
            this.txtbSaleRate.Size = new System.Drawing.Size(100, 25);
            this.txtbSaleRate.TabIndex = 50;
            // 
            // Label12
            // 
            this.Label12.AutoSize = true;
            this.Label12.Location = new System.Drawing.Point(10, 82);
            this.Label12.Name = "Label12";
            this.Label12.Size = new System.Drawing.Size(95, 17);
            this.Label12.TabIndex = 51;
            this.Label12.Text = "Discount(%) :";
            // 
            // txtbDiscount
            // 
            this.txtbDiscount.BackColor = System.Drawing.Color.Gainsboro;
            this.txtbDiscount.Location = new System.Drawing.Point(110, 79);
            this.txtbDiscount.Name = "txtbDiscount";
            this.txtbDiscount.Size = new System.Drawing.Size(60, 25);
            this.txtbDiscount.TabIndex = 52;
            this.txtbDiscount.Text = "0.00";
            // 
            // Label18
            // 
            this.Label18.AutoSize = true;
            this.Label18.Location = new System.Drawing.Point(175, 82);
            this.Label18.Name = "Label18";
            this.Label18.Size = new System.Drawing.Size(60, 17);
            this.Label18.TabIndex = 53;
            this.Label18.Text = "GST(%) :";
            // 
            // Label19
            // 
            this.Label19.AutoSize = true;
            this.Label19.ForeColor = System.Drawing.Color.DimGray;
            this.Label19.Location = new System.Drawing.Point(300, 82);
            this.Label19.Name = "Label19";
            this.Label19.Size = new System.Drawing.Size(260, 17);
            this.Label19.TabIndex = 54;
            this.Label19.Text = "(Product: type the name and press Enter)";
            // 
            // txtbGstpercent
            // 
            this.txtbGstpercent.BackColor = System.Drawing.Color.Gainsboro;
            this.txtbGstpercent.ReadOnly = true;
            this.txtbGstpercent.Location = new System.Drawing.Point(235, 79);
            this.txtbGstpercent.Name = "txtbGstpercent";
            this.txtbGstpercent.Size = new System.Drawing.Size(60, 25);
            this.txtbGstpercent.TabIndex = 55;
            this.txtbGstpercent.Text = "0.00";
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.Label28);
            this.groupBox3.Controls.Add(this.txtbCurrentStock);
            this.groupBox3.Controls.Add(this.Label11);
            this.groupBox3.Controls.Add(this.txtbTStock);
            this.groupBox3.Controls.Add(this.label7);
            this.groupBox3.Controls.Add(this.txtbProdQuan);
            this.groupBox3.Controls.Add(this.cmbProdCat);
            this.groupBox3.Controls.Add(this.btnMoreStock);
            this.groupBox3.Controls.Add(this.Panel7);
            this.groupBox3.Controls.Add(this.panelRetail);
            this.groupBox3.Controls.Add(this.lblStkId);
            this.groupBox3.Controls.Add(this.lblProdId);
            this.groupBox3.Location = new System.Drawing.Point(5, 105);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(560, 90);
            this.groupBox3.TabIndex = 56;
            this.groupBox3.Text = "Quantity";
            // 
            // Label28
            // 
            this.Label28.AutoSize = true;
            this.Label28.Location = new System.Drawing.Point(8, 22);
            this.Label28.Name = "Label28";
            this.Label28.Size = new System.Drawing.Size(50, 17);
            this.Label28.TabIndex = 57;
            this.Label28.Text = "Stock :";
            // 
            // txtbCurrentStock
            // 
            this.txtbCurrentStock.BackColor = System.Drawing.Color.Gainsboro;
            this.txtbCurrentStock.ReadOnly = true;
            this.txtbCurrentStock.Location = new System.Drawing.Point(60, 19);
            this.txtbCurrentStock.Name = "txtbCurrentStock";
            this.txtbCurrentStock.Size = new System.Drawing.Size(60, 25);
            this.txtbCurrentStock.TabIndex = 58;
            this.txtbCurrentStock.Text = "0";
            // 
            // Label11
            // 
            this.Label11.AutoSize = true;
            this.Label11.Location = new System.Drawing.Point(125, 22);
            this.Label11.Name = "Label11";
            this.Label11.Size = new System.Drawing.Size(45, 17);
            this.Label11.TabIndex = 59;
            this.Label11.Text = "Total :";
            // 
            // txtbTStock
            // 
            this.txtbTStock.BackColor = System.Drawing.Color.Gainsboro;
            this.txtbTStock.ReadOnly = true;
            this.txtbTStock.Location = new System.Drawing.Point(170, 19);
            this.txtbTStock.Name = "txtbTStock";
            this.txtbTStock.Size = new System.Drawing.Size(60, 25);
            this.txtbTStock.TabIndex = 60;
            this.txtbTStock.Text = "0";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(240, 22);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(40, 17);
            this.label7.TabIndex = 61;
            this.label7.Text = "Qty :";
            // 
            // txtbProdQuan
            // 
            this.txtbProdQuan.BackColor = System.Drawing.Color.Gainsboro;
            this.txtbProdQuan.Location = new System.Drawing.Point(280, 19);
            this.txtbProdQuan.Name = "txtbProdQuan";
            this.txtbProdQuan.Size = new System.Drawing.Size(60, 25);
            this.txtbProdQuan.TabIndex = 62;
            this.txtbProdQuan.Text = "0";
            // 
            // cmbProdCat
            // 
            this.cmbProdCat.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbProdCat.Location = new System.Drawing.Point(345, 19);
            this.cmbProdCat.Name = "cmbProdCat";
            this.cmbProdCat.Size = new System.Drawing.Size(90, 25);
            this.cmbProdCat.TabIndex = 63;
            // 
            // btnMoreStock
            // 
            this.btnMoreStock.BackColor = System.Drawing.Color.FromArgb(45, 58, 66);
            this.btnMoreStock.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnMoreStock.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnMoreStock.ForeColor = System.Drawing.Color.White;
            this.btnMoreStock.UseVisualStyleBackColor = false;
            this.btnMoreStock.Location = new System.Drawing.Point(445, 15);
            this.btnMoreStock.Name = "btnMoreStock";
            this.btnMoreStock.Size = new System.Drawing.Size(105, 30);
            this.btnMoreStock.TabIndex = 64;
            this.btnMoreStock.Text = "More Stock";
            // 
            // Panel7
            // 
            this.Panel7.BackColor = System.Drawing.Color.DarkGray;
            this.Panel7.Location = new System.Drawing.Point(5, 47);
            this.Panel7.Name = "Panel7";
            this.Panel7.Size = new System.Drawing.Size(545, 2);
            this.Panel7.TabIndex = 65;
            // 
            // panelRetail
            // 
            this.panelRetail.Controls.Add(this.Label6);
            this.panelRetail.Controls.Add(this.txtbRetailStock);
            this.panelRetail.Controls.Add(this.txtbRtlQty);
            this.panelRetail.Controls.Add(this.cmbRtlCat);
            this.panelRetail.Location = new System.Drawing.Point(5, 52);
            this.panelRetail.Name = "panelRetail";
            this.panelRetail.Size = new System.Drawing.Size(440, 32);
            this.panelRetail.TabIndex = 66;
            // 
            // Label6
            // 
            this.Label6.AutoSize = true;
            this.Label6.Location = new System.Drawing.Point(3, 7);
            this.Label6.Name = "Label6";
            this.Label6.Size = new System.Drawing.Size(50, 17);
            this.Label6.TabIndex = 67;
            this.Label6.Text = "Loose :";
            // 
            // txtbRetailStock
            // 
            this.txtbRetailStock.BackColor = System.Drawing.Color.Gainsboro;
            this.txtbRetailStock.ReadOnly = true;
            this.txtbRetailStock.Location = new System.Drawing.Point(55, 4);
            this.txtbRetailStock.Name = "txtbRetailStock";
            this.txtbRetailStock.Size = new System.Drawing.Size(60, 25);
            this.txtbRetailStock.TabIndex = 68;
            this.txtbRetailStock.Text = "0";
            // 
            // txtbRtlQty
            // 
            this.txtbRtlQty.BackColor = System.Drawing.Color.Gainsboro;
            this.txtbRtlQty.Location = new System.Drawing.Point(275, 4);
            this.txtbRtlQty.Name = "txtbRtlQty";
            this.txtbRtlQty.Size = new System.Drawing.Size(60, 25);
            this.txtbRtlQty.TabIndex = 69;
            this.txtbRtlQty.Text = "0";
            // 
            // cmbRtlCat
            // 
            this.cmbRtlCat.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbRtlCat.Location = new System.Drawing.Point(340, 4);
            this.cmbRtlCat.Name = "cmbRtlCat";
            this.cmbRtlCat.Size = new System.Drawing.Size(90, 25);
            this.cmbRtlCat.TabIndex = 70;
            // 
            // lblStkId
            // 
            this.lblStkId.AutoSize = true;
            this.lblStkId.Visible = false;
            this.lblStkId.Location = new System.Drawing.Point(445, 60);
            this.lblStkId.Name = "lblStkId";
            this.lblStkId.Size = new System.Drawing.Size(50, 17);
            this.lblStkId.TabIndex = 71;
            this.lblStkId.Text = "";
            // 
            // lblProdId
            // 
            this.lblProdId.AutoSize = true;
            this.lblProdId.Visible = false;
            this.lblProdId.Location = new System.Drawing.Point(500, 60);
            this.lblProdId.Name = "lblProdId";
            this.lblProdId.Size = new System.Drawing.Size(50, 17);
            this.lblProdId.TabIndex = 72;
            this.lblProdId.Text = "";
            // 
            // dgvTax
            // 
            this.dgvTax.Location = new System.Drawing.Point(575, 80);
            this.dgvTax.Name = "dgvTax";
            this.dgvTax.Size = new System.Drawing.Size(300, 112);
            this.dgvTax.TabIndex = 73;
            this.dgvTax.AllowUserToAddRows = false;
            this.dgvTax.AllowUserToDeleteRows = false;
            this.dgvTax.AllowUserToResizeRows = false;
            this.dgvTax.BackgroundColor = System.Drawing.Color.Gainsboro;
            this.dgvTax.RowHeadersVisible = false;
            this.dgvTax.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dataGridViewComboBoxColumn1,
            this.dataGridViewTextBoxColumn11,
            this.Column11});
            // 
            // btnAdd
            // 
            this.btnAdd.BackColor = System.Drawing.Color.FromArgb(45, 58, 66);
            this.btnAdd.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnAdd.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnAdd.ForeColor = System.Drawing.Color.White;
            this.btnAdd.UseVisualStyleBackColor = false;
            this.btnAdd.Location = new System.Drawing.Point(885, 160);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(95, 32);
            this.btnAdd.TabIndex = 74;
            this.btnAdd.Text = "Add";
            // 
            // dgvSales
            // 
            this.dgvSales.Location = new System.Drawing.Point(5, 345);
            this.dgvSales.Name = "dgvSales";
            this.dgvSales.Size = new System.Drawing.Size(990, 200);
            this.dgvSales.TabIndex = 75;
            this.dgvSales.AllowUserToAddRows = false;
            this.dgvSales.AllowUserToDeleteRows = false;
            this.dgvSales.AllowUserToResizeRows = false;
            this.dgvSales.BackgroundColor = System.Drawing.Color.Gainsboro;
            this.dgvSales.MultiSelect = false;
            this.dgvSales.ReadOnly = true;
            this.dgvSales.RowHeadersVisible = false;
            this.dgvSales.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvSales.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column3,
            this.brrName,
            this.Column2,
            this.Column4,
            this.Column1,
            this.Column9,
            this.Column8,
            this.Column5,
            this.TaxAmount,
            this.prodId,
            this.expDate,
            this.taxIds,
            this.itemStock,
            this.rtlStock,
            this.hsnCode,
            this.stockId,
            this.batchNo});
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.panel2);
            this.groupBox4.Controls.Add(this.label16);
            this.groupBox4.Controls.Add(this.lblTotal);
            this.groupBox4.Controls.Add(this.label31);
            this.groupBox4.Controls.Add(this.txtbTtlDsc);
            this.groupBox4.Controls.Add(this.label30);
            this.groupBox4.Controls.Add(this.lblTax);
            this.groupBox4.Controls.Add(this.label32);
            this.groupBox4.Controls.Add(this.lblGdTotal);
            this.groupBox4.Controls.Add(this.label17);
            this.groupBox4.Controls.Add(this.lblPrice);
            this.groupBox4.Controls.Add(this.btnSave);
            this.groupBox4.Controls.Add(this.btnCancel);
            this.groupBox4.Location = new System.Drawing.Point(5, 548);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(990, 128);
            this.groupBox4.TabIndex = 76;
            this.groupBox4.Text = "";
            // 
            // panel2
            // 
            this.panel2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel2.Controls.Add(this.label21);
            this.panel2.Controls.Add(this.lblAmntWord);
            this.panel2.Location = new System.Drawing.Point(10, 15);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(570, 70);
            this.panel2.TabIndex = 77;
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.ForeColor = System.Drawing.Color.DimGray;
            this.label21.Location = new System.Drawing.Point(3, 3);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(120, 17);
            this.label21.TabIndex = 78;
            this.label21.Text = "Amount in Words :";
            // 
            // lblAmntWord
            // 
            this.lblAmntWord.AutoSize = false;
            this.lblAmntWord.Location = new System.Drawing.Point(3, 22);
            this.lblAmntWord.Name = "lblAmntWord";
            this.lblAmntWord.Size = new System.Drawing.Size(560, 44);
            this.lblAmntWord.TabIndex = 79;
            this.lblAmntWord.Text = "Amount in Words";
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(600, 15);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(95, 17);
            this.label16.TabIndex = 80;
            this.label16.Text = "Sub Total :";
            // 
            // lblTotal
            // 
            this.lblTotal.AutoSize = false;
            this.lblTotal.Location = new System.Drawing.Point(700, 15);
            this.lblTotal.Name = "lblTotal";
            this.lblTotal.Size = new System.Drawing.Size(110, 17);
            this.lblTotal.TabIndex = 81;
            this.lblTotal.Text = "0.00";
            // 
            // label31
            // 
            this.label31.AutoSize = true;
            this.label31.Location = new System.Drawing.Point(600, 40);
            this.label31.Name = "label31";
            this.label31.Size = new System.Drawing.Size(95, 17);
            this.label31.TabIndex = 82;
            this.label31.Text = "Discount :";
            // 
            // txtbTtlDsc
            // 
            this.txtbTtlDsc.BackColor = System.Drawing.Color.Gainsboro;
            this.txtbTtlDsc.Location = new System.Drawing.Point(700, 37);
            this.txtbTtlDsc.Name = "txtbTtlDsc";
            this.txtbTtlDsc.Size = new System.Drawing.Size(110, 25);
            this.txtbTtlDsc.TabIndex = 83;
            this.txtbTtlDsc.Text = "0.00";
            // 
            // label30
            // 
            this.label30.AutoSize = true;
            this.label30.Location = new System.Drawing.Point(600, 67);
            this.label30.Name = "label30";
            this.label30.Size = new System.Drawing.Size(95, 17);
            this.label30.TabIndex = 84;
            this.label30.Text = "Tax :";
            // 
            // lblTax
            // 
            this.lblTax.AutoSize = false;
            this.lblTax.Location = new System.Drawing.Point(700, 67);
            this.lblTax.Name = "lblTax";
            this.lblTax.Size = new System.Drawing.Size(110, 17);
            this.lblTax.TabIndex = 85;
            this.lblTax.Text = "0.00";
            // 
            // label32
            // 
            this.label32.AutoSize = true;
            this.label32.Location = new System.Drawing.Point(600, 95);
            this.label32.Name = "label32";
            this.label32.Size = new System.Drawing.Size(95, 17);
            this.label32.TabIndex = 86;
            this.label32.Text = "Grand Total :";
            // 
            // lblGdTotal
            // 
            this.lblGdTotal.AutoSize = false;
            this.lblGdTotal.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            this.lblGdTotal.Location = new System.Drawing.Point(700, 95);
            this.lblGdTotal.Name = "lblGdTotal";
            this.lblGdTotal.Size = new System.Drawing.Size(110, 17);
            this.lblGdTotal.TabIndex = 87;
            this.lblGdTotal.Text = "0.00";
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(10, 95);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(60, 17);
            this.label17.TabIndex = 88;
            this.label17.Text = "Price :";
            // 
            // lblPrice
            // 
            this.lblPrice.AutoSize = false;
            this.lblPrice.Location = new System.Drawing.Point(70, 95);
            this.lblPrice.Name = "lblPrice";
            this.lblPrice.Size = new System.Drawing.Size(200, 17);
            this.lblPrice.TabIndex = 89;
            this.lblPrice.Text = "";
            // 
            // btnSave
            // 
            this.btnSave.BackColor = System.Drawing.Color.FromArgb(45, 58, 66);
            this.btnSave.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnSave.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSave.ForeColor = System.Drawing.Color.White;
            this.btnSave.UseVisualStyleBackColor = false;
            this.btnSave.Location = new System.Drawing.Point(830, 20);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(150, 40);
            this.btnSave.TabIndex = 90;
            this.btnSave.Text = "&Save";
            // 
            // btnCancel
            // 
            this.btnCancel.BackColor = System.Drawing.Color.FromArgb(232, 67, 66);
            this.btnCancel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCancel.ForeColor = System.Drawing.Color.White;
            this.btnCancel.UseVisualStyleBackColor = false;
            this.btnCancel.Location = new System.Drawing.Point(830, 70);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(150, 40);
            this.btnCancel.TabIndex = 91;
            this.btnCancel.Text = "&Cancel";
            // 
            // Column3
            // 
            this.Column3.HeaderText = "Sl No.";
            this.Column3.Name = "Column3";
            this.Column3.ReadOnly = true;
            this.Column3.Width = 45;
            // 
            // brrName
            // 
            this.brrName.HeaderText = "Product";
            this.brrName.Name = "brrName";
            this.brrName.ReadOnly = true;
            this.brrName.Width = 180;
            // 
            // Column2
            // 
            this.Column2.HeaderText = "MRP";
            this.Column2.Name = "Column2";
            this.Column2.ReadOnly = true;
            this.Column2.Width = 65;
            // 
            // Column4
            // 
            this.Column4.HeaderText = "Rate";
            this.Column4.Name = "Column4";
            this.Column4.ReadOnly = true;
            this.Column4.Width = 65;
            // 
            // Column1
            // 
            this.Column1.HeaderText = "Quantity";
            this.Column1.Name = "Column1";
            this.Column1.ReadOnly = true;
            this.Column1.Width = 110;
            // 
            // Column9
            // 
            this.Column9.HeaderText = "Amount";
            this.Column9.Name = "Column9";
            this.Column9.ReadOnly = true;
            this.Column9.Width = 75;
            // 
            // Column8
            // 
            this.Column8.HeaderText = "Disc(%)";
            this.Column8.Name = "Column8";
            this.Column8.ReadOnly = true;
            this.Column8.Width = 60;
            // 
            // Column5
            // 
            this.Column5.HeaderText = "Tax(%)";
            this.Column5.Name = "Column5";
            this.Column5.ReadOnly = true;
            this.Column5.Width = 60;
            // 
            // TaxAmount
            // 
            this.TaxAmount.HeaderText = "Tax Amount";
            this.TaxAmount.Name = "TaxAmount";
            this.TaxAmount.ReadOnly = true;
            this.TaxAmount.Width = 75;
            // 
            // prodId
            // 
            this.prodId.HeaderText = "Product Id";
            this.prodId.Name = "prodId";
            this.prodId.ReadOnly = true;
            this.prodId.Visible = false;
            this.prodId.Width = 60;
            // 
            // expDate
            // 
            this.expDate.HeaderText = "Expiry";
            this.expDate.Name = "expDate";
            this.expDate.ReadOnly = true;
            this.expDate.Width = 80;
            // 
            // taxIds
            // 
            this.taxIds.HeaderText = "Taxes";
            this.taxIds.Name = "taxIds";
            this.taxIds.ReadOnly = true;
            this.taxIds.Width = 90;
            // 
            // itemStock
            // 
            this.itemStock.HeaderText = "Packs Left";
            this.itemStock.Name = "itemStock";
            this.itemStock.ReadOnly = true;
            this.itemStock.Visible = false;
            this.itemStock.Width = 60;
            // 
            // rtlStock
            // 
            this.rtlStock.HeaderText = "Loose Left";
            this.rtlStock.Name = "rtlStock";
            this.rtlStock.ReadOnly = true;
            this.rtlStock.Visible = false;
            this.rtlStock.Width = 60;
            // 
            // hsnCode
            // 
            this.hsnCode.HeaderText = "HSN";
            this.hsnCode.Name = "hsnCode";
            this.hsnCode.ReadOnly = true;
            this.hsnCode.Width = 70;
            // 
            // stockId
            // 
            this.stockId.HeaderText = "Stock Id";
            this.stockId.Name = "stockId";
            this.stockId.ReadOnly = true;
            this.stockId.Visible = false;
            this.stockId.Width = 60;
            // 
            // batchNo
            // 
            this.batchNo.HeaderText = "Batch";
            this.batchNo.Name = "batchNo";
            this.batchNo.ReadOnly = true;
            this.batchNo.Width = 80;
            // 
            // dataGridViewComboBoxColumn1
            // 
            this.dataGridViewComboBoxColumn1.HeaderText = "Tax Name";
            this.dataGridViewComboBoxColumn1.Name = "dataGridViewComboBoxColumn1";
            this.dataGridViewComboBoxColumn1.Width = 150;
            // 
            // dataGridViewTextBoxColumn11
            // 
            this.dataGridViewTextBoxColumn11.HeaderText = "Percent";
            this.dataGridViewTextBoxColumn11.Name = "dataGridViewTextBoxColumn11";
            this.dataGridViewTextBoxColumn11.ReadOnly = true;
            this.dataGridViewTextBoxColumn11.Width = 70;
            // 
            // Column11
            // 
            this.Column11.HeaderText = "Tax Id";
            this.Column11.Name = "Column11";
            this.Column11.ReadOnly = true;
            this.Column11.Visible = false;
            this.Column11.Width = 60;
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.editToolStripMenuItem,
            this.deleteToolStripMenuItem});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(108, 48);
            // 
            // editToolStripMenuItem
            // 
            this.editToolStripMenuItem.BackColor = System.Drawing.Color.FromArgb(76, 82, 90);
            this.editToolStripMenuItem.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.editToolStripMenuItem.Name = "editToolStripMenuItem";
            this.editToolStripMenuItem.Size = new System.Drawing.Size(107, 22);
            this.editToolStripMenuItem.Text = "Edit";
            // 
            // deleteToolStripMenuItem
            // 
            this.deleteToolStripMenuItem.BackColor = System.Drawing.Color.FromArgb(76, 82, 90);
            this.deleteToolStripMenuItem.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.deleteToolStripMenuItem.Name = "deleteToolStripMenuItem";
            this.deleteToolStripMenuItem.Size = new System.Drawing.Size(107, 22);
            this.deleteToolStripMenuItem.Text = "Delete";
            // 
            // FormSale
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1000, 680);
            this.Controls.Add(this.Panel4);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.dgvSales);
            this.Controls.Add(this.groupBox4);
            this.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "FormSale";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Sale";
            this.txtbContact.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtbContact_KeyPress);
            this.txtbContact.Leave += new System.EventHandler(this.txtbContact_Leave);
            this.txtbInvoice.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtbInvoice_KeyDown);
            this.dtpDate.Leave += new System.EventHandler(this.dtpDate_Leave);
            this.lnklblInvoice.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnklblInvoice_LinkClicked);
            this.lnklblUpdateInvoice.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnklblUpdateInvoice_LinkClicked);
            this.lnklblAdd.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnklblAdd_LinkClicked);
            this.lnklblRelateds.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnklblRelateds_LinkClicked);
            this.lnkLblTax.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkLblTax_LinkClicked);
            this.txtbProdName.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtbProdName_KeyDown);
            this.txtbSaleRate.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtbSaleRate_KeyPress);
            this.txtbSaleRate.TextChanged += new System.EventHandler(this.txtbSaleRate_TextChanged);
            this.txtbSaleRate.Leave += new System.EventHandler(this.txtbSaleRate_Leave);
            this.txtbDiscount.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtbDiscount_KeyPress);
            this.txtbDiscount.Leave += new System.EventHandler(this.txtbDiscount_Leave);
            this.txtbProdQuan.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtbProdQuan_KeyPress);
            this.txtbProdQuan.TextChanged += new System.EventHandler(this.txtbProdQuan_TextChanged);
            this.txtbProdQuan.Leave += new System.EventHandler(this.txtbProdQuan_Leave);
            this.txtbRtlQty.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtbRtlQty_KeyPress);
            this.txtbRtlQty.TextChanged += new System.EventHandler(this.txtbRtlQty_TextChanged);
            this.txtbRtlQty.Leave += new System.EventHandler(this.txtbRtlQty_Leave);
            this.btnMoreStock.Click += new System.EventHandler(this.btnMoreStock_Click);
            this.dgvTax.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvTax_CellEndEdit);
            this.dgvTax.Enter += new System.EventHandler(this.dgvTax_Enter);
            this.dgvTax.Leave += new System.EventHandler(this.dgvTax_Leave);
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            this.btnReset.Click += new System.EventHandler(this.btnReset_Click);
            this.dgvSales.RowsAdded += new System.Windows.Forms.DataGridViewRowsAddedEventHandler(this.dgvSales_RowsAdded);
            this.dgvSales.RowsRemoved += new System.Windows.Forms.DataGridViewRowsRemovedEventHandler(this.dgvSales_RowsRemoved);
            this.dgvSales.MouseDown += new System.Windows.Forms.MouseEventHandler(this.dgvSales_MouseDown);
            this.dgvSales.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dgvSales_KeyDown);
            this.editToolStripMenuItem.Click += new System.EventHandler(this.editToolStripMenuItem_Click);
            this.editToolStripMenuItem.MouseEnter += new System.EventHandler(this.editToolStripMenuItem_MouseEnter);
            this.editToolStripMenuItem.MouseLeave += new System.EventHandler(this.editToolStripMenuItem_MouseLeave);
            this.deleteToolStripMenuItem.Click += new System.EventHandler(this.deleteToolStripMenuItem_Click);
            this.deleteToolStripMenuItem.MouseEnter += new System.EventHandler(this.deleteToolStripMenuItem_MouseEnter);
            this.deleteToolStripMenuItem.MouseLeave += new System.EventHandler(this.deleteToolStripMenuItem_MouseLeave);
            this.txtbTtlDsc.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtbTtlDsc_KeyPress);
            this.txtbTtlDsc.TextChanged += new System.EventHandler(this.txtbTtlDsc_TextChanged);
            this.lblGdTotal.TextChanged += new System.EventHandler(this.lblGdTotal_TextChanged);
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            this.Load += new System.EventHandler(this.FormSale_Load);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.FormSale_Paint);
            ((System.ComponentModel.ISupportInitialize)(this.dgvTax)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvSales)).EndInit();
            this.contextMenuStrip1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
