/*
 * Edits a clone of the caller's ColorGroup, so the original is untouched and the edited copy is
 * read back from ResultColorGroup. Each colour button opens the colour dialog, and the sample
 * label is then repainted from the copy.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Sollemex.UILib
{
	/// <summary>
	/// Edits the two colours of a copy of a ColorGroup, each through the system colour dialog,
	/// with a sample of the pair. The copy is read from ResultColorGroup.
	/// </summary>
	public class ColorGroupEditor : OKCancelDialog
	{
		private ColorGroup colorGroupObj;

		/// <summary>
		/// This is the working copy, so it holds any colour picks whichever button closes the
		/// dialog.
		/// </summary>
		public ColorGroup ResultColorGroup
		{
			get { return colorGroupObj; }
		}

		public ColorGroupEditor(ColorGroup colorGroupIn)
		{
			InitializeComponent();
			// The designer puts the panel on the form, so it is moved into the base dialog's work
			// area and placed at its corner.
			panelWorkArea.Controls.Add(panel1);
			panel1.Location = new Point(0, 0);
			Description = "Set the colours, then press OK.";
			// With no input, a fresh ColorGroup is edited.
			colorGroupObj = (colorGroupIn == null) ? new ColorGroup() : (ColorGroup)colorGroupIn.Clone();
			SampleReset();
			StartPosition = FormStartPosition.Manual;
			Location = UIUtils.PopupCalcBestLocation(Control.MousePosition, Size);
		}

		private void SampleReset()
		{
			// This is called after every button click, and the sample's text is set to the group's
			// name.
			colorGroupObj.SetControlColors(lbSample);
			lbSample.Text = colorGroupObj.Name;
		}

		private void btColor1_Click(object sender, EventArgs e)
		{
			// EZColorDialog returns an empty Color on Cancel, which leaves the colour as it was.
			Color newColor = UIUtils.EZColorDialog(colorGroupObj.Color1);
			if (!newColor.IsEmpty)
				colorGroupObj.Color1 = newColor;
			SampleReset();
		}

		private void btColor2_Click(object sender, EventArgs e)
		{
			Color newColor = UIUtils.EZColorDialog(colorGroupObj.Color2);
			if (!newColor.IsEmpty)
				colorGroupObj.Color2 = newColor;
			SampleReset();
		}

		#region Windows Form Designer generated code
		private Panel panel1;
		private Button btColor1;
		private Button btColor2;
		private Label lbSample;

		private void InitializeComponent()
		{
			this.panel1 = new System.Windows.Forms.Panel();
			this.btColor1 = new System.Windows.Forms.Button();
			this.btColor2 = new System.Windows.Forms.Button();
			this.lbSample = new System.Windows.Forms.Label();
			this.panel1.SuspendLayout();
			this.SuspendLayout();
			// 
			// panel1
			// 
			this.panel1.Controls.Add(this.btColor1);
			this.panel1.Controls.Add(this.btColor2);
			this.panel1.Controls.Add(this.lbSample);
			this.panel1.Location = new System.Drawing.Point(8, 24);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(260, 70);
			this.panel1.TabIndex = 0;
			// 
			// btColor1
			// 
			this.btColor1.Location = new System.Drawing.Point(4, 4);
			this.btColor1.Name = "btColor1";
			this.btColor1.Size = new System.Drawing.Size(120, 23);
			this.btColor1.TabIndex = 0;
			this.btColor1.Text = "Color 1 (Text)...";
			this.btColor1.Click += new System.EventHandler(this.btColor1_Click);
			// 
			// btColor2
			// 
			this.btColor2.Location = new System.Drawing.Point(132, 4);
			this.btColor2.Name = "btColor2";
			this.btColor2.Size = new System.Drawing.Size(120, 23);
			this.btColor2.TabIndex = 1;
			this.btColor2.Text = "Color 2 (Back)...";
			this.btColor2.Click += new System.EventHandler(this.btColor2_Click);
			// 
			// lbSample
			// 
			this.lbSample.AccessibleName = "Sample";
			this.lbSample.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lbSample.Location = new System.Drawing.Point(4, 34);
			this.lbSample.Name = "lbSample";
			this.lbSample.Size = new System.Drawing.Size(248, 30);
			this.lbSample.TabIndex = 2;
			this.lbSample.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// ColorGroupEditor
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.ClientSize = new System.Drawing.Size(280, 150);
			this.Controls.Add(this.panel1);
			this.DescriptionVisible = true;
			this.Name = "ColorGroupEditor";
			this.Text = "Color Group Editor";
			this.Controls.SetChildIndex(this.panel1, 0);
			this.panel1.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion
	}
}
