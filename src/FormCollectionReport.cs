/*
 * Builds a PDF of Credit Sale payments, grouped per stored payDate over a chosen date range, and
 * shows it in the form's browser control. Load clears and recreates a temp folder.
 * btnGenerate_Click writes a new, uniquely named file there, then, when the license type is Demo,
 * passes its bytes through AddWatermark, which calls AddWaterMark once per page. The rows come
 * from one SQLite query over paymentDetails. Reset returns both pickers to today and blanks the
 * browser.
 */
using System;
using System.ComponentModel;
using System.Data.SQLite;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using iTextSharp.text;
using iTextSharp.text.pdf;
using Font = iTextSharp.text.Font;
using Rectangle = iTextSharp.text.Rectangle;

namespace ElroTix
{
	public class FormCollectionReport : Form
	{
		private Panel Panel4;
		private Label label14;
		private WebBrowser webBrowser1;
		private GroupBox groupBox1;
		internal Button btnReset;
		internal Button btnGenerate;
		internal DateTimePicker dtpTo;
		internal Label Label16;
		internal DateTimePicker dtpFrom;
		internal Label Label15;
		/// <summary>
		/// Path.GetTempPath ends with a separator, so this names a subfolder of the temp folder;
		/// every report is written here and the folder is wiped on each Load.
		/// </summary>
		private string folderPath = Path.GetTempPath() + Application.ProductName;
		private IContainer components = null;

		public FormCollectionReport()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Deletes the folder together with all reports left from earlier sessions. A failed
		/// delete, such as a file still open, is ignored and CreateDirectory then succeeds on the
		/// existing folder, so old files may remain.
		/// </summary>
		private void FormCollectionReport_Load(object sender, EventArgs e)
		{
			if (Directory.Exists(folderPath))
				try
				{
					Directory.Delete(folderPath, true);
				}
				catch
				{
				}

			Directory.CreateDirectory(folderPath);
		}

		/// <summary>
		/// Draws a 2-pixel gray frame around the display area on each repaint.
		/// </summary>
		private void FormCollectionReport_Paint(object sender, PaintEventArgs e)
		{
			using (Pen pen = new Pen(Color.Gray, 2)) e.Graphics.DrawRectangle(pen, DisplayRectangle);
		}

		private void btnGenerate_Click(object sender, EventArgs e)
		{
			// Clears the old report from view before a new file is written.
			webBrowser1.Navigate("about:blank");
			string fileName = "paymentCollection";
			int i = 1;
			while (File.Exists(folderPath + "\\" + fileName + ".pdf")) fileName += i++;
			fileName = folderPath + "\\" + fileName + ".pdf";
			using (var fs = new FileStream(fileName, FileMode.Create))
			{
				var document = new Document(PageSize.A4);
				// The margins are left 10, right 10, top 12 and bottom 20. The table starts at the
				// top-left margin and runs on over further pages when its rows need them.
				document.SetMargins(10, 10, 12, 20);
				PdfWriter writer = PdfWriter.GetInstance(document, fs);
				// Fonts are read from fixed Windows paths in CP1252 and are not embedded; a
				// missing font file throws here.
				BaseFont bfArial = BaseFont.CreateFont("c:\\windows\\fonts\\arial.ttf", BaseFont.CP1252, false);
				BaseFont bfArialbd = BaseFont.CreateFont("c:\\windows\\fonts\\arialbd.ttf", BaseFont.CP1252, false);
				Font tfont = new Font(bfArial, 8, iTextSharp.text.Font.NORMAL, BaseColor.BLACK);
				Font headerFont = new Font(bfArialbd, 8, iTextSharp.text.Font.NORMAL, BaseColor.BLACK);
				Font headerFont12 = new Font(bfArialbd, 11, iTextSharp.text.Font.NORMAL, BaseColor.BLACK);
				document.Open();
				// The outer table has one column; each block, including the nested four-column
				// header, data and total tables, is added as one full-width cell.
				PdfPTable table = new PdfPTable(1);
				// At the left margin of 10, a width of 575 fills A4's 595 points except for 10 on
				// the right.
				table.TotalWidth = 575f; //actual width of table in points
				PdfPCell cell = new PdfPCell(new Phrase("Payment Collection", headerFont12));
				cell.BorderWidth = 0;
				cell.BorderColor = BaseColor.DARK_GRAY;
				cell.HorizontalAlignment = Element.ALIGN_CENTER;
				table.AddCell(cell);
				string headerLabel = "From : ";
				var innerTable = new PdfPTable(4);
				// The / in the format is the culture's date separator, so Replace turns dash
				// separators back into slashes; other separators are left unchanged.
				string dtFrom = dtpFrom.Value.Date.ToString("dd/MM/yyyy").Replace("-", "/");
				string dtTo = " To : ";

				cell = new PdfPCell(new Phrase(headerLabel + dtFrom + dtTo + (dtpTo.Value.Date.ToString("dd/MM/yyyy")).Replace("-", "/"), headerFont));
				cell.BorderWidth = 0;
				cell.BorderColor = BaseColor.DARK_GRAY;
				cell.HorizontalAlignment = Element.ALIGN_CENTER;
				table.AddCell(cell);

				cell = new PdfPCell(new Phrase(System.DateTime.Now.ToString("dd/MM/yyyy hh:mm:ss tt").Replace("-", "/"), tfont));
				cell.BorderWidth = 0f;
				cell.PaddingBottom = 2;
				cell.BorderWidthBottom = 0.5f;
				cell.BorderColor = BaseColor.DARK_GRAY;
				cell.HorizontalAlignment = Element.ALIGN_RIGHT;
				table.AddCell(cell);
				// White text on the dim gray header background; the data rows keep tfont.
				headerFont = new Font(bfArialbd, 8, iTextSharp.text.Font.NORMAL, BaseColor.WHITE);

				innerTable = new PdfPTable(4);
				innerTable.TotalWidth = 575f; //actual width of table in points
				// The header order must match the order of the four cells added for each data row.
				for (int column = 1; column <= 4; column++)
				{
					if (column == 1)
					{
						cell = new PdfPCell(new Phrase("Sl No.", headerFont));
					}
					else if (column == 2)
					{
						cell = new PdfPCell(new Phrase("Date", headerFont));
					}
					else if (column == 3)
					{
						cell = new PdfPCell(new Phrase("No of Bills", headerFont));
					}
					else if (column == 4)
					{
						cell = new PdfPCell(new Phrase("Collection", headerFont));
					}

					cell.BorderWidth = 0;
					cell.BorderColor = BaseColor.DARK_GRAY;
					cell.VerticalAlignment = 1;
					cell.HorizontalAlignment = Element.ALIGN_CENTER;
					cell.BackgroundColor = new BaseColor(Color.DimGray);
					innerTable.AddCell(cell);
				}

				cell = new PdfPCell(innerTable);
				cell.BorderWidth = 0;
				cell.PaddingTop = 2f;
				cell.BorderWidthBottom = 0.5f;
				cell.BorderColor = BaseColor.LIGHT_GRAY;
				table.AddCell(cell);

				// Year, month and day are zero-padded to 4, 2 and 2 digits, so these yyyyMMdd
				// strings compare as text in the same order as the dates, like the reordered
				// payDate in the query.
				string fDate = dtpFrom.Value.Year.ToString("0000") + dtpFrom.Value.Month.ToString("00") + dtpFrom.Value.Day.ToString("00");
				string tDate = dtpTo.Value.Year.ToString("0000") + dtpTo.Value.Month.ToString("00") + dtpTo.Value.Day.ToString("00");

				var con = ConnectionClass.sqliteConnection();
				if (con.State == System.Data.ConnectionState.Closed) con.Open();
				SQLiteCommand cmd = con.CreateCommand();
				// payDate is stored as dd/MM/yyyy text and reordered to yyyyMMdd here. BETWEEN
				// therefore compares strings and includes both end days. Only Sale rows of type
				// Credit are counted, one row per stored payDate, in date order.
				string query = "select count(paymentId) as billCount,sum(payAmount) as totalCollection,payDate from paymentDetails where payType='Sale' and transType='Credit' and (substr(payDate,7,4) || substr(payDate,4,2) || substr(payDate,1,2) between @fromDate and @toDate) group by payDate order by substr(payDate,7,4) || substr(payDate,4,2) || substr(payDate,1,2)";
				cmd.CommandText = query;
				cmd.Parameters.AddWithValue("@fromDate", fDate);
				cmd.Parameters.AddWithValue("@toDate", tDate);
				var reader = cmd.ExecuteReader();

				// With no matching rows nothing more is added, so the PDF holds only the title,
				// range, timestamp and column headers.
				if (reader.HasRows)
				{
					// serial numbers the rows from 1; even serials get an antique white
					// background, giving alternate shading.
					int serial = 1;
					var fullTotal = 0.0;
					innerTable = new PdfPTable(4);
					innerTable.TotalWidth = 575f; //actual width of table in points
					while (reader.Read())
					{
						cell = new PdfPCell(new Phrase(serial.ToString(), tfont));
						cell.BorderWidth = 0;
						cell.BorderColor = BaseColor.DARK_GRAY;
						cell.HorizontalAlignment = Element.ALIGN_CENTER;
						if (serial % 2 == 0) cell.BackgroundColor = new BaseColor(Color.AntiqueWhite);
						innerTable.AddCell(cell);

						cell = new PdfPCell(new Phrase(reader["payDate"].ToString(), tfont));
						cell.BorderWidth = 0;
						cell.BorderColor = BaseColor.DARK_GRAY;
						cell.HorizontalAlignment = Element.ALIGN_LEFT;
						if (serial % 2 == 0) cell.BackgroundColor = new BaseColor(Color.AntiqueWhite);
						innerTable.AddCell(cell);

						cell = new PdfPCell(new Phrase(reader["billCount"].ToString(), tfont));
						cell.BorderWidth = 0;
						cell.BorderColor = BaseColor.DARK_GRAY;
						cell.HorizontalAlignment = Element.ALIGN_CENTER;
						if (serial % 2 == 0) cell.BackgroundColor = new BaseColor(Color.AntiqueWhite);
						innerTable.AddCell(cell);

						cell = new PdfPCell(new Phrase(reader["totalCollection"].ToString(), tfont));
						cell.BorderWidth = 0;
						cell.BorderColor = BaseColor.DARK_GRAY;
						cell.HorizontalAlignment = Element.ALIGN_CENTER;
						if (serial % 2 == 0) cell.BackgroundColor = new BaseColor(Color.AntiqueWhite);
						innerTable.AddCell(cell);
						// The running total parses each day's sum as text with the current culture
						// and is printed with default double formatting.
						fullTotal += Convert.ToDouble(reader["totalCollection"].ToString());
						serial += 1;
					}

					cell = new PdfPCell(innerTable);
					cell.BorderWidth = 0;
					cell.PaddingBottom = 2;
					cell.BorderWidthBottom = 0.5f;
					cell.BorderColor = BaseColor.LIGHT_GRAY;
					table.AddCell(cell);

					// Two blank cells push the label and the total under the No of Bills and
					// Collection columns.
					innerTable = new PdfPTable(4);
					innerTable.TotalWidth = 575f; //actual width of table in points
					cell = new PdfPCell(new Phrase("", tfont));
					cell.BorderWidth = 0;
					cell.BorderColor = BaseColor.DARK_GRAY;
					cell.HorizontalAlignment = Element.ALIGN_CENTER;
					innerTable.AddCell(cell);
					cell = new PdfPCell(new Phrase("", tfont));
					cell.BorderWidth = 0;
					cell.BorderColor = BaseColor.DARK_GRAY;
					cell.HorizontalAlignment = Element.ALIGN_CENTER;
					innerTable.AddCell(cell);
					cell = new PdfPCell(new Phrase("Total Cpollection : ", tfont));
					cell.BorderWidth = 0;
					cell.BorderColor = BaseColor.DARK_GRAY;
					cell.HorizontalAlignment = Element.ALIGN_RIGHT;
					innerTable.AddCell(cell);
					cell = new PdfPCell(new Phrase(fullTotal.ToString(), tfont));
					cell.BorderWidth = 0;
					cell.BorderColor = BaseColor.DARK_GRAY;
					cell.HorizontalAlignment = Element.ALIGN_CENTER;
					innerTable.AddCell(cell);
					cell = new PdfPCell(innerTable);
					cell.BorderWidth = 0;
					cell.PaddingBottom = 2;
					cell.BorderColor = BaseColor.LIGHT_GRAY;
					table.AddCell(cell);
					cell = new PdfPCell(new Phrase("The report generated by " + Application.ProductName, tfont));
					cell.BorderWidth = 0;
					cell.BorderColor = BaseColor.DARK_GRAY;
					cell.HorizontalAlignment = Element.ALIGN_LEFT;
					table.AddCell(cell);
				}

				reader.Close();
				con.Close();
				// The rows start with the top-left corner at x 10 and y 830, which is 12 points below
				// the top of A4's 842. Rows that do not fit on a page are split onto the next.
				table.LockedWidth = true;
				table.SplitLate = false;
				document.Add(table);
				document.Close();
				writer.Close();
				fs.Close();
			}

			// The finished file is renamed to pdfWaterMark.pdf in the same folder, stamped in
			// memory and written back under the original name, so the browser opens the same path
			// either way; Move throws if a pdfWaterMark.pdf is already there.
			if (BeltaRen_AllinOne.CheckProductStatus.licenseType == "Demo")
			{
				string fName = System.IO.Path.GetFileName(fileName);
				string tempFile = fileName.Replace(fName, "pdfWaterMark.pdf");
				System.IO.File.Move(fileName, tempFile);
				var fileContent = System.IO.File.ReadAllBytes(tempFile);
				var bfArial1 = BaseFont.CreateFont("c:/windows/Fonts/arial.ttf", BaseFont.IDENTITY_H, true);
				File.WriteAllBytes(fileName, AddWatermark(fileContent, bfArial1));
				System.IO.File.Delete(tempFile);
			}

			webBrowser1.Navigate(fileName);
		}

		/// <summary>
		/// Reads the PDF bytes, draws the text over each page's content and returns the new bytes;
		/// the stamper must close before ToArray so the output is complete. The 10 KB stream
		/// capacity grows as needed.
		/// </summary>
		private static byte[] AddWatermark(byte[] pdfBytes, BaseFont baseFont)
		{
			using (var ms = new MemoryStream(10 * 1024))
			{
				using (var pdfReader = new PdfReader(pdfBytes))
				{
					using (var pdfStamper = new PdfStamper(pdfReader, ms))
					{
						int pageCount = pdfReader.NumberOfPages;
						// Enumerate each page and stamp the watermark
						for (int i = 1; i <= pageCount; i++)
						{
							// Get the ContentByte object over the page
							PdfContentByte pdfPageContent = pdfStamper.GetOverContent(i);
							// Write the watermark text into the content
							AddWaterMark(pdfPageContent, "www.BeltaRen.example", baseFont, 48, 35, new BaseColor(255, 0, 0),
								pdfReader.GetPageSizeWithRotation(i));
						}

						pdfStamper.Close();
					}
				}

				return ms.ToArray();
			}
		}

		/// <summary>
		/// Draws one line of text centered on the given box, rotated by angle degrees, at 10
		/// percent fill opacity. The SaveState and RestoreState pair keeps these settings from
		/// leaking into later page content.
		/// </summary>
		private static void AddWaterMark(PdfContentByte contentBytes, string watermarkText,
			BaseFont baseFont, float fontSize, float angle, BaseColor color, Rectangle realPageSize, Rectangle rect = null)
		{
			var graphicsState = new PdfGState
			{
				FillOpacity = 0.1f,
				StrokeOpacity = 0.3f
			};
			// Save the current state
			contentBytes.SaveState();
			// Set the transparency for PdfContentByte
			contentBytes.SetGState(graphicsState);
			// Write the WaterMark(Set the color first)
			contentBytes.SetColorFill(color);
			// Start writing the content
			contentBytes.BeginText();
			// Set the WaterMark font and size
			contentBytes.SetFontAndSize(baseFont, fontSize);
			// rect overrides the page box, but the only call here passes none; for an A4 page of
			// 595 by 842 points the center is 297.5, 421.
			var p = rect ?? realPageSize;
			// Write the WaterMark at the specified location
			contentBytes.ShowTextAligned(Element.ALIGN_CENTER, watermarkText, (p.Right + p.Left) / 2, (p.Bottom + p.Top) / 2, angle);
			// End writing the content
			contentBytes.EndText();
			// Restore the original state
			contentBytes.RestoreState();
		}

		/// <summary>
		/// Leaves the last PDF in the temp folder; only the view is cleared.
		/// </summary>
		private void btnReset_Click(object sender, EventArgs e)
		{
			dtpTo.Value = System.DateTime.Now.Date;
			dtpFrom.Value = System.DateTime.Now.Date;
			webBrowser1.Navigate("about:blank");
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Creates the controls, sets their properties with layout suspended, and wires the Click,
		/// Load and Paint handlers; both pickers show dd/MM/yyyy.
		/// </summary>
		private void InitializeComponent()
		{
			ComponentResourceManager resources = new ComponentResourceManager(typeof(FormCollectionReport));
			this.Panel4 = new Panel();
			this.label14 = new Label();
			this.webBrowser1 = new WebBrowser();
			this.groupBox1 = new GroupBox();
			this.btnReset = new Button();
			this.btnGenerate = new Button();
			this.dtpTo = new DateTimePicker();
			this.Label16 = new Label();
			this.dtpFrom = new DateTimePicker();
			this.Label15 = new Label();
			this.Panel4.SuspendLayout();
			this.groupBox1.SuspendLayout();
			this.SuspendLayout();
			// 
			// Panel4
			// 
			this.Panel4.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			this.Panel4.BackColor = Color.FromArgb(72, 126, 176);
			this.Panel4.BorderStyle = BorderStyle.FixedSingle;
			this.Panel4.Controls.Add(this.label14);
			this.Panel4.Location = new System.Drawing.Point(0, 2);
			this.Panel4.Name = "Panel4";
			this.Panel4.Size = new System.Drawing.Size(922, 24);
			this.Panel4.TabIndex = 456473;
			// 
			// label14
			// 
			this.label14.AutoSize = true;
			this.label14.Font = new System.Drawing.Font("Segoe UI Semibold", 9.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
			this.label14.ForeColor = Color.White;
			this.label14.Location = new System.Drawing.Point(4, 3);
			this.label14.Name = "label14";
			this.label14.Size = new System.Drawing.Size(89, 17);
			this.label14.TabIndex = 23;
			this.label14.Text = "Filter by Date";
			// 
			// webBrowser1
			// 
			this.webBrowser1.Location = new System.Drawing.Point(5, 91);
			this.webBrowser1.MinimumSize = new System.Drawing.Size(20, 20);
			this.webBrowser1.Name = "webBrowser1";
			this.webBrowser1.Size = new System.Drawing.Size(922, 493);
			this.webBrowser1.TabIndex = 456474;
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.Panel4);
			this.groupBox1.Controls.Add(this.btnReset);
			this.groupBox1.Controls.Add(this.btnGenerate);
			this.groupBox1.Controls.Add(this.dtpTo);
			this.groupBox1.Controls.Add(this.Label16);
			this.groupBox1.Controls.Add(this.dtpFrom);
			this.groupBox1.Controls.Add(this.Label15);
			this.groupBox1.Location = new System.Drawing.Point(5, 2);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(922, 83);
			this.groupBox1.TabIndex = 456473;
			this.groupBox1.TabStop = false;
			// 
			// btnReset
			// 
			this.btnReset.BackColor = Color.FromArgb(232, 67, 66);
			this.btnReset.Cursor = Cursors.Hand;
			this.btnReset.FlatAppearance.BorderColor = Color.DarkGray;
			this.btnReset.FlatAppearance.BorderSize = 2;
			this.btnReset.FlatStyle = FlatStyle.Flat;
			this.btnReset.Font = new System.Drawing.Font("Segoe UI Semibold", 9.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
			this.btnReset.ForeColor = Color.White;
			this.btnReset.Location = new System.Drawing.Point(483, 44);
			this.btnReset.Name = "btnReset";
			this.btnReset.Size = new System.Drawing.Size(101, 30);
			this.btnReset.TabIndex = 4;
			this.btnReset.Text = "R&eset";
			this.btnReset.UseVisualStyleBackColor = false;
			this.btnReset.Click += new EventHandler(this.btnReset_Click);
			// 
			// btnGenerate
			// 
			this.btnGenerate.BackColor = Color.FromArgb(45, 58, 66);
			this.btnGenerate.Cursor = Cursors.Hand;
			this.btnGenerate.FlatAppearance.BorderColor = Color.DarkGray;
			this.btnGenerate.FlatAppearance.BorderSize = 2;
			this.btnGenerate.FlatStyle = FlatStyle.Flat;
			this.btnGenerate.Font = new System.Drawing.Font("Segoe UI Semibold", 9.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
			this.btnGenerate.ForeColor = Color.White;
			this.btnGenerate.Location = new System.Drawing.Point(368, 44);
			this.btnGenerate.Name = "btnGenerate";
			this.btnGenerate.Size = new System.Drawing.Size(103, 30);
			this.btnGenerate.TabIndex = 3;
			this.btnGenerate.Text = "Generate";
			this.btnGenerate.UseVisualStyleBackColor = false;
			this.btnGenerate.Click += new EventHandler(this.btnGenerate_Click);
			// 
			// dtpTo
			// 
			this.dtpTo.CalendarForeColor = Color.Cornsilk;
			this.dtpTo.CalendarMonthBackground = Color.NavajoWhite;
			this.dtpTo.CalendarTitleBackColor = Color.DodgerBlue;
			this.dtpTo.CalendarTitleForeColor = Color.White;
			this.dtpTo.CalendarTrailingForeColor = Color.Gray;
			this.dtpTo.CustomFormat = "dd/MM/yyyy";
			this.dtpTo.Font = new System.Drawing.Font("Segoe UI", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.dtpTo.Format = DateTimePickerFormat.Custom;
			this.dtpTo.Location = new System.Drawing.Point(193, 48);
			this.dtpTo.Name = "dtpTo";
			this.dtpTo.Size = new System.Drawing.Size(153, 25);
			this.dtpTo.TabIndex = 2;
			// 
			// Label16
			// 
			this.Label16.AutoSize = true;
			this.Label16.Font = new System.Drawing.Font("Segoe UI", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.Label16.ForeColor = Color.Black;
			this.Label16.Location = new System.Drawing.Point(190, 29);
			this.Label16.Name = "Label16";
			this.Label16.Size = new System.Drawing.Size(60, 17);
			this.Label16.TabIndex = 456475;
			this.Label16.Text = "To Date :";
			// 
			// dtpFrom
			// 
			this.dtpFrom.CalendarFont = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.dtpFrom.CalendarForeColor = Color.Cornsilk;
			this.dtpFrom.CalendarMonthBackground = Color.NavajoWhite;
			this.dtpFrom.CalendarTitleBackColor = Color.DodgerBlue;
			this.dtpFrom.CalendarTitleForeColor = Color.White;
			this.dtpFrom.CalendarTrailingForeColor = Color.Gray;
			this.dtpFrom.CustomFormat = "dd/MM/yyyy";
			this.dtpFrom.Font = new System.Drawing.Font("Segoe UI", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.dtpFrom.Format = DateTimePickerFormat.Custom;
			this.dtpFrom.Location = new System.Drawing.Point(20, 49);
			this.dtpFrom.Name = "dtpFrom";
			this.dtpFrom.Size = new System.Drawing.Size(153, 25);
			this.dtpFrom.TabIndex = 1;
			// 
			// Label15
			// 
			this.Label15.AutoSize = true;
			this.Label15.Font = new System.Drawing.Font("Segoe UI", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.Label15.ForeColor = Color.Black;
			this.Label15.Location = new System.Drawing.Point(17, 29);
			this.Label15.Name = "Label15";
			this.Label15.Size = new System.Drawing.Size(76, 17);
			this.Label15.TabIndex = 1;
			this.Label15.Text = "From Date :";
			// 
			// FormCollectionReport
			// 
			this.AutoScaleDimensions = new SizeF(7F, 17F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(933, 588);
			this.Controls.Add(this.webBrowser1);
			this.Controls.Add(this.groupBox1);
			this.Font = new System.Drawing.Font("Segoe UI", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.FormBorderStyle = FormBorderStyle.FixedSingle;
			this.Icon = (Icon)resources.GetObject("$this.Icon");
			this.Margin = new Padding(3, 4, 3, 4);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FormCollectionReport";
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.CenterScreen;
			this.Text = "Date Wise Collection Report";
			this.Load += new EventHandler(this.FormCollectionReport_Load);
			this.Paint += new PaintEventHandler(this.FormCollectionReport_Paint);
			this.Panel4.ResumeLayout(false);
			this.Panel4.PerformLayout();
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			this.ResumeLayout(false);
		}
	}
}
