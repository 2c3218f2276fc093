/*
 * Shows a read-only GSTR-3B summary grid whose rows form five collapsible groups. Load adds 30
 * rows in a fixed order. Each group has one bold header row followed by detail rows that start
 * hidden, and the Taxable Value and Tax Amount cells are left empty. KeyDown toggles a group when
 * Enter is pressed on its header, and RowEnter keeps the selection on the current row. The row
 * indices written out in Load and in KeyDown describe the same layout and must be changed
 * together.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Linq;

namespace ElroTix
{
    public partial class FormGstr3B : Form
    {
        /// <summary>
        /// InitializeComponent builds the controls and connects the Load, Paint, RowEnter and
        /// KeyDown events to the handlers below.
        /// </summary>
        public FormGstr3B()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Each Rows.Add appends, so a row's index is the number of rows added before it. That
        /// makes the headers land at 0, 6, 10, 24 and 27, which are the indices KeyDown tests.
        /// Adding or removing any row here shifts every later index.
        /// </summary>
        private void FormGstr3B_Load(object sender, EventArgs e)
        {
            dgvGstr3B.Rows.Add("3.1", "Outward supplies and inward supplies liable to reverse charge", "", "");
            // Headers are told apart only by this 12-pixel bold font, set on the row just added by
            // its index. Because the unit is pixels, it renders at a different size than the
            // grid's 9.75-point cell font.
            dgvGstr3B.Rows[0].DefaultCellStyle.Font = new Font("Segoe UI", 12, FontStyle.Bold, GraphicsUnit.Pixel);

            dgvGstr3B.Rows.Add("a", "Outward taxable supplies (other than zero rated, nill rated and exempted)", "", "");
            dgvGstr3B.Rows.Add("b", "Outward taxable supplies (zero rated)", "", "");
            dgvGstr3B.Rows.Add("c", "Other Outward taxable supplies (nill rated and exempted)", "", "");
            dgvGstr3B.Rows.Add("d", "Inward supplies (liable to reverse charge)", "", "");
            dgvGstr3B.Rows.Add("e", "Non-GST outward supplies", "", "");

            // The detail rows are hidden so the form opens showing only the five header rows.
            dgvGstr3B.Rows[1].Visible = false;
            dgvGstr3B.Rows[2].Visible = false;
            dgvGstr3B.Rows[3].Visible = false;
            dgvGstr3B.Rows[4].Visible = false;
            dgvGstr3B.Rows[5].Visible = false;

            dgvGstr3B.Rows.Add("3.2", "Of the supplies shown in 3.1(a) above, details of inter-state supplies made to unregistered persons, composition taxable persons and UIN holders", "", "");
            dgvGstr3B.Rows[6].DefaultCellStyle.Font = new Font("Segoe UI", 12, FontStyle.Bold, GraphicsUnit.Pixel);

            dgvGstr3B.Rows.Add("", "Supplies made to unregistered persons", "", "");
            dgvGstr3B.Rows.Add("", "Supplies made to Composition Taxable persons", "", "");
            dgvGstr3B.Rows.Add("", "Supplies made to UIN holders", "", "");

            dgvGstr3B.Rows[7].Visible = false;
            dgvGstr3B.Rows[8].Visible = false;
            dgvGstr3B.Rows[9].Visible = false;

            // Section 4's detail block is rows 11 to 23, a count of 13. The sub-headings A, B, C
            // and D fall inside it and toggle with their items; they have no group of their own.
            dgvGstr3B.Rows.Add("4", "Eligble ITC", "", "");
            dgvGstr3B.Rows[10].DefaultCellStyle.Font = new Font("Segoe UI", 12, FontStyle.Bold, GraphicsUnit.Pixel);
            dgvGstr3B.Rows.Add("A", "ITC Available (Wheather in full or part)", "", "");
            dgvGstr3B.Rows.Add("", "(1) Import of Goods", "", "");
            dgvGstr3B.Rows.Add("", "(2) Import of Services", "", "");
            dgvGstr3B.Rows.Add("", "(3) Inward supplies liable to reverse charge ()other than 1 & 2 above", "", "");
            dgvGstr3B.Rows.Add("", "(4) Inward supplies from ISD", "", "");
            dgvGstr3B.Rows.Add("", "(5) All other ITC", "", "");
            dgvGstr3B.Rows.Add("B", "ITC Reversed", "", "");
            dgvGstr3B.Rows.Add("", "(1) As per rules 42 & 43 of CGST Rules", "", "");
            dgvGstr3B.Rows.Add("", "(2) Others", "", "");
            dgvGstr3B.Rows.Add("C", "Net ITC Available (A)-(B)", "", "");
            dgvGstr3B.Rows.Add("D", "Ineligble ITC", "", "");
            dgvGstr3B.Rows.Add("", "(1) As per section 17(5)", "", "");
            dgvGstr3B.Rows.Add("", "(2) Others", "", "");

            // Every row from 11 through 23 is hidden, matching the range that KeyDown shows and
            // hides for row 10.
            dgvGstr3B.Rows[11].Visible = false;
            dgvGstr3B.Rows[12].Visible = false;
            dgvGstr3B.Rows[13].Visible = false;
            dgvGstr3B.Rows[14].Visible = false;
            dgvGstr3B.Rows[15].Visible = false;
            dgvGstr3B.Rows[16].Visible = false;
            dgvGstr3B.Rows[17].Visible = false;
            dgvGstr3B.Rows[18].Visible = false;
            dgvGstr3B.Rows[19].Visible = false;
            dgvGstr3B.Rows[20].Visible = false;
            dgvGstr3B.Rows[21].Visible = false;
            dgvGstr3B.Rows[22].Visible = false;
            dgvGstr3B.Rows[23].Visible = false;

            dgvGstr3B.Rows.Add("5", "Value of exempt, nill-rated and non-GST inward supplies", "", "");
            dgvGstr3B.Rows[24].DefaultCellStyle.Font = new Font("Segoe UI", 12, FontStyle.Bold, GraphicsUnit.Pixel);
            dgvGstr3B.Rows.Add("", "From a supplier under composition scheme, exempted and nil rated supply", "", "");
            dgvGstr3B.Rows.Add("", "Non GST inward supply", "", "");
            dgvGstr3B.Rows[25].Visible = false;
            dgvGstr3B.Rows[26].Visible = false;

            dgvGstr3B.Rows.Add("5.1", "Interest and Late fee payable", "", "");
            dgvGstr3B.Rows[27].DefaultCellStyle.Font = new Font("Segoe UI", 12, FontStyle.Bold, GraphicsUnit.Pixel);
            dgvGstr3B.Rows.Add("", "Interest", "", "");
            dgvGstr3B.Rows.Add("", "Late Fees", "", "");
            dgvGstr3B.Rows[28].Visible = false;
            dgvGstr3B.Rows[29].Visible = false;

            // Adding rows can leave a row selected, and clearing it means the grid opens with
            // nothing highlighted.
            dgvGstr3B.ClearSelection();
        }

        private void FormGstr3B_Paint(object sender, PaintEventArgs e)
        {
            // The 2-pixel pen is centred on the edges of the client rectangle. Part of its width
            // falls outside the client area and is clipped.
            using (Pen pen = new Pen(Color.Gray, 2)) e.Graphics.DrawRectangle(pen, this.DisplayRectangle);
        }

        private void dgvGstr3B_KeyDown(object sender, KeyEventArgs e)
        {
            // Setting SuppressKeyPress also sets Handled, so the grid skips its own processing of
            // the key in this event.
            if (e.KeyCode == Keys.Tab)
            {
                e.SuppressKeyPress = true;
            }
            else if (e.KeyCode == Keys.Enter)
            {
                // Each branch reads the Visible flag of the first detail row and sets the whole
                // group to the opposite. For example, Enter on row 6 with row 7 hidden shows rows
                // 7 to 9, and a second Enter hides them again. Enter on a detail row matches no
                // branch and only suppresses the key.
                if (dgvGstr3B.CurrentRow.Index == 0)
                {
                    // The group's state is taken from row 1 alone, and rows 2 to 5 are then forced
                    // to match it.
                    if (!dgvGstr3B.Rows[1].Visible)
                    {
                        dgvGstr3B.Rows[1].Visible = true;
                        dgvGstr3B.Rows[2].Visible = true;
                        dgvGstr3B.Rows[3].Visible = true;
                        dgvGstr3B.Rows[4].Visible = true;
                        dgvGstr3B.Rows[5].Visible = true;
                    }
                    else
                    {
                        dgvGstr3B.Rows[1].Visible = false;
                        dgvGstr3B.Rows[2].Visible = false;
                        dgvGstr3B.Rows[3].Visible = false;
                        dgvGstr3B.Rows[4].Visible = false;
                        dgvGstr3B.Rows[5].Visible = false;
                    }
                }
                else if (dgvGstr3B.CurrentRow.Index == 6)
                {
                    // Section 3.2 has three detail rows, 7 to 9.
                    if (!dgvGstr3B.Rows[7].Visible)
                    {
                        dgvGstr3B.Rows[7].Visible = true;
                        dgvGstr3B.Rows[8].Visible = true;
                        dgvGstr3B.Rows[9].Visible = true;
                    }
                    else
                    {
                        dgvGstr3B.Rows[7].Visible = false;
                        dgvGstr3B.Rows[8].Visible = false;
                        dgvGstr3B.Rows[9].Visible = false;
                    }
                }
                else if (dgvGstr3B.CurrentRow.Index == 10)
                {
                    // The same toggle covers all 13 rows of section 4, including the A to D
                    // sub-headings, so they cannot be expanded on their own.
                    if (!dgvGstr3B.Rows[11].Visible)
                    {
                        dgvGstr3B.Rows[11].Visible = true;
                        dgvGstr3B.Rows[12].Visible = true;
                        dgvGstr3B.Rows[13].Visible = true;
                        dgvGstr3B.Rows[14].Visible = true;
                        dgvGstr3B.Rows[15].Visible = true;
                        dgvGstr3B.Rows[16].Visible = true;
                        dgvGstr3B.Rows[17].Visible = true;
                        dgvGstr3B.Rows[18].Visible = true;
                        dgvGstr3B.Rows[19].Visible = true;
                        dgvGstr3B.Rows[20].Visible = true;
                        dgvGstr3B.Rows[21].Visible = true;
                        dgvGstr3B.Rows[22].Visible = true;
                        dgvGstr3B.Rows[23].Visible = true;
                    }
                    else
                    {
                        dgvGstr3B.Rows[11].Visible = false;
                        dgvGstr3B.Rows[12].Visible = false;
                        dgvGstr3B.Rows[13].Visible = false;
                        dgvGstr3B.Rows[14].Visible = false;
                        dgvGstr3B.Rows[15].Visible = false;
                        dgvGstr3B.Rows[16].Visible = false;
                        dgvGstr3B.Rows[17].Visible = false;
                        dgvGstr3B.Rows[18].Visible = false;
                        dgvGstr3B.Rows[19].Visible = false;
                        dgvGstr3B.Rows[20].Visible = false;
                        dgvGstr3B.Rows[21].Visible = false;
                        dgvGstr3B.Rows[22].Visible = false;
                        dgvGstr3B.Rows[23].Visible = false;
                    }
                }
                else if (dgvGstr3B.CurrentRow.Index == 24)
                {
                    // Section 5 has two detail rows, 25 and 26.
                    if (!dgvGstr3B.Rows[25].Visible)
                    {
                        dgvGstr3B.Rows[25].Visible = true;
                        dgvGstr3B.Rows[26].Visible = true;
                    }
                    else
                    {
                        dgvGstr3B.Rows[25].Visible = false;
                        dgvGstr3B.Rows[26].Visible = false;
                    }
                }
                else if (dgvGstr3B.CurrentRow.Index == 27)
                {
                    // Section 5.1 has two detail rows, 28 and 29, which are the last rows in the
                    // grid.
                    if (!dgvGstr3B.Rows[28].Visible)
                    {
                        dgvGstr3B.Rows[28].Visible = true;
                        dgvGstr3B.Rows[29].Visible = true;
                    }
                    else
                    {
                        dgvGstr3B.Rows[28].Visible = false;
                        dgvGstr3B.Rows[29].Visible = false;
                    }
                }

                // Enter is suppressed on every row, whether or not a group was toggled.
                e.SuppressKeyPress = true;
            }
        }

        private void dgvGstr3B_RowEnter(object sender, DataGridViewCellEventArgs e)
        {
            // The row being entered is marked selected whenever the current row changes, by
            // keyboard or mouse. That keeps the highlighted row in step with the CurrentRow that
            // KeyDown reads.
            dgvGstr3B.Rows[e.RowIndex].Selected = true;    
        }
    }
}
