using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using BeltaRen_AllinOne;
using ElroTix;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
    /// <summary>
    /// Gives each test a new database in a folder of its own, created by the start's own code,
    /// and puts the database settings back afterwards.
    /// </summary>
    public class DatabaseTest : IDisposable
    {
        protected readonly string folder = Path.Combine(Path.GetTempPath(), "elrotix-test-" + Guid.NewGuid().ToString("N"));
        static readonly string product = typeof(FormSale).Assembly.GetCustomAttribute<AssemblyProductAttribute>().Product;

        // The user's database settings, put back as they were (or removed again) after the test.
        static readonly string settingsFile = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), product, "database.settings");
        readonly byte[] oldSettings = File.Exists(settingsFile) ? File.ReadAllBytes(settingsFile) : null;

        public DatabaseTest()
        {
            Directory.CreateDirectory(folder);
            useFolder(folder);
            try { Program.openDatabase(); }
            catch { Dispose(); throw; }
        }

        /// <summary>The program's report folder: the temp folder named after its product.</summary>
        protected static readonly string reportFolder = Path.GetTempPath() + product;

        protected static void useFolder(string path)
        {
            DatabaseInformation.setDatabasePath(path);
            DatabaseInformation.setHostAddress("");
            DatabaseInformation.setConnectionString("Data Source=" + path + @"\CPMSR.sl3;Version=3;Password=YOUR_DB_PASSWORD;");
        }

        public virtual void Dispose()
        {
            if (oldSettings != null) File.WriteAllBytes(settingsFile, oldSettings);
            else File.Delete(settingsFile);
            SQLiteConnection.ClearAllPools();
            try { Directory.Delete(folder, true); } catch (IOException) { }
        }

        /// <summary>Runs SQL with its values as @p0, @p1, ... and returns the first column of each row.</summary>
        protected static List<string> Query(string sql, params object[] values)
        {
            using (SQLiteConnection con = ConnectionClass.sqliteConnection())
            {
                con.Open();
                SQLiteCommand cmd = con.CreateCommand();
                cmd.CommandText = sql;
                for (int i = 0; i < values.Length; i++) cmd.Parameters.AddWithValue("@p" + i, values[i]);
                List<string> rows = new List<string>();
                using (SQLiteDataReader reader = cmd.ExecuteReader())
                    while (reader.Read()) rows.Add(reader[0].ToString());
                return rows;
            }
        }

        protected static void Execute(string sql, params object[] values)
        {
            Query(sql, values);
        }

        /// <summary>The text of a PDF file in reading order, with all white space taken out.</summary>
        protected static string PdfText(string file)
        {
            System.Diagnostics.Process process = System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo("pdftotext", "-raw \"" + file + "\" -") { UseShellExecute = false, RedirectStandardOutput = true });
            string text = process.StandardOutput.ReadToEnd();
            process.WaitForExit();
            return System.Text.RegularExpressions.Regex.Replace(text, @"\s+", "");
        }

        /// <summary>Calls a form's own handler, as its control would.</summary>
        protected static object Call(object target, string method, params object[] args)
        {
            MethodInfo m = target.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
            try { return m.Invoke(target, args); }
            catch (TargetInvocationException e) { throw e.InnerException; }
        }

        protected static T Get<T>(object target, string field)
        {
            return (T)target.GetType().GetField(field, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(target);
        }
    }

    /// <summary>
    /// Answers the windows that an action opens modally: message boxes (their texts are returned,
    /// and each is answered by onMessage, Yes/OK by default) and dialogs (passed to onDialog, or
    /// closed). Owners are left as they are: the program disposes the dialogs it opens, and each
    /// test disposes the forms it creates itself.
    /// </summary>
    static class Dialogs
    {
        static readonly FieldInfo messageText = typeof(Form).Assembly.GetType("System.Windows.Forms.MessageBox+MessageBoxForm").GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);

        public static List<string> Run(Action action, Action<Form> onDialog = null, Func<string, DialogResult> onMessage = null)
        {
            List<string> messages = new List<string>();
            HashSet<Form> answered = new HashSet<Form>();
            Timer timer = new Timer { Interval = 50 };
            timer.Tick += (sender, e) =>
            {
                answered.RemoveWhere(f => !f.Visible);
                foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
                {
                    if (!form.Visible || !form.Modal || answered.Contains(form)) continue;
                    answered.Add(form);
                    if (form.GetType() == messageText.DeclaringType)
                    {
                        string text = (string)messageText.GetValue(form);
                        messages.Add(text);
                        form.DialogResult = onMessage == null ? DialogResult.Yes : onMessage(text);
                    }
                    else if (onDialog != null) onDialog(form);
                    else form.Close();
                }
            };
            timer.Start();
            try { action(); }
            finally { timer.Stop(); timer.Dispose(); }
            return messages;
        }
    }
}

namespace Tests
{
    /// <summary>
    /// A database with the sample stock and the taxes CGST 6 and SGST 6, and the sale form opened
    /// the way the main window opens it.
    /// </summary>
    public class SaleTest : DatabaseTest
    {
        protected readonly FormSale sale;

        public SaleTest()
        {
            SampleStock.load();
            Execute("insert into taxSetting (taxName, taxPercent) values ('CGST', '6'), ('SGST', '6')");
            sale = new FormSale();
            sale.InvoiceGenerate();
            sale.getProductList();
            sale.getTaxDetails();
            sale.Show();
        }

        public override void Dispose()
        {
            sale.Close();
            base.Dispose();
        }

        protected List<string> ChooseProduct(string name)
        {
            sale.txtbProdName.Text = name;
            return Dialogs.Run(() => Call(sale, "txtbProdName_KeyDown", null, new KeyEventArgs(Keys.Enter)));
        }

        protected void ChooseTax(int row, string name)
        {
            sale.dgvTax.CurrentCell = sale.dgvTax.Rows[row].Cells[0];
            sale.dgvTax.CurrentCell.Value = name;
            Call(sale, "dgvTax_CellEndEdit", null, new DataGridViewCellEventArgs(0, row));
        }

        /// <summary>Types the quantities as a user would and presses Add, answering every dialog.</summary>
        protected List<string> AddLine(string packs, string loose = "0", Action<Form> onDialog = null)
        {
            return Dialogs.Run(() =>
            {
                sale.txtbProdQuan.Text = packs;
                sale.txtbRtlQty.Text = loose;
                sale.btnAdd.PerformClick();
            }, onDialog);
        }

        /// <summary>Answers the payment window as a user would: the paid amount (unless it is fixed), mode, reference and bank, then Pay.</summary>
        protected static Action<Form> Pay(string paid, string mode = "Cash", string reference = "", string bank = "")
        {
            return form =>
            {
                FormPayment payment = (FormPayment)form;
                if (!payment.txtbPaid.ReadOnly) payment.txtbPaid.Text = paid;
                payment.cmbMode.Text = mode;
                payment.txtbRef.Text = reference;
                payment.txtbBank.Text = bank;
                payment.btnPay.PerformClick();
            };
        }

        protected List<string> Line(int row)
        {
            return sale.dgvSales.Rows[row].Cells.Cast<DataGridViewCell>().Select(c => c.Value.ToString()).ToList();
        }
    }
}
