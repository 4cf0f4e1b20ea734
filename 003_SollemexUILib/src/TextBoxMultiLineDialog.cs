/*
 * Shows a multi-line text entry inside the inherited dialog. The designer's text box is moved into
 * panelWorkArea and docked to fill it, and the dialog is placed near the mouse. The read-only and
 * top-centre options adjust the dialog after it is built.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace Sollemex.UILib
{
	public partial class TextBoxMultiLineDialog : OKCancelDialog
	{
		private bool locateToTopCenter;
		public bool LocateToTopCenter
		{
			set
			{
				locateToTopCenter = value;
				if (locateToTopCenter)
					ReLocateToTopCenter();
			}
		}

		private bool readOnly;
		public bool ReadOnly
		{
			get { return readOnly; }
			set { readOnly = value; ReadOnlySetup(); }
		}

		/// <summary>
		/// The getter trims leading and trailing whitespace, so text set here may read back shorter
		/// than it was written.
		/// </summary>
		public string TextBoxText { get { return textBox1.Text.Trim(); } set { textBox1.Text = value; } }

		public TextBoxMultiLineDialog()
		{
			InitializeComponent();

			panelWorkArea.Controls.Add(textBox1);
			textBox1.Location = new Point(0, 0);
			textBox1.Dock = DockStyle.Fill;

			ReSizeToDescriptionWidth();

			// Manual start position makes the form keep the Location computed on the next line
			// instead of choosing its own.
			StartPosition = FormStartPosition.Manual;
			Location = UIUtils.PopupCalcBestLocation(MousePosition, Size);

			textBox1.Focus();
		}

		private void ReLocateToTopCenter()
		{
			Point location = UIUtils.PopupCalcLocationTop(Size);
			Location = location;
		}

		private void TextBoxMultiLineDialog_Activated(object sender, EventArgs e)
		{
			textBox1.Focus();
			textBox1.DeselectAll();
		}

		private void ReadOnlySetup()
		{
			if (readOnly)
			{
				textBox1.ReadOnly = readOnly;
				SetButtonVisibility(BUTTON_CANCEL, false);
				Description = "";
			}
		}

		public void SizeSetup(Size aSize)
		{
			this.Size = aSize;
		}
	}
}
