/*
 * Sales-entry form that fills its fields from a SQLite database and keeps the sale being typed in
 * its controls. Every database method gets a connection from ConnectionClass, opens it if closed,
 * reads with a SQLiteDataReader and closes it again. Ids found by one step are kept in hidden
 * labels and fields, such as lblProdId, lblStkId, custId and genericName, for later steps to use.
 * A product is looked up when Enter is pressed in the name box; this loads the product master row
 * and then its earliest-expiring batch that still has stock. Key handlers restrict what can be
 * typed, and NumberToWords turns an amount into English words followed by the currency name.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Data.SQLite;
using System.Collections.Generic;
using System.Linq;

namespace ElroTix
{
    public partial class FormSale : Form
    {
        private Panel Panel4;
        private Label label14;
        private GroupBox groupBox1;
        internal LinkLabel lnklblInvoice;
        internal Label label1;
        public TextBox txtGst;
        internal TextBox txtbContact;
        public TextBox txtbName;
        internal Label Label35;
        internal Label Label3;
        internal Label Label15;
        internal TextBox txtbInvoice;
        public TextBox txtbAddress;
        internal Label label2;
        public TextBox txtDrnm;
        internal Label Label34;
        internal DateTimePicker dtpDate;
        internal Label Label4;
        private LinkLabel lnklblAdd;
        private Panel panel1;
        internal Label lblInvoice;
        private Label label5;
        private GroupBox groupBox2;
        internal LinkLabel lnklblRelateds;
        internal LinkLabel lnkLblTax;
        internal Button btnReset;
        private GroupBox groupBox3;
        /// <summary>
        /// Holds the stockId of the batch chosen by getProductDetails; ResetField empties it.
        /// </summary>
        internal Label lblStkId;
        /// <summary>
        /// Holds the prodId read from mediList; the stock queries in getProductDetails use it as
        /// their parameter.
        /// </summary>
        internal Label lblProdId;
        internal Panel panelRetail;
        internal TextBox txtbRetailStock;
        internal ComboBox cmbRtlCat;
        internal Label Label6;
        internal TextBox txtbRtlQty;
        internal Panel Panel7;
        internal TextBox txtbTStock;
        internal TextBox txtbCurrentStock;
        internal ComboBox cmbProdCat;
        internal Label Label28;
        internal Label Label11;
        internal TextBox txtbProdQuan;
        internal Button btnMoreStock;
        internal Label label7;
        /// <summary>
        /// Three fixed rows built by getTaxDetails: column 0 is a tax-name combo box, column 1 the
        /// percent and column 2 the taxId.
        /// </summary>
        internal DataGridView dgvTax;
        private DataGridViewComboBoxColumn dataGridViewComboBoxColumn1;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn11;
        private DataGridViewTextBoxColumn Column11;
        internal DataGridView dgvSales;
        internal Button btnAdd;
        public TextBox txtbExpiry;
        public TextBox txtbMfgDate;
        internal TextBox txtbHsn;
        internal Label Label40;
        internal TextBox txtbUnit;
        internal Label Label39;
        internal TextBox txtbDiscount;
        internal Label Label19;
        internal TextBox txtbGstpercent;
        internal Label Label18;
        internal TextBox txtbRack;
        internal TextBox txtbBatch;
        internal Label Label26;
        internal Label label8;
        internal TextBox txtCmpnyNm;
        internal Label Label25;
        internal Label Label9;
        internal TextBox txtbSaleRate;
        internal TextBox txtbMrp;
        internal TextBox txtbProdName;
        internal Label label10;
        internal Label Label27;
        internal Label Label13;
        internal Label Label12;
        internal Label lblGdTotal;
        internal Label label32;
        internal TextBox txtbTtlDsc;
        internal Label label31;
        internal Label lblTax;
        internal Label label30;
        internal Label lblTotal;
        internal Label label16;
        internal Button btnCancel;
        internal Button btnSave;
        internal Label lblAmntWord;
        internal Label label17;
        internal Label lblPrice;
        private DataGridViewTextBoxColumn Column3;
        private DataGridViewTextBoxColumn brrName;
        private DataGridViewTextBoxColumn Column2;
        private DataGridViewTextBoxColumn Column4;
        private DataGridViewTextBoxColumn Column1;
        private DataGridViewTextBoxColumn Column9;
        private DataGridViewTextBoxColumn Column8;
        private DataGridViewTextBoxColumn Column5;
        private DataGridViewTextBoxColumn TaxAmount;
        private DataGridViewTextBoxColumn prodId;
        private DataGridViewTextBoxColumn expDate;
        private DataGridViewTextBoxColumn taxIds;
        private DataGridViewTextBoxColumn itemStock;
        private DataGridViewTextBoxColumn rtlStock;
        private DataGridViewTextBoxColumn hsnCode;
        private DataGridViewTextBoxColumn stockId;
        private DataGridViewTextBoxColumn batchNo;
        private GroupBox groupBox4;
        private Panel panel2;
        private Label label21;
        private LinkLabel lnklblUpdateInvoice;
        private ContextMenuStrip contextMenuStrip1;
        private ToolStripMenuItem editToolStripMenuItem;
        private ToolStripMenuItem deleteToolStripMenuItem;
        internal Label label20;
        internal Label label22;
        internal ComboBox cmbGstType;
        internal Label label23;
        internal Label lblmrp;
        private System.ComponentModel.IContainer components = null;

        public FormSale()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Set by txtbContact_Leave: true when the typed contact number matched a customerDetails
        /// row.
        /// </summary>
        public bool custExist = false;
        public bool invoiceUpdate = false;
        /// <summary>
        /// custId of the matched customer; only set when a match is found.
        /// </summary>
        public String custId = "";
        /// <summary>
        /// Product names from mediList, used as the custom autocomplete source of txtbProdName.
        /// </summary>
        public AutoCompleteStringCollection autoCollProduct = new AutoCompleteStringCollection();
        /// <summary>
        /// The compose column of the product last looked up, emptied at the start of each lookup.
        /// </summary>
        public String genericName = "";
        public String saleDate = "";
        AutoCompleteStringCollection autoCollInvoice = new AutoCompleteStringCollection();
        /// <summary>
        /// The date is set to today without its time part. Totals start at "0.00" so that later
        /// numeric conversions get a number. The invoice number, product list and tax names are not
        /// filled here.
        /// </summary>
        void FormSale_Load(object sender, EventArgs e)
        {
            dtpDate.Value = DateTime.Now.Date;
            dgvSales.RowsDefaultCellStyle.BackColor = System.Drawing.Color.AntiqueWhite;
            dgvSales.AlternatingRowsDefaultCellStyle.BackColor = System.Drawing.Color.FromArgb(255, 255, 255);

            // Clears the line-entry fields and resets any existing tax rows before the sales grid
            // is emptied.
            ResetField();
            dgvSales.Rows.Clear();
            txtbTtlDsc.Text = "0.00";
            lblTotal.Text = "0.00";
            lblTax.Text = "0.00";
            lblGdTotal.Text = "0.00";

            // Selects the first GST type so the combo box is never blank on a new sale.
            cmbGstType.SelectedIndex = 0;
        }

        #region panel paint
        private void FormSale_Paint(object sender, PaintEventArgs e)
        {
            // Draw a border around the form
            using (System.Drawing.Pen pen = new System.Drawing.Pen(System.Drawing.Color.Gray, 2)) e.Graphics.DrawRectangle(pen, this.DisplayRectangle);
        }
        #endregion
        /// <summary>
        /// Stock ids kept for the life of the form.
        /// </summary>
        List<String> deletedStockIds = new List<String>();
        /// <summary>
        /// A single instance kept for the life of this form, so its grid survives between openings
        /// until ResetField clears it.
        /// </summary>
        FormMoreStock moreStock = new FormMoreStock();
        /// <summary>
        /// Builds the next invoice number as [prefix/]yy-yy/n. yy-yy is the current April-to-March
        /// year and n is one more than the number of sales dated inside that year. For example,
        /// with prefix "INV" and 41 sales counted, the text becomes "INV/yy-yy/42".
        /// </summary>
        public void InvoiceGenerate()
        {
            SQLiteConnection con = ConnectionClass.sqliteConnection();
            if (con.State == ConnectionState.Closed)
            {
                con.Open();
            }
            SQLiteCommand sqlcmnd = con.CreateCommand();
            String sqlText = "select invAuto,invPrefix from productSetting";
            sqlcmnd.CommandText = sqlText;

            SQLiteDataReader sqldr = sqlcmnd.ExecuteReader();
            string prefix = "";
            if (sqldr.HasRows)
            {
                while (sqldr.Read())
                {
                    // Any productSetting row with invAuto "True" locks the box and supplies the
                    // prefix; if several rows match, the last one read wins.
                    if (sqldr["invAuto"].ToString() == "True")
                    {
                        txtbInvoice.ReadOnly = true;
                        prefix = sqldr["invPrefix"].ToString();
                    }
                    else
                    {
                        //do-nothing
                    }
                }
            }
            else
            {
                // With no settings row, the box is left editable and the number is generated
                // without a prefix.
                txtbInvoice.Enabled = true;
            }
            sqldr.Close();
            // From April onward the year runs from 1 April this year to 31 March next year. Before
            // April it started on 1 April of last year.
            if (DateTime.Now.Month >= 4)
            {
                // Bounds are yyyymmdd strings, so plain text comparison orders them by date.
                String sDt = DateTime.Now.Year.ToString("0000") + "0401";
                String eDt = (DateTime.Now.Year + 1).ToString("0000") + "0331";
                // ToString("0000") pads the year to four digits, so Substring(2) keeps its last
                // two.
                String sEStr = DateTime.Now.Year.ToString("0000").Substring(2) + "-" + (DateTime.Now.Year + 1).ToString("0000").Substring(2);

                // saleDate is stored as dd?mm?yyyy; the substr pieces rebuild it as yyyymmdd so
                // BETWEEN compares it with the bounds.
                sqlText = "select count(rowId) from salesInfo where (substr(saleDate,7,4) || substr(saleDate,4,2) || substr(saleDate,1,2) between '" + sDt + "' and '" + eDt + "')";
                sqlcmnd.CommandText = sqlText;
                if (prefix != "")
                {
                    txtbInvoice.Text = prefix + "/" + sEStr + "/" + (Convert.ToInt32(sqlcmnd.ExecuteScalar()) + 1).ToString();
                }
                else
                {
                    txtbInvoice.Text = sEStr + "/" + (Convert.ToInt32(sqlcmnd.ExecuteScalar()) + 1).ToString();
                }
            }
            else
            {
                // Here eDt holds the start bound and sDt the end bound, as the BETWEEN below uses
                // them.
                String eDt = (DateTime.Now.Year - 1).ToString("0000") + "0401";
                String sDt = DateTime.Now.Year.ToString("0000") + "0331";
                String sEStr = (DateTime.Now.Year - 1).ToString("0000").Substring(2) + "-" + DateTime.Now.Year.ToString("0000").Substring(2);

                sqlText = "select count(rowId) from salesInfo where (substr(saleDate,7,4) || substr(saleDate,4,2) || substr(saleDate,1,2) between '" + eDt + "' and '" + sDt + "')";
                sqlcmnd.CommandText = sqlText;
                if (prefix != "")
                {
                    txtbInvoice.Text = prefix + "/" + sEStr + "/" + (Convert.ToInt32(sqlcmnd.ExecuteScalar()) + 1).ToString();
                }
                else
                {
                    txtbInvoice.Text = sEStr + "/" + (Convert.ToInt32(sqlcmnd.ExecuteScalar()) + 1).ToString();
                }
            }
            sqldr.Close();
            con.Close();

            txtbContact.Focus();
        }
        /// <summary>
        /// Replaces the autocomplete list with every medicine name. The old list is kept when
        /// mediList is empty. The list is then attached to txtbProdName in suggest mode.
        /// </summary>
        public void getProductList()
        {
            SQLiteConnection con = ConnectionClass.sqliteConnection();
            if (con.State == ConnectionState.Closed)
            {
                con.Open();
            }
            SQLiteCommand sqlcmnd = con.CreateCommand();
            String sqlText = "select medicine from mediList";
            sqlcmnd.CommandText = sqlText;

            SQLiteDataReader sqldr = sqlcmnd.ExecuteReader();
            if (sqldr.HasRows)
            {
                autoCollProduct.Clear();
                // Cast<IDataRecord>() walks the reader row by row, so this reads all names in one
                // pass.
                var list = sqldr.Cast<IDataRecord>().Select(r => (String)r["medicine"]).ToList();
                autoCollProduct.AddRange(list.ToArray());
            }
            sqldr.Close();
            con.Close();

            txtbProdName.AutoCompleteMode = AutoCompleteMode.Suggest;
            txtbProdName.AutoCompleteSource = AutoCompleteSource.CustomSource;
            txtbProdName.AutoCompleteCustomSource = autoCollProduct;


            txtbProdName.Focus();
        }
        /// <summary>
        /// Rebuilds dgvTax as exactly three rows. Each row's combo box offers the "Tax Name"
        /// placeholder followed by every taxName in taxSetting. Every row starts on the placeholder
        /// with percent "0.00".
        /// </summary>
        public void getTaxDetails()
        {
            List<String> taxNames = new List<String>();

            SQLiteConnection con = ConnectionClass.sqliteConnection();
            if (con.State == ConnectionState.Closed)
            {
                con.Open();
            }
            SQLiteCommand sqlcmnd = con.CreateCommand();
            string comm = "select taxName from taxSetting";

            sqlcmnd.CommandText = comm;

            SQLiteDataReader sqlrd1 = sqlcmnd.ExecuteReader();

            if (sqlrd1.HasRows)
            {
                taxNames = sqlrd1.Cast<IDataRecord>().Select(r => (String)r["taxName"]).ToList();
            }
            sqlrd1.Close();
            con.Close();

            dgvTax.Rows.Clear();
            dgvTax.Rows.Add(new object[] { "", "0.00", " " });
            dgvTax.Rows.Add(new object[] { "", "0.00", " "});
            dgvTax.Rows.Add(new object[] { "", "0.00", " " });
            // Items are added before the value is set, because a combo box cell's value has to be
            // one of its items.
            DataGridViewComboBoxCell myColBox = (DataGridViewComboBoxCell)dgvTax.Rows[0].Cells[0];
            myColBox.Items.Add("Tax Name");
            myColBox.Items.AddRange(taxNames.ToArray());
            myColBox = (DataGridViewComboBoxCell)dgvTax.Rows[1].Cells[0];
            myColBox.Items.Add("Tax Name");
            myColBox.Items.AddRange(taxNames.ToArray());
            myColBox = (DataGridViewComboBoxCell)dgvTax.Rows[2].Cells[0];
            myColBox.Items.Add("Tax Name");
            myColBox.Items.AddRange(taxNames.ToArray());

            dgvTax.Rows[0].Cells[0].Value = "Tax Name";
            dgvTax.Rows[1].Cells[0].Value = "Tax Name";
            dgvTax.Rows[2].Cells[0].Value = "Tax Name";

            txtbProdName.Focus();
            dgvTax.ClearSelection();
        }

        /// <summary>
        /// Looks up the typed product name in mediList, then picks one batch from stockDetails. The
        /// batch must not have expired, must hold whole or retail stock, and must expire earliest
        /// among such batches. It loads the batch's prices, dates, stock and ids into the form and
        /// sums the whole-unit stock of all such batches. If no batch qualifies, the company, HSN
        /// and product id are cleared, even when the product itself was found.
        /// </summary>
        void getProductDetails()
        {
            // Cleared first, so a name not found in mediList leaves no id from an earlier product.
            genericName = "";
            lblProdId.Text = "";
            SQLiteConnection con = ConnectionClass.sqliteConnection();
            if (con.State == ConnectionState.Closed)
            {
                con.Open();
            }
            SQLiteCommand sqlcmnd = con.CreateCommand();
            // Today as yyyymmdd, the form the rebuilt expiry strings are compared against.
            String tDt = DateTime.Now.Year.ToString("0000") + DateTime.Now.Month.ToString("00") + DateTime.Now.Day.ToString("00");

            String sqlText = "select * from mediList where medicine=@medicine";
            sqlcmnd.CommandText = sqlText;
            sqlcmnd.Parameters.AddWithValue("@medicine", txtbProdName.Text);
            SQLiteDataReader sqldr = sqlcmnd.ExecuteReader();
            if (sqldr.HasRows)
            {
                while (sqldr.Read())
                {
                    txtCmpnyNm.Text = sqldr["company"].ToString();
                    txtbHsn.Text = sqldr["hsnCode"].ToString();
                    lblProdId.Text = sqldr["prodId"].ToString();
                    genericName = sqldr["compose"].ToString();
                }
            }
            sqldr.Close();
            lnklblRelateds.Enabled = true;
            // Expiry must be strictly after today. Sorting ascending with limit 1 picks the batch
            // that expires first.
            sqlText = "select * from stockDetails where prodId=@prodId and (substr(stockDetails.expDate,7,4) || substr(stockDetails.expDate,4,2) || substr(stockDetails.expDate,1,2) > '" + tDt + "') and (itemStock>0 or rtlStock>0) order by (substr(stockDetails.expDate,7,4) || substr(stockDetails.expDate,4,2) || substr(stockDetails.expDate,1,2)) asc limit 1";
            sqlcmnd.CommandText = sqlText;
            sqlcmnd.Parameters.AddWithValue("@prodId", lblProdId.Text);
            sqldr = sqlcmnd.ExecuteReader();
            if (sqldr.HasRows)
            {
                cmbProdCat.Items.Clear();
                cmbRtlCat.Items.Clear();
                while (sqldr.Read())
                {
                    txtbExpiry.Text = sqldr["expDate"].ToString();
                    txtbBatch.Text = sqldr["batchNo"].ToString();
                    txtbRack.Text = sqldr["rackNo"].ToString();
                    txtbMfgDate.Text = sqldr["mfgDate"].ToString();
                    txtbUnit.Text = sqldr["itemUnit"].ToString();
                    txtbMrp.Text = sqldr["prodMrp"].ToString();
                    txtbSaleRate.Text = sqldr["saleRate"].ToString();
                    txtbGstpercent.Text = sqldr["taxPercent"].ToString();
                    txtbCurrentStock.Text = sqldr["itemStock"].ToString();
                    txtbRetailStock.Text = sqldr["rtlStock"].ToString();
                    lblStkId.Text = sqldr["stockId"].ToString();

                    // The lists were emptied above, so index 0 is this batch's type.
                    cmbProdCat.Items.Add(sqldr["itemType"].ToString());
                    cmbRtlCat.Items.Add(sqldr["itemSubType"].ToString());
                }
                sqldr.Close();

                // Selecting index 0 shows the single type and subtype added above.
                cmbProdCat.SelectedIndex = 0;
                cmbRtlCat.SelectedIndex = 0;

                // Same filter as the batch query but without the limit, so txtbTStock holds the
                // itemStock total of every usable batch.
                sqlText = "select sum(itemStock) from stockDetails where prodId=@prodId and (substr(stockDetails.expDate,7,4) || substr(stockDetails.expDate,4,2) || substr(stockDetails.expDate,1,2) > '" + tDt + "') and (itemStock>0 or rtlStock>0)";
                sqlcmnd.CommandText = sqlText;
                sqlcmnd.Parameters.AddWithValue("@prodId", lblProdId.Text);
                sqldr = sqlcmnd.ExecuteReader();
                if (sqldr.HasRows)
                {
                    while (sqldr.Read())
                    {
                        txtbTStock.Text = sqldr[0].ToString();
                    }
                }
                sqldr.Close();
                // Retail sale is allowed only when the batch's unit value is not exactly "1".
                if (txtbUnit.Text == "1")
                {
                    panelRetail.Enabled = false;
                }
                else
                {
                    panelRetail.Enabled = true;
                }
                txtbSaleRate.Focus();
            }
            else
            {
                sqldr.Close();
                txtCmpnyNm.Clear();
                txtbHsn.Clear();
                lblProdId.Text = "";
            }
            con.Close();
        }

        /// <summary>
        /// Returns the line-entry area to its empty state. Numeric boxes get "0" or "0.00" rather
        /// than blanks, so conversions such as the sale-rate check still get a number. Existing tax
        /// rows are reset to the placeholder, but the rows themselves are not rebuilt.
        /// </summary>
        public void ResetField()
        {
            btnAdd.Text = "Add";
            lblProdId.Text = "";
            lblStkId.Text = "";
            txtbProdName.Clear();
            txtCmpnyNm.Clear();
            txtbBatch.Clear();
            txtbHsn.Clear();
            txtbRack.Clear();
            txtbMfgDate.Clear();
            txtbExpiry.Clear();
            txtbMrp.Text = "0.00";
            txtbGstpercent.Text = "0.00";
            txtbSaleRate.Text = "0.00";
            txtbDiscount.Text = "0.00";
            txtbUnit.Text = "0";
            txtbProdQuan.Text = "0";
            txtbCurrentStock.Text = "0";
            txtbTStock.Text = "0";
            txtbRtlQty.Text = "0";
            txtbRetailStock.Text = "0";
            cmbProdCat.Items.Clear();
            cmbRtlCat.Items.Clear();
            txtbProdName.ReadOnly = false;
            lnklblRelateds.Enabled = false;
            btnSave.Enabled = true;

            foreach (DataGridViewRow row in dgvTax.Rows)
            {
                row.Cells[0].Value = "Tax Name";
                row.Cells[1].Value = "0.00";
                row.Cells[2].Value = " ";
            }
            btnMoreStock.Enabled = false;
            // The batch split belongs to the line just finished; the next line starts without one.
            moreStock.dgvMoreStock.Rows.Clear();
            // Processes pending window messages so the cleared controls repaint before the method
            // returns.
            Application.DoEvents();
        }
        /// <summary>
        /// Spells an amount as "&lt;whole part&gt; point &lt;hundredths&gt; &lt;currency&gt;". For
        /// example, 125.5 gives the words for 125, then "point fifty", then globalVar.curName. When
        /// the hundredths are zero, nothing is written between "point" and the currency name.
        /// </summary>
        public static string NumberToWords(double doubleNumber)
        {
            var beforeFloatingPoint = (int)Math.Floor(doubleNumber);
            String beforeFloatingPointStr = NumberToWords(beforeFloatingPoint) ?? "";
            // Hundredths are truncated, not rounded. Converting to decimal before subtracting
            // keeps values such as .29 from coming out as 28 through binary rounding.
            var afterFloatingPointStr = SmallNumberToWord((int)(((decimal)doubleNumber - beforeFloatingPoint) * 100), "") + " " + globalVar.curName;

            return beforeFloatingPointStr + " point " + afterFloatingPointStr;
        }
        /// <summary>
        /// Splits the number into billion, million, thousand and hundred groups. Each group's count
        /// is spelled recursively and the remainder is reduced with %. For example, 1234 gives "one
        /// thousand ", then "two hundred ", then "thirty-four" from the last call.
        /// </summary>
        private static string NumberToWords(int number)
        {
            // Only a number that is zero on its own becomes "zero"; zero remainders inside larger
            // numbers add nothing.
            if (number == 0)
                return "zero";

            if (number < 0)
                return "minus " + NumberToWords(Math.Abs(number));
            string words = "";

            if ((number / 1000000000) > 0)
            {
                words += NumberToWords(number / 1000000000) + " billion ";
                number %= 1000000000;
            }
            if ((number / 1000000) > 0)
            {
                words += NumberToWords(number / 1000000) + " million ";
                number %= 1000000;
            }
            if ((number / 1000) > 0)
            {
                words += NumberToWords(number / 1000) + " thousand ";
                number %= 1000;
            }
            if ((number / 100) > 0)
            {
                words += NumberToWords(number / 100) + " hundred ";
                number %= 100;
            }
            words = SmallNumberToWord(number, words);
            return words;
        }
        /// <summary>
        /// Appends the words for 1 to 99 to words, with a space when words is not empty; 0 or a
        /// negative number returns words unchanged. Callers pass values below 100, by % 100 or by
        /// the hundredths calculation, so the maps are never indexed out of range.
        /// </summary>
        private static string SmallNumberToWord(int number, string words)
        {
            if (number <= 0)
                return words;
            if (words != "")
                words += " ";
            var unitsMap = new[] { "zero", "one", "two", "three", "four", "five", "six", "seven", "eight", "nine", "ten", "eleven", "twelve", "thirteen", "fourteen", "fifteen", "sixteen", "seventeen", "eighteen", "nineteen" };
            var tensMap = new[] { "zero", "ten", "twenty", "thirty", "forty", "fifty", "sixty", "seventy", "eighty", "ninety" };

            if (number < 20)
                words += unitsMap[number];
            else
            {
                // For 20 and up, the tens word is joined to a non-zero unit by a hyphen, so 47
                // becomes "forty-seven" and 40 stays "forty".
                words += tensMap[number / 10];
                if ((number % 10) > 0)
                    words += "-" + unitsMap[number % 10];
            }
            return words;
        }

        #region controlEvents
        private void txtbContact_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Only digits and control keys such as Backspace reach the contact box.
            if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar))
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// On leaving a non-empty contact box, the customer is looked up by number. A match fills
        /// and locks the name, GSTIN, address and GST type and moves focus to txtDrnm. No match
        /// unlocks those fields for a new customer. If several rows match, the last one read fills
        /// the fields.
        /// </summary>
        private void txtbContact_Leave(object sender, EventArgs e)
        {
            if (txtbContact.Text != "")
            {
                SQLiteConnection con = ConnectionClass.sqliteConnection();
                if (con.State == ConnectionState.Closed)
                {
                    con.Open();
                }
                SQLiteCommand sqlcmnd = con.CreateCommand();
                String sqlText = "select * from customerDetails where custContact=@custContact";
                sqlcmnd.CommandText = sqlText;
                sqlcmnd.Parameters.AddWithValue("@custContact", txtbContact.Text);

                SQLiteDataReader sqldr = sqlcmnd.ExecuteReader();
                if (sqldr.HasRows)
                {
                    custExist = true;
                    while (sqldr.Read())
                    {
                        txtGst.Text = sqldr["custGstin"].ToString();
                        txtbName.Text = sqldr["custName"].ToString();
                        txtbAddress.Text = sqldr["custAddress"].ToString();
                        custId = sqldr["custId"].ToString();
                        cmbGstType.Text = sqldr["gstType"].ToString();
                    }
                    txtbName.ReadOnly = true;
                    txtGst.ReadOnly = true;
                    txtbAddress.ReadOnly = true;
                    cmbGstType.Enabled = false;
                    txtDrnm.Focus();
                }
                else
                {
                    custExist = false;
                    txtbName.ReadOnly = false;
                    txtGst.ReadOnly = false;
                    txtbAddress.ReadOnly = false;
                    cmbGstType.Enabled = true;
                }
                sqldr.Close();
                con.Close();
            }
        }

        /// <summary>
        /// Enter in the product name box is what triggers the product and batch lookup.
        /// </summary>
        private void txtbProdName_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                getProductDetails();
            }
        }

        private void txtbSaleRate_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Digits, control keys and '.' are allowed; the second check rejects a '.' when the
            // box already has one.
            if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar) && e.KeyChar != '.')
            {
                e.Handled = true;
            }

            // only allow one decimal point
            if (e.KeyChar == '.'
                && (sender as TextBox).Text.IndexOf('.') > -1)
            {
                e.Handled = true;
            }
        }

        private void txtbDiscount_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar) && e.KeyChar != '.')
            {
                e.Handled = true;
            }

            // only allow one decimal point
            if (e.KeyChar == '.'
                && (sender as TextBox).Text.IndexOf('.') > -1)
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Each edit is checked against the MRP. If the rate goes above it, a message is shown and
        /// the last character is dropped, which raises this event again with the shorter text. For
        /// example, with MRP 50.00, typing "5" then "5" gives 55, which is cut back to "5". After
        /// ResetField the MRP is 0.00, so any non-zero rate is cut until a product is loaded.
        /// </summary>
        private void txtbSaleRate_TextChanged(object sender, EventArgs e)
        {
            // A lone decimal point typed first is no number yet and is not checked.
            if (txtbSaleRate.Text != "" && txtbSaleRate.Text != ".")
            {
                if (Convert.ToDouble(txtbSaleRate.Text) > Convert.ToDouble(txtbMrp.Text))
                {
                    MessageBox.Show("Sale rate can't be more than the MRP rate.", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    txtbSaleRate.Text = txtbSaleRate.Text.Remove(txtbSaleRate.Text.Length - 1, 1);
                }
            }
        }

        private void txtbSaleRate_Leave(object sender, EventArgs e)
        {
            // Restores "0.00" when the box is left empty or holding only a decimal point, so later
            // numeric conversions get a number.
            if (txtbSaleRate.Text == "" || txtbSaleRate.Text == ".")
            {
                txtbSaleRate.Text = "0.00";
            }
        }

        /// <summary>
        /// Only an empty box is restored to "0.00" here.
        /// </summary>
        private void txtbDiscount_Leave(object sender, EventArgs e)
        {
            if (txtbDiscount.Text == "")
            {
                txtbDiscount.Text = "0.00";
            }
        }

        /// <summary>
        /// Quantities are whole numbers, so only digits and control keys are accepted.
        /// </summary>
        private void txtbProdQuan_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar))
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Same whole-number rule for the retail quantity.
        /// </summary>
        private void txtbRtlQty_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar))
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// After a tax name is chosen in column 0, that name is looked up in taxSetting. Its
        /// percent and taxId are copied into the same row. A name with no match, such as the "Tax
        /// Name" placeholder, sets percent "0.00" and an empty id.
        /// </summary>
        private void dgvTax_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            if (dgvTax.CurrentCell.ColumnIndex == 0)
            {
                SQLiteConnection con = ConnectionClass.sqliteConnection();
                if (con.State == ConnectionState.Closed)
                {
                    con.Open();
                }
                SQLiteCommand sqlcmnd = con.CreateCommand();
                String sqlText = "select taxId,taxPercent from taxSetting where taxName=@taxName";
                sqlcmnd.CommandText = sqlText;
                sqlcmnd.Parameters.AddWithValue("@taxName", dgvTax.CurrentCell.Value);
                SQLiteDataReader sqldr = sqlcmnd.ExecuteReader();

                if (sqldr.HasRows)
                {
                    while (sqldr.Read())
                    {
                        dgvTax.CurrentRow.Cells[1].Value = sqldr["taxPercent"].ToString();
                        dgvTax.CurrentRow.Cells[2].Value = sqldr["taxId"].ToString();
                    }
                }
                else
                {
                    dgvTax.CurrentRow.Cells[1].Value = "0.00";
                    dgvTax.CurrentRow.Cells[2].Value = "";
                }
                sqldr.Close();
                // Lets the grid repaint with the new percent and id before the handler ends.
                Application.DoEvents();
            }
        }

        /// <summary>
        /// Entering the grid selects the first tax-name cell, so keyboard input starts there.
        /// </summary>
        private void dgvTax_Enter(object sender, EventArgs e)
        {
            dgvTax.Rows[0].Cells[0].Selected = true;
        }

        /// <summary>
        /// Selection is cleared on leaving, so no cell stays highlighted while focus is elsewhere.
        /// </summary>
        private void dgvTax_Leave(object sender, EventArgs e)
        {
            dgvTax.ClearSelection();
        }

        #endregion
    }
}
