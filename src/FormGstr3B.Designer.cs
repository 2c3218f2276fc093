namespace ElroTix
{
    partial class FormGstr3B
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle9 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle10 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle11 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle12 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle13 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle14 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormGstr3B));
            this.dtpTo = new System.Windows.Forms.DateTimePicker();
            this.dtpFrom = new System.Windows.Forms.DateTimePicker();
            this.Label16 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.btnGenerate = new System.Windows.Forms.Button();
            this.dgvGstr3B = new System.Windows.Forms.DataGridView();
            this.Column3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.dgvGstr3B)).BeginInit();
            this.SuspendLayout();
            // 
            // dtpTo
            // 
            this.dtpTo.CalendarForeColor = global::System.Drawing.Color.Cornsilk;
            this.dtpTo.CalendarMonthBackground = global::System.Drawing.Color.NavajoWhite;
            this.dtpTo.CalendarTitleBackColor = global::System.Drawing.Color.DodgerBlue;
            this.dtpTo.CalendarTitleForeColor = global::System.Drawing.Color.White;
            this.dtpTo.CalendarTrailingForeColor = global::System.Drawing.Color.Gray;
            this.dtpTo.CustomFormat = "dd/MM/yyyy";
            this.dtpTo.Font = new global::System.Drawing.Font("Segoe UI", 9.75F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dtpTo.Format = global::System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpTo.Location = new global::System.Drawing.Point(184, 28);
            this.dtpTo.Name = "dtpTo";
            this.dtpTo.Size = new global::System.Drawing.Size(137, 25);
            this.dtpTo.TabIndex = 6115;
            // 
            // dtpFrom
            // 
            this.dtpFrom.CalendarFont = new global::System.Drawing.Font("Microsoft Sans Serif", 15.75F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dtpFrom.CalendarForeColor = global::System.Drawing.Color.Cornsilk;
            this.dtpFrom.CalendarMonthBackground = global::System.Drawing.Color.NavajoWhite;
            this.dtpFrom.CalendarTitleBackColor = global::System.Drawing.Color.DodgerBlue;
            this.dtpFrom.CalendarTitleForeColor = global::System.Drawing.Color.White;
            this.dtpFrom.CalendarTrailingForeColor = global::System.Drawing.Color.Gray;
            this.dtpFrom.CustomFormat = "dd/MM/yyyy";
            this.dtpFrom.Font = new global::System.Drawing.Font("Segoe UI", 9.75F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dtpFrom.Format = global::System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpFrom.Location = new global::System.Drawing.Point(15, 29);
            this.dtpFrom.Name = "dtpFrom";
            this.dtpFrom.Size = new global::System.Drawing.Size(137, 25);
            this.dtpFrom.TabIndex = 6114;
            // 
            // Label16
            // 
            this.Label16.AutoSize = true;
            this.Label16.Font = new global::System.Drawing.Font("Segoe UI", 9.75F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Label16.ForeColor = global::System.Drawing.Color.Black;
            this.Label16.Location = new global::System.Drawing.Point(181, 9);
            this.Label16.Name = "Label16";
            this.Label16.Size = new global::System.Drawing.Size(29, 17);
            this.Label16.TabIndex = 6117;
            this.Label16.Text = "To :";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Font = new global::System.Drawing.Font("Segoe UI", 9.75F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label7.ForeColor = global::System.Drawing.Color.Black;
            this.label7.Location = new global::System.Drawing.Point(12, 9);
            this.label7.Name = "label7";
            this.label7.Size = new global::System.Drawing.Size(45, 17);
            this.label7.TabIndex = 6116;
            this.label7.Text = "From :";
            // 
            // btnGenerate
            // 
            this.btnGenerate.BackColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(45)))), ((int)(((byte)(58)))), ((int)(((byte)(66)))));
            this.btnGenerate.Cursor = global::System.Windows.Forms.Cursors.Hand;
            this.btnGenerate.FlatAppearance.BorderColor = global::System.Drawing.Color.DarkGray;
            this.btnGenerate.FlatAppearance.BorderSize = 2;
            this.btnGenerate.FlatStyle = global::System.Windows.Forms.FlatStyle.Flat;
            this.btnGenerate.Font = new global::System.Drawing.Font("Segoe UI Semibold", 9.75F, global::System.Drawing.FontStyle.Bold, global::System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnGenerate.ForeColor = global::System.Drawing.Color.White;
            this.btnGenerate.Location = new global::System.Drawing.Point(341, 25);
            this.btnGenerate.Name = "btnGenerate";
            this.btnGenerate.Size = new global::System.Drawing.Size(104, 29);
            this.btnGenerate.TabIndex = 6118;
            this.btnGenerate.Text = "Generate";
            this.btnGenerate.TextAlign = global::System.Drawing.ContentAlignment.TopCenter;
            this.btnGenerate.UseVisualStyleBackColor = false;
            // 
            // dgvGstr3B
            // 
            this.dgvGstr3B.AllowUserToAddRows = false;
            this.dgvGstr3B.AllowUserToResizeRows = false;
            dataGridViewCellStyle8.Font = new global::System.Drawing.Font("Microsoft Sans Serif", 9F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle8.ForeColor = global::System.Drawing.Color.Black;
            dataGridViewCellStyle8.SelectionForeColor = global::System.Drawing.Color.Black;
            this.dgvGstr3B.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle8;
            this.dgvGstr3B.Anchor = ((global::System.Windows.Forms.AnchorStyles)((((global::System.Windows.Forms.AnchorStyles.Top | global::System.Windows.Forms.AnchorStyles.Bottom)
            | global::System.Windows.Forms.AnchorStyles.Left)
            | global::System.Windows.Forms.AnchorStyles.Right)));
            this.dgvGstr3B.AutoSizeColumnsMode = global::System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvGstr3B.BackgroundColor = global::System.Drawing.Color.Gainsboro;
            this.dgvGstr3B.BorderStyle = global::System.Windows.Forms.BorderStyle.Fixed3D;
            this.dgvGstr3B.CellBorderStyle = global::System.Windows.Forms.DataGridViewCellBorderStyle.None;
            dataGridViewCellStyle9.Alignment = global::System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle9.BackColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(76)))), ((int)(((byte)(82)))), ((int)(((byte)(90)))));
            dataGridViewCellStyle9.Font = new global::System.Drawing.Font("Segoe UI", 9.75F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle9.ForeColor = global::System.Drawing.Color.White;
            dataGridViewCellStyle9.SelectionBackColor = global::System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle9.SelectionForeColor = global::System.Drawing.Color.Black;
            dataGridViewCellStyle9.WrapMode = global::System.Windows.Forms.DataGridViewTriState.True;
            this.dgvGstr3B.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle9;
            this.dgvGstr3B.ColumnHeadersHeightSizeMode = global::System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvGstr3B.Columns.AddRange(new global::System.Windows.Forms.DataGridViewColumn[] {
            this.Column3,
            this.dataGridViewTextBoxColumn1,
            this.dataGridViewTextBoxColumn2,
            this.dataGridViewTextBoxColumn4});
            dataGridViewCellStyle10.Alignment = global::System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle10.BackColor = global::System.Drawing.Color.White;
            dataGridViewCellStyle10.Font = new global::System.Drawing.Font("Segoe UI", 9.75F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle10.ForeColor = global::System.Drawing.Color.Black;
            dataGridViewCellStyle10.SelectionBackColor = global::System.Drawing.Color.PowderBlue;
            dataGridViewCellStyle10.SelectionForeColor = global::System.Drawing.Color.Black;
            dataGridViewCellStyle10.WrapMode = global::System.Windows.Forms.DataGridViewTriState.False;
            this.dgvGstr3B.DefaultCellStyle = dataGridViewCellStyle10;
            this.dgvGstr3B.EnableHeadersVisualStyles = false;
            this.dgvGstr3B.Location = new global::System.Drawing.Point(3, 60);
            this.dgvGstr3B.MultiSelect = false;
            this.dgvGstr3B.Name = "dgvGstr3B";
            this.dgvGstr3B.ReadOnly = true;
            dataGridViewCellStyle11.Alignment = global::System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle11.BackColor = global::System.Drawing.SystemColors.Control;
            dataGridViewCellStyle11.Font = new global::System.Drawing.Font("Segoe UI", 9.75F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle11.ForeColor = global::System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle11.SelectionBackColor = global::System.Drawing.SystemColors.ButtonShadow;
            dataGridViewCellStyle11.SelectionForeColor = global::System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle11.WrapMode = global::System.Windows.Forms.DataGridViewTriState.True;
            this.dgvGstr3B.RowHeadersDefaultCellStyle = dataGridViewCellStyle11;
            this.dgvGstr3B.RowHeadersVisible = false;
            dataGridViewCellStyle12.ForeColor = global::System.Drawing.Color.Black;
            dataGridViewCellStyle12.SelectionForeColor = global::System.Drawing.Color.Black;
            this.dgvGstr3B.RowsDefaultCellStyle = dataGridViewCellStyle12;
            this.dgvGstr3B.SelectionMode = global::System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvGstr3B.Size = new global::System.Drawing.Size(1027, 518);
            this.dgvGstr3B.TabIndex = 12206;
            this.dgvGstr3B.RowEnter += new global::System.Windows.Forms.DataGridViewCellEventHandler(this.dgvGstr3B_RowEnter);
            this.dgvGstr3B.KeyDown += new global::System.Windows.Forms.KeyEventHandler(this.dgvGstr3B_KeyDown);
            // 
            // Column3
            // 
            this.Column3.AutoSizeMode = global::System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.Column3.HeaderText = "Table No.";
            this.Column3.Name = "Column3";
            this.Column3.ReadOnly = true;
            this.Column3.Width = 50;
            // 
            // dataGridViewTextBoxColumn1
            // 
            this.dataGridViewTextBoxColumn1.AutoSizeMode = global::System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.dataGridViewTextBoxColumn1.FillWeight = 25.77319F;
            this.dataGridViewTextBoxColumn1.HeaderText = "Particulars";
            this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            this.dataGridViewTextBoxColumn1.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn2
            // 
            this.dataGridViewTextBoxColumn2.AutoSizeMode = global::System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            dataGridViewCellStyle13.Alignment = global::System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.dataGridViewTextBoxColumn2.DefaultCellStyle = dataGridViewCellStyle13;
            this.dataGridViewTextBoxColumn2.FillWeight = 25.77319F;
            this.dataGridViewTextBoxColumn2.HeaderText = "Taxable Value";
            this.dataGridViewTextBoxColumn2.Name = "dataGridViewTextBoxColumn2";
            this.dataGridViewTextBoxColumn2.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn4
            // 
            this.dataGridViewTextBoxColumn4.AutoSizeMode = global::System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            dataGridViewCellStyle14.Alignment = global::System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.dataGridViewTextBoxColumn4.DefaultCellStyle = dataGridViewCellStyle14;
            this.dataGridViewTextBoxColumn4.FillWeight = 25.77319F;
            this.dataGridViewTextBoxColumn4.HeaderText = "Tax Amount";
            this.dataGridViewTextBoxColumn4.Name = "dataGridViewTextBoxColumn4";
            this.dataGridViewTextBoxColumn4.ReadOnly = true;
            this.dataGridViewTextBoxColumn4.Width = 80;
            // 
            // FormGstr3B
            // 
            this.AutoScaleDimensions = new global::System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = global::System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new global::System.Drawing.Size(1033, 590);
            this.Controls.Add(this.dgvGstr3B);
            this.Controls.Add(this.btnGenerate);
            this.Controls.Add(this.dtpTo);
            this.Controls.Add(this.dtpFrom);
            this.Controls.Add(this.Label16);
            this.Controls.Add(this.label7);
            this.Font = new global::System.Drawing.Font("Segoe UI", 9.75F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = global::System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((global::System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new global::System.Windows.Forms.Padding(3, 4, 3, 4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormGstr3B";
            this.ShowInTaskbar = false;
            this.StartPosition = global::System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "GSTR3B";
            this.Load += new global::System.EventHandler(this.FormGstr3B_Load);
            this.Paint += new global::System.Windows.Forms.PaintEventHandler(this.FormGstr3B_Paint);
            ((System.ComponentModel.ISupportInitialize)(this.dgvGstr3B)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        internal System.Windows.Forms.DateTimePicker dtpTo;
        internal System.Windows.Forms.DateTimePicker dtpFrom;
        internal System.Windows.Forms.Label Label16;
        internal System.Windows.Forms.Label label7;
        internal System.Windows.Forms.Button btnGenerate;
        internal System.Windows.Forms.DataGridView dgvGstr3B;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column3;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn4;
    }
}
