/*
 * Saves the sale on the form when the save button is clicked, either as a new invoice or as
 * changes to an invoice already in salesInfo, and then prints a receipt. It first checks the
 * invoice number, customer name and product rows, and inserts a new customer if needed. It then
 * takes payment through FormPayment and writes salesDetails, stockDetails, salesInfo and
 * paymentDetails rows through one shared SQLite command. The invoiceUpdate flag picks the path: a
 * new sale inserts everything, while an update settles the change in grand total, updates or
 * inserts each grid row and removes the rows listed in deletedStockIds. A completed save clears
 * the form and resets both flags, but a failed check or a cancelled payment returns early without
 * clearing it.
 */
using BeltaRen_AllinOne;
using iTextSharp.text;
using iTextSharp.text.pdf;
using PdfiumViewer;
using System;
using System.Data;
using System.Data.SQLite;
using System.Drawing.Printing;
using System.IO;
using System.Windows.Forms;

namespace ElroTix
{
    public partial class FormSale : Form
    {
        //---------------[CODE FOR SAVE SALS INFO]---------------//
        #region save_sales_information_button
        private void btnSave_Click(object sender, EventArgs e)
        {
            if (txtbInvoice.Text == "")
            {
                MessageBox.Show("Please enter the invoice no.", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                txtbInvoice.Focus();
            }
            else if (txtbName.Text == "")
            {
                MessageBox.Show("Please enter the customer name.", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                txtbName.Focus();
            }
            else if (dgvSales.Rows.Count == 0)
            {
                MessageBox.Show("Please add some product.", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            else
            {
                // Builds the date as day/month/year with zero padding, so day 5 of month 3 becomes
                // "05/03/" followed by the four-digit year. Both paths store this same string in
                // salesInfo and paymentDetails.
                saleDate = dtpDate.Value.Day.ToString("00") + "/" + dtpDate.Value.Month.ToString("00") + "/" + dtpDate.Value.Year.ToString("0000");
                SQLiteConnection connection = ConnectionClass.sqliteConnection();
                // Open is called only when the state is Closed, so a connection that comes back
                // already open is used as it is.
                if (connection.State == ConnectionState.Closed)
                {
                    connection.Open();
                }
                // This one command serves every write below: each statement sets a new CommandText
                // and adds its parameters with AddWithValue before running. No transaction wraps
                // the statements, so an exception partway through leaves the statements already
                // run in place.
                SQLiteCommand sql = connection.CreateCommand();
                string sqls = "";
                // A new customer is inserted before any payment dialog, so cancelling payment
                // later returns with this customer row already written and the sale unsaved.
                // custExist then counts it as written, so saving again does not insert it twice.
                if (custExist == false)
                {
                    // A GST type is required only when a GSTIN is entered, and index 0 counts as
                    // no choice. "N.A" is the value the reset at the end puts back, so a customer
                    // without a GSTIN passes. This check returns before any row is written.
                    if (txtGst.Text != "N.A")
                    {
                        if (cmbGstType.SelectedIndex == 0)
                        {
                            MessageBox.Show("Please select the GST type.", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            cmbGstType.Focus();
                            return;
                        }
                    }
                    // The new id is "cust" plus one more than the highest rowId, so a maximum of 7
                    // gives "cust8". On an empty table max() yields NULL, which reads as an empty
                    // string, so the id falls back to "cust1".
                    sqls = "select max(rowId) from customerDetails";
                    sql.CommandText = sqls;
                    SQLiteDataReader sdr = sql.ExecuteReader();
                    if (sdr.HasRows == true)
                    {
                        while (sdr.Read())
                        {
                            if (sdr[0].ToString() != "")
                            {
                                custId = "cust" + (Convert.ToInt32(sdr[0].ToString()) + 1).ToString();
                            }
                            else
                            {
                                custId = "cust1";
                            }
                        }
                    }
                    else
                    {
                        custId = "cust1";
                    }
                    // The reader is closed before the same command runs the insert below.
                    sdr.Close();
                    sqls = "insert into customerDetails (custId,custName,custAddress,custContact,custGstin,gstType) values (@custId,@custName,@custAddress,@custContact,@custGstin,@gstType)";
                    sql.CommandText = sqls;
                    sql.Parameters.AddWithValue("@custId", custId);
                    sql.Parameters.AddWithValue("@custName", txtbName.Text);
                    sql.Parameters.AddWithValue("@custAddress", txtbAddress.Text);
                    sql.Parameters.AddWithValue("@custContact", txtbContact.Text);
                    sql.Parameters.AddWithValue("@custGstin", txtGst.Text);
                    sql.Parameters.AddWithValue("@gstType", cmbGstType.Text);
                    sql.ExecuteNonQuery();
                    custExist = true;
                }
                // These carry the values the receipt shows. In the update path with an unchanged
                // total, no dialog opens, so only payAmount is filled, taking the stored paid
                // amount.
                string payAmount = "", payMode = "", payRef = "", bankName = "", paidDue = "";
                // invoiceUpdate picks between inserting a new sale and changing the salesInfo row
                // whose saleId matches the invoice box.
                if (invoiceUpdate == false)
                {
                    using FormPayment frm = new FormPayment();
                    // The dialog opens with the sale type and invoice number locked and the whole
                    // grand total payable. If it closes without paymentDone, the method returns
                    // before any sale row is written.
                    frm.directPayment = true;
                    frm.cmbType.Text = "Sale";
                    frm.cmbType.Enabled = false;
                    frm.txtbInvoice.Text = txtbInvoice.Text;
                    frm.txtbInvoice.Enabled = false;
                    frm.txtbGdTotal.Text = lblGdTotal.Text;
                    frm.txtbPayable.Text = lblGdTotal.Text;
                    frm.ShowDialog();
                    if (frm.paymentDone == false)
                    {
                        return;
                    }
                    // The paid amount, mode, reference, bank and due are copied out here, because
                    // the dialog is disposed when this block ends.
                    payAmount = frm.txtbPaid.Text;
                    payMode = frm.cmbMode.Text;
                    payRef = frm.txtbRef.Text;
                    bankName = frm.txtbBank.Text;
                    paidDue = frm.txtbDue.Text;
                    // Each grid row becomes a salesDetails row keyed by the invoice number. Cell
                    // 15 holds the stockId, 4 the quantity, 5 the total price, 6 and 7 the
                    // discount and tax percents, and 11 the tax ids. The stock row is then set to
                    // cells 12 and 13 exactly as they stand, with no subtraction here, so stored
                    // stock becomes whatever the grid holds.
                    foreach (DataGridViewRow dgvr in dgvSales.Rows)
                    {
                        sqls = "insert into salesDetails (saleId,stockId,saleQuantity,totalPrice,taxPercent,dscPercent,taxIds) values (@saleId,@stockId,@saleQuantity,@totalPrice,@taxPercent,@dscPercent,@taxIds)";
                        sql.CommandText = sqls;
                        sql.Parameters.AddWithValue("@saleId", txtbInvoice.Text);
                        sql.Parameters.AddWithValue("@stockId", dgvr.Cells[15].Value.ToString());
                        sql.Parameters.AddWithValue("@saleQuantity", dgvr.Cells[4].Value.ToString());
                        sql.Parameters.AddWithValue("@totalPrice", dgvr.Cells[5].Value.ToString());
                        sql.Parameters.AddWithValue("@taxPercent", dgvr.Cells[7].Value.ToString());
                        sql.Parameters.AddWithValue("@dscPercent", dgvr.Cells[6].Value.ToString());
                        sql.Parameters.AddWithValue("@taxIds", dgvr.Cells[11].Value.ToString());
                        sql.ExecuteNonQuery();
                        sqls = "update stockDetails set itemStock=@itemStock,rtlStock=@rtlStock where stockId=@stockId";
                        sql.CommandText = sqls;
                        sql.Parameters.AddWithValue("@itemStock", dgvr.Cells[12].Value.ToString());
                        sql.Parameters.AddWithValue("@rtlStock", dgvr.Cells[13].Value.ToString());
                        sql.Parameters.AddWithValue("@stockId", dgvr.Cells[15].Value.ToString());
                        sql.ExecuteNonQuery();
                    }
                    // The header row is written after the detail rows. The grand total is stored
                    // with two decimals, so 1234.5 is saved as "1234.50", and paidAmnt is the
                    // amount entered in the dialog.
                    sqls = "insert into salesInfo (saleId,custId,dctrName,saleDate,taxAmount,totalAmount,dscAmount,grandTotal,paidAmnt) values (@saleId,@custId,@dctrName,@saleDate,@taxAmount,@totalAmount,@dscAmount,@grandTotal,@paidAmnt)";
                    sql.CommandText = sqls;
                    sql.Parameters.AddWithValue("@saleId", txtbInvoice.Text);
                    sql.Parameters.AddWithValue("@custId", custId);
                    sql.Parameters.AddWithValue("@dctrName", txtDrnm.Text);
                    sql.Parameters.AddWithValue("@saleDate", saleDate);
                    sql.Parameters.AddWithValue("@taxAmount", lblTax.Text);
                    sql.Parameters.AddWithValue("@totalAmount", lblTotal.Text);
                    sql.Parameters.AddWithValue("@dscAmount", txtbTtlDsc.Text);
                    sql.Parameters.AddWithValue("@grandTotal", Convert.ToDouble(lblGdTotal.Text).ToString("0.00"));
                    sql.Parameters.AddWithValue("@paidAmnt", payAmount);
                    sql.ExecuteNonQuery();
                    // The payment is recorded as a Sale Credit against the invoice on the sale
                    // date, even when the paid amount is zero.
                    sqls = "insert into paymentDetails (inviceNo,payAmount,payDate,payType,payMode,payRef,bankName,transType) values (@inviceNo,@payAmount,@payDate,'Sale',@payMode,@payRef,@bankName,'Credit')";
                    sql.CommandText = sqls;
                    sql.Parameters.AddWithValue("@inviceNo", txtbInvoice.Text);
                    sql.Parameters.AddWithValue("@payAmount", payAmount);
                    sql.Parameters.AddWithValue("@payDate", saleDate);
                    sql.Parameters.AddWithValue("@payMode", payMode);
                    sql.Parameters.AddWithValue("@payRef", payRef);
                    sql.Parameters.AddWithValue("@bankName", bankName);
                    sql.ExecuteNonQuery();
                    // With no printer chosen, the settings dialog opens. The second check below
                    // prints only if a name is set after that dialog closes; otherwise printing is
                    // skipped and the sale stays saved.
                    if (globalVar.printerName == "")
                    {
                        MessageBox.Show("Please select your printer and paper.", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        using FormGeneralSetting frmSetting = new FormGeneralSetting();
                        frmSetting.ShowDialog();
                    }
                    if (globalVar.printerName != "")
                    {
                        // The receipt is built in a folder named after the product under the
                        // system temp path. The folder and its contents are removed where
                        // possible, with any error ignored so the save goes on, and then the
                        // folder is created again.
                        string appTempPath = Path.GetTempPath() + Application.ProductName;
                        if (Directory.Exists(appTempPath))
                        {
                            try
                            {
                                Directory.Delete(appTempPath, true);
                            }
                            catch
                            {
                            }
                        }
                        Directory.CreateDirectory(appTempPath);
                        string tempFileName = "tempReport";
                        // A leftover tempReport.pdf can only be here if the folder removal above
                        // failed.
                        if (File.Exists(appTempPath + "\\" + tempFileName + ".pdf"))
                        {
                            File.Delete(appTempPath + "\\" + tempFileName + ".pdf");
                        }
                        tempFileName = appTempPath + "\\" + tempFileName + ".pdf";

                        // globalVar.paperName picks the layout: A4 and the 80 x 297 roll each have
                        // their own generator, and any other name falls to the POS layout. All
                        // three get the invoice number, payment reference, bank, paid amount and
                        // due.
                        if (globalVar.paperName == "A4")
                        {
                            generateInvoice(tempFileName, txtbInvoice.Text, payRef, bankName, payAmount, paidDue);
                            // Only the A4 receipt is watermarked, and only under a Demo license.
                            // The file is moved aside as tempPdf.pdf and its bytes go through
                            // AddWatermark with Arial from the Windows fonts folder. The result is
                            // then written back under the original name, and the moved copy is
                            // deleted.
                            if (CheckProductStatus.licenseType == "Demo")
                            {
                                string fileName = Path.GetFileName(tempFileName);
                                string newFilePath = tempFileName.Replace(fileName, "tempPdf.pdf");
                                File.Move(tempFileName, newFilePath);
                                byte[] oldBytes = File.ReadAllBytes(newFilePath);
                                BaseFont baseFont = BaseFont.CreateFont("c:/windows/Fonts/arial.ttf", BaseFont.IDENTITY_H, true);
                                File.WriteAllBytes(tempFileName, AddWatermark(oldBytes, baseFont));
                                File.Delete(newFilePath);
                            }
                        }
                        else if (globalVar.paperName == "Roll Paper 80 x 297 mm")
                        {
                            generateRollPaper80x297Invoice(tempFileName, txtbInvoice.Text, payRef, bankName, payAmount, paidDue);
                        }
                        else
                        {
                            generatePOSInvoice(tempFileName, txtbInvoice.Text, payRef, bankName, payAmount, paidDue);
                        }


                        // Prints one copy from page 1 on the chosen printer, with all four margins
                        // set to zero.
                        PrinterSettings printerSettings = new PrinterSettings()
                        {
                            PrinterName = globalVar.printerName,
                            Copies = 1,
                            FromPage = 1
                        };
                        PageSettings pageSettings = new PageSettings(printerSettings)
                        {
                            Margins = new Margins(0, 0, 0, 0)
                        };
                        // The printer paper A4 is taken for the A4 layout, and the 80 mm roll for
                        // the two roll layouts. If it is not listed, the printer's default size
                        // stays.
                        foreach (PaperSize paperSize in printerSettings.PaperSizes)
                        {
                            if (paperSize.PaperName == "A4" && globalVar.paperName == "A4")
                            {
                                pageSettings.PaperSize = paperSize;
                                break;
                            }
                            else if (paperSize.PaperName == "Roll Paper 80 x 297 mm" && globalVar.paperName != "A4")
                            {
                                pageSettings.PaperSize = paperSize;
                                break;
                            }
                        }

                        // PdfiumViewer turns the saved PDF into a print document.
                        // StandardPrintController sends it without the progress dialog that
                        // WinForms printing shows by default.
                        using (var document = PdfiumViewer.PdfDocument.Load(tempFileName))
                        {
                            using (var doc = document.CreatePrintDocument())
                            {
                                doc.PrinterSettings = printerSettings;
                                doc.DefaultPageSettings = pageSettings;
                                doc.PrintController = new StandardPrintController();
                                doc.Print();
                            }
                        }
                    }
                }
                else
                {
                    // For an update, the amount already paid is read back from salesInfo. If the
                    // invoice has no row, paidAmount stays 0 and payAmount stays empty.
                    sqls = "Select paidAmnt from salesInfo where saleId=@saleId";
                    sql.CommandText = sqls;
                    sql.Parameters.AddWithValue("@saleId", txtbInvoice.Text);
                    SQLiteDataReader sdr = sql.ExecuteReader();
                    double paidAmount = 0;
                    if (sdr.HasRows == true)
                    {
                        while (sdr.Read())
                        {
                            paidAmount = Convert.ToDouble(sdr["paidAmnt"].ToString());
                            payAmount = sdr["paidAmnt"].ToString();
                        }
                    }
                    sdr.Close();
                    // The new grand total is compared with what was already paid. If it is higher,
                    // the dialog asks only for the difference: with a total of 1200 and 1000 paid,
                    // 200 is payable.
                    if (Convert.ToDouble(lblGdTotal.Text) > paidAmount)
                    {
                        using FormPayment frm = new FormPayment();
                        frm.txtbInvoice.Text = txtbInvoice.Text;
                        frm.directPayment = true;
                        frm.cmbType.Text = "Sale";
                        frm.cmbType.Enabled = false;
                        frm.txtbInvoice.Enabled = false;
                        frm.txtbGdTotal.Text = lblGdTotal.Text;
                        // Payable and due both start at the difference, so the dialog opens with
                        // nothing yet paid toward it.
                        frm.txtbPayable.Text = (Convert.ToDouble(lblGdTotal.Text) - paidAmount).ToString();
                        frm.txtbDue.Text = frm.txtbPayable.Text;
                        frm.ShowDialog();
                        if (frm.paymentDone == false)
                        {
                            return;
                        }
                        payAmount = frm.txtbPaid.Text;
                        payMode = frm.cmbMode.Text;
                        payRef = frm.txtbRef.Text;
                        bankName = frm.txtbBank.Text;
                        // A payment row is added only for a positive amount, so paying 0 leaves
                        // paymentDetails as it is.
                        if (Convert.ToDouble(payAmount) > 0)
                        {
                            sqls = "insert into paymentDetails (inviceNo,payAmount,payDate,payType,payMode,payRef,bankName,transType) values (@inviceNo,@payAmount,@payDate,'Sale',@payMode,@payRef,@bankName,'Credit')";
                            sql.CommandText = sqls;
                            sql.Parameters.AddWithValue("@inviceNo", txtbInvoice.Text);
                            sql.Parameters.AddWithValue("@payAmount", payAmount);
                            sql.Parameters.AddWithValue("@payDate", saleDate);
                            sql.Parameters.AddWithValue("@payMode", payMode);
                            sql.Parameters.AddWithValue("@payRef", payRef);
                            sql.Parameters.AddWithValue("@bankName", bankName);
                            sql.ExecuteNonQuery();
                        }
                        // payAmount becomes the total paid so far: paying 150 of the 200 above
                        // gives 1150, which the salesInfo update and the receipt use.
                        payAmount = (Convert.ToDouble(payAmount) + paidAmount).ToString();
                    }
                    else if (Convert.ToDouble(lblGdTotal.Text) < paidAmount)
                    {
                        using FormPayment frm = new FormPayment();
                        // If the new total is below what was paid, the dialog shows the surplus as
                        // the amount to return. With 1000 paid against a new total of 900, it
                        // shows 100.
                        frm.txtbInvoice.Text = txtbInvoice.Text;
                        frm.directPayment = true;
                        frm.cmbType.Text = "Sale";
                        frm.cmbType.Enabled = false;
                        frm.txtbInvoice.Enabled = false;
                        frm.txtbGdTotal.Text = lblGdTotal.Text;
                        frm.lblPayable.Text = "Returnable Amount :";
                        frm.txtbPayable.Text = (paidAmount - Convert.ToDouble(lblGdTotal.Text)).ToString();
                        frm.lblPaid.Text = "Return Amount :";
                        frm.txtbPaid.Text = (paidAmount - Convert.ToDouble(lblGdTotal.Text)).ToString();
                        // The return amount is fixed to the whole surplus and cannot be edited.
                        frm.txtbPaid.ReadOnly = true;
                        frm.ShowDialog();
                        if (frm.paymentDone == false)
                        {
                            return;
                        }
                        payAmount = frm.txtbPaid.Text;
                        payMode = frm.cmbMode.Text;
                        payRef = frm.txtbRef.Text;
                        bankName = frm.txtbBank.Text;
                        // A return above zero is stored as a Debit payment row instead of a
                        // Credit.
                        if (Convert.ToDouble(payAmount) > 0)
                        {
                            sqls = "insert into paymentDetails (inviceNo,payAmount,payDate,payType,payMode,payRef,bankName,transType) values (@inviceNo,@payAmount,@payDate,'Sale',@payMode,@payRef,@bankName,'Debit')";
                            sql.CommandText = sqls;
                            sql.Parameters.AddWithValue("@inviceNo", txtbInvoice.Text);
                            sql.Parameters.AddWithValue("@payAmount", payAmount);
                            sql.Parameters.AddWithValue("@payDate", saleDate);
                            sql.Parameters.AddWithValue("@payMode", payMode);
                            sql.Parameters.AddWithValue("@payRef", payRef);
                            sql.Parameters.AddWithValue("@bankName", bankName);
                            sql.ExecuteNonQuery();
                        }
                        // What stays paid is the old amount less the return, so 1000 minus 100
                        // leaves 900. When the totals are equal, neither dialog opens and
                        // payAmount keeps the stored value.
                        payAmount = (paidAmount - Convert.ToDouble(payAmount)).ToString();
                    }


                    // Unlike the insert for a new sale, this update leaves dctrName as it was
                    // first saved. It rewrites the customer, date, amounts and paid total.
                    sqls = "update salesInfo set custId=@custId,saleDate=@saleDate,taxAmount=@taxAmount,totalAmount=@totalAmount,dscAmount=@dscAmount,grandTotal=@grandTotal,paidAmnt=@paidAmnt where saleId=@saleId";
                    sql.CommandText = sqls;
                    sql.Parameters.AddWithValue("@custId", custId);
                    sql.Parameters.AddWithValue("@saleDate", saleDate);
                    sql.Parameters.AddWithValue("@taxAmount", lblTax.Text);
                    sql.Parameters.AddWithValue("@totalAmount", lblTotal.Text);
                    sql.Parameters.AddWithValue("@dscAmount", txtbTtlDsc.Text);
                    sql.Parameters.AddWithValue("@grandTotal", Convert.ToDouble(lblGdTotal.Text).ToString("0.00"));
                    sql.Parameters.AddWithValue("@paidAmnt", payAmount);
                    sql.Parameters.AddWithValue("@saleId", txtbInvoice.Text);
                    sql.ExecuteNonQuery();
                    // The receipt's due is what stays unpaid of the new grand total.
                    paidDue = (Convert.ToDouble(lblGdTotal.Text) - Convert.ToDouble(payAmount)).ToString("0.00");

                    string rowStockId = "";
                    // sql1 is used only for the lookup, so its open reader never shares a command
                    // with the writes that sql makes inside the loop. A fresh sql1 is created for
                    // each row, and its reader is closed at the end of each pass.
                    SQLiteCommand sql1 = connection.CreateCommand();
                    foreach (DataGridViewRow dgvr in dgvSales.Rows)
                    {
                        rowStockId = dgvr.Cells[15].Value.ToString();
                        sql1 = connection.CreateCommand();
                        sql1.CommandText = "select * from salesDetails where saleId=@saleId and stockId=@stockId";
                        sql1.Parameters.AddWithValue("@saleId", txtbInvoice.Text);
                        sql1.Parameters.AddWithValue("@stockId", rowStockId);
                        sdr = sql1.ExecuteReader();
                        // A row already stored for this invoice and stockId is updated in place,
                        // and a missing one is inserted. In both cases the stock row takes cells
                        // 12 and 13, as in the new-sale path.
                        if (sdr.HasRows == true)
                        {
                            sqls = "update salesDetails set saleQuantity=@saleQuantity,totalPrice=@totalPrice,taxPercent=@taxPercent,dscPercent=@dscPercent,taxIds=@taxIds where saleId=@saleId and stockId=@stockId";
                            sql.CommandText = sqls;
                            sql.Parameters.AddWithValue("@saleQuantity", dgvr.Cells[4].Value.ToString());
                            sql.Parameters.AddWithValue("@totalPrice", dgvr.Cells[5].Value.ToString());
                            sql.Parameters.AddWithValue("@taxPercent", dgvr.Cells[7].Value.ToString());
                            sql.Parameters.AddWithValue("@dscPercent", dgvr.Cells[6].Value.ToString());
                            sql.Parameters.AddWithValue("@taxIds", dgvr.Cells[11].Value.ToString());
                            sql.Parameters.AddWithValue("@saleId", txtbInvoice.Text);
                            sql.Parameters.AddWithValue("@stockId", rowStockId);
                            sql.ExecuteNonQuery();

                            sqls = "update stockDetails set itemStock=@itemStock,rtlStock=@rtlStock where stockId=@stockId";
                            sql.CommandText = sqls;
                            sql.Parameters.AddWithValue("@itemStock", dgvr.Cells[12].Value.ToString());
                            sql.Parameters.AddWithValue("@rtlStock", dgvr.Cells[13].Value.ToString());
                            sql.Parameters.AddWithValue("@stockId", rowStockId);
                            sql.ExecuteNonQuery();
                        }
                        else
                        {
                            sqls = "insert into salesDetails (saleId,stockId,saleQuantity,totalPrice,taxPercent,dscPercent,taxIds) values (@saleId,@stockId,@saleQuantity,@totalPrice,@taxPercent,@dscPercent,@taxIds)";
                            sql.CommandText = sqls;
                            sql.Parameters.AddWithValue("@saleId", txtbInvoice.Text);
                            sql.Parameters.AddWithValue("@stockId", dgvr.Cells[15].Value.ToString());
                            sql.Parameters.AddWithValue("@saleQuantity", dgvr.Cells[4].Value.ToString());
                            sql.Parameters.AddWithValue("@totalPrice", dgvr.Cells[5].Value.ToString());
                            sql.Parameters.AddWithValue("@taxPercent", dgvr.Cells[7].Value.ToString());
                            sql.Parameters.AddWithValue("@dscPercent", dgvr.Cells[6].Value.ToString());
                            sql.Parameters.AddWithValue("@taxIds", dgvr.Cells[11].Value.ToString());
                            sql.ExecuteNonQuery();
                            sqls = "update stockDetails set itemStock=@itemStock,rtlStock=@rtlStock where stockId=@stockId";
                            sql.CommandText = sqls;
                            sql.Parameters.AddWithValue("@itemStock", dgvr.Cells[12].Value.ToString());
                            sql.Parameters.AddWithValue("@rtlStock", dgvr.Cells[13].Value.ToString());
                            sql.Parameters.AddWithValue("@stockId", rowStockId);
                            sql.ExecuteNonQuery();
                        }
                        sdr.Close();
                    }

                    //if delete multiple row at same time
                    string[] stockParts;
                    // Each entry must hold at least three parts joined by '$': stockId, item stock
                    // and retail stock. The matching salesDetails row is deleted, and the stock
                    // row is set to the second and third parts.
                    foreach (string deleteStock in deletedStockIds)
                    {
                        stockParts = deleteStock.Split('$');
                        sqls = "delete from salesDetails where saleId=@saleId and stockId=@stockId";
                        sql.CommandText = sqls;
                        sql.Parameters.AddWithValue("@saleId", txtbInvoice.Text);
                        sql.Parameters.AddWithValue("@stockId", stockParts[0]);
                        sql.ExecuteNonQuery();

                        sqls = "update stockDetails set itemStock=@itemStock,rtlStock=@rtlStock where stockId=@stockId";
                        sql.CommandText = sqls;
                        sql.Parameters.AddWithValue("@itemStock", stockParts[1]);
                        sql.Parameters.AddWithValue("@rtlStock", stockParts[2]);
                        sql.Parameters.AddWithValue("@stockId", stockParts[0]);
                        sql.ExecuteNonQuery();
                    }
                    // The list is emptied so that the next save does not repeat these deletions.
                    deletedStockIds.Clear();

                    // Printing is optional here. Answering No still leaves the update saved and
                    // the form cleared. When printed, the receipt shows the total paid so far and
                    // the remaining due.
                    if (MessageBox.Show("Invoice updated successfully.\nDo you want to print reciept?", Application.ProductName, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        if (globalVar.printerName == "")
                        {
                            MessageBox.Show("Please select your printer and paper.", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            using FormGeneralSetting frmSetting = new FormGeneralSetting();
                            frmSetting.ShowDialog();
                        }
                        if (globalVar.printerName != "")
                        {
                            // The temp folder handling, layout choice, Demo watermark and print
                            // settings match the new-sale path, so a change to one should be made
                            // in both.
                            string appTempPath = Path.GetTempPath() + Application.ProductName;
                            if (Directory.Exists(appTempPath))
                            {
                                try
                                {
                                    Directory.Delete(appTempPath, true);
                                }
                                catch
                                {
                                }
                            }
                            Directory.CreateDirectory(appTempPath);
                            string tempFileName = "tempReport";
                            if (File.Exists(appTempPath + "\\" + tempFileName + ".pdf"))
                            {
                                File.Delete(appTempPath + "\\" + tempFileName + ".pdf");
                            }
                            tempFileName = appTempPath + "\\" + tempFileName + ".pdf";

                            if (globalVar.paperName == "A4")
                            {
                                generateInvoice(tempFileName, txtbInvoice.Text, payRef, bankName, payAmount, paidDue);
                                if (CheckProductStatus.licenseType == "Demo")
                                {
                                    string fileName = Path.GetFileName(tempFileName);
                                    string newFilePath = tempFileName.Replace(fileName, "tempPdf.pdf");
                                    File.Move(tempFileName, newFilePath);
                                    byte[] oldBytes = File.ReadAllBytes(newFilePath);
                                    BaseFont baseFont = BaseFont.CreateFont("c:/windows/Fonts/arial.ttf", BaseFont.IDENTITY_H, true);
                                    File.WriteAllBytes(tempFileName, AddWatermark(oldBytes, baseFont));
                                    File.Delete(newFilePath);
                                }
                            }
                            else if (globalVar.paperName == "Roll Paper 80 x 297 mm")
                            {
                                generateRollPaper80x297Invoice(tempFileName, txtbInvoice.Text, payRef, bankName, payAmount, paidDue);
                            }
                            else
                            {
                                generatePOSInvoice(tempFileName, txtbInvoice.Text, payRef, bankName, payAmount, paidDue);
                            }



                            PrinterSettings printerSettings = new PrinterSettings()
                            {
                                PrinterName = globalVar.printerName,
                                Copies = 1,
                                FromPage = 1
                            };
                            PageSettings pageSettings = new PageSettings(printerSettings)
                            {
                                Margins = new Margins(0, 0, 0, 0)
                            };
                            foreach (PaperSize paperSize in printerSettings.PaperSizes)
                            {
                                if (paperSize.PaperName == "A4" && globalVar.paperName == "A4")
                                {
                                    pageSettings.PaperSize = paperSize;
                                    break;
                                }
                                else if (paperSize.PaperName == "Roll Paper 80 x 297 mm" && globalVar.paperName != "A4")
                                {
                                    pageSettings.PaperSize = paperSize;
                                    break;
                                }
                            }

                            using (var document = PdfiumViewer.PdfDocument.Load(tempFileName))
                            {
                                using (var doc = document.CreatePrintDocument())
                                {
                                    doc.PrinterSettings = printerSettings;
                                    doc.DefaultPageSettings = pageSettings;
                                    doc.PrintController = new StandardPrintController();
                                    doc.Print();
                                }
                            }
                        }
                    }
                }
                // Reached only after a completed save. The grid, totals and customer fields are
                // cleared, GST goes back to "N.A" and the date to today, and then InvoiceGenerate
                // runs for the next entry.
                ResetField();
                dgvSales.Rows.Clear();
                txtbTtlDsc.Text = "0.00";
                lblTotal.Text = "0.00";
                lblGdTotal.Text = "0.00";
                lblTax.Text = "0.00";
                lblInvoice.Text = "";
                txtbName.Clear();
                txtbContact.Clear();
                txtGst.Text = "N.A";
                txtbAddress.Clear();
                txtDrnm.Clear();
                dtpDate.Value = DateTime.Now.Date;
                lblAmntWord.Text = "Amount in Words";
                InvoiceGenerate();
                // Clearing both flags makes the next save a new invoice with a new customer row.
                invoiceUpdate = false;
                custExist = false;
            }
        }
        #endregion
    }
}
