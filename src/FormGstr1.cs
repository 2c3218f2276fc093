/*
 * Sets up an empty, fixed-size, centered dialog titled GSTR1 with no controls or handlers.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ElroTix
{
	public class FormGstr1 : Form
	{
		private IContainer components = null;

		public FormGstr1()
		{
			InitializeComponent();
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
		/// Sets only form properties and the icon from resources.
		/// </summary>
		private void InitializeComponent()
		{
			ComponentResourceManager resources = new ComponentResourceManager(typeof(FormGstr1));
			this.SuspendLayout();
			// 
			// FormGstr1
			// 
			this.AutoScaleDimensions = new SizeF(7F, 17F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.ClientSize = new Size(953, 575);
			this.Font = new Font("Segoe UI", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.FormBorderStyle = FormBorderStyle.FixedSingle;
			this.Icon = (Icon)resources.GetObject("$this.Icon");
			this.Margin = new Padding(3, 4, 3, 4);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FormGstr1";
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.CenterScreen;
			this.Text = "GSTR1";
			this.ResumeLayout(false);
		}
	}
}
