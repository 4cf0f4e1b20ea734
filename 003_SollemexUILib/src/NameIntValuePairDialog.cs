/*
 * A modal dialog that edits a copy of a name and integer pair. The constructor copies the given
 * pair into ResultNVPair, moves the designer panel into the base dialog's work area, fills both
 * fields from the copy and places the form near the mouse. The name is written into the copy as it
 * is typed, while the integer is written only when the form closes and only if the range control
 * reports a valid entry.
 */
using System;

using System.Windows.Forms;
using System.Drawing;

using Sollemex;
using Sollemex.UtilsBase;

namespace Sollemex.UILib {
	/*** NameIntValuePairDialog
	 * 
	 * 
	 * 
	 **********/
	public class NameIntValuePairDialog : OKCancelDialog {
		private System.ComponentModel.IContainer components;
		/// <summary>
		/// Symmetric bounds, so Int32.MinValue is outside the default range.
		/// </summary>
		private Sollemex.Utils.Range integerRange = new Sollemex.Utils.Range(-Int32.MaxValue, Int32.MaxValue);
		private System.Windows.Forms.Panel panel1;
		private TextBoxIntRangeControl textBoxIntRangeControlValue;
		private System.Windows.Forms.TextBox tbName;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label1;

		private Sollemex.Utils.NameIntValuePair resultNVPair ;

		
		/// <summary>
		/// The setter hands the new range to the value control at once, so the control's checks
		/// follow it.
		/// </summary>
		public Sollemex.Utils.Range IntegerRange {
			get { return integerRange; }
			set { 
				integerRange = value;
				textBoxIntRangeControlValue.IntegerRange = integerRange;
			}
		}

		public Sollemex.Utils.NameIntValuePair ResultNVPair {
			set { resultNVPair = value; }
			get { return resultNVPair; }
		}
		


#region Constructor and Dispose

		public NameIntValuePairDialog(Sollemex.Utils.NameIntValuePair aNameIntValuePairIn) {

			// This has to run first, because the lines below use panel1, tbName and the range
			// control that it creates.
			InitializeComponent();

			// The caller's pair is copied; edits go only to ResultNVPair, which the caller reads
			// after closing.
			resultNVPair = new Sollemex.Utils.NameIntValuePair(aNameIntValuePairIn.Name, aNameIntValuePairIn.IntValue);
			this.Description = "Enter values then click OK.";

			// InitializeComponent had added panel1 to the form itself, and adding it here moves it
			// into the work area, because a control has only one parent.
			panelWorkArea.Controls.Add(panel1);
			panel1.Dock = DockStyle.Fill;

			textBoxIntRangeControlValue.ResizeTextBoxToFitControl();
			textBoxIntRangeControlValue.TextBoxName = "Integer Value";
			// This overrides the range that InitializeComponent loaded from resources.
			textBoxIntRangeControlValue.IntegerRange = integerRange;

			// resultNVPair must exist before this line, because setting Text raises TextChanged,
			// which writes the same name back into it.
			tbName.Text = resultNVPair.Name;
			textBoxIntRangeControlValue.TextBoxValue = resultNVPair.IntValue;

			// Manual start position is required, or Windows Forms ignores the Location set next.
			this.StartPosition = FormStartPosition.Manual;
			this.Location = UIUtils.PopupCalcBestLocation(Control.MousePosition, this.Size);
		}

#endregion



		private void tbName_TextChanged(object sender, System.EventArgs e) {
			// The name is updated on every keystroke, so it changes even if the dialog is
			// cancelled.
			resultNVPair.Name = tbName.Text;
		}

		/// <summary>
		/// This runs on every close, Cancel included. An invalid entry keeps the previous IntValue.
		/// </summary>
		private void NameIntValuePairDialog_FormClosing(object sender, FormClosingEventArgs e) {
			if (textBoxIntRangeControlValue.IsValid) {
				resultNVPair.IntValue = textBoxIntRangeControlValue.TextBoxValue ;
			}
		}

		/// <summary>
		/// Focus is set on every activation, so returning to the dialog puts the cursor back in the
		/// name box.
		/// </summary>
		private void NameIntValuePairDialog_Activated(object sender, EventArgs e) {
			tbName.Focus();
		}





#region Designer generated code

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing ) {
			if( disposing ) {
				if (components != null) 
					components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(NameIntValuePairDialog));
			this.panel1 = new System.Windows.Forms.Panel();
			this.textBoxIntRangeControlValue = new Sollemex.UILib.TextBoxIntRangeControl();
			this.tbName = new System.Windows.Forms.TextBox();
			this.label2 = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.panel1.SuspendLayout();
			this.SuspendLayout();
			// 
			// panel1
			// 
			this.panel1.Controls.Add(this.textBoxIntRangeControlValue);
			this.panel1.Controls.Add(this.tbName);
			this.panel1.Controls.Add(this.label2);
			this.panel1.Controls.Add(this.label1);
			this.panel1.Location = new System.Drawing.Point(3, 26);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(254, 64);
			this.panel1.TabIndex = 1;
			// 
			// textBoxIntRangeControlValue
			// 
			this.textBoxIntRangeControlValue.AccessibleName = "Value";
			this.textBoxIntRangeControlValue.IntegerRange = ((Sollemex.Utils.Range)(resources.GetObject("textBoxIntRangeControlValue.IntegerRange")));
			this.textBoxIntRangeControlValue.Location = new System.Drawing.Point(49, 35);
			this.textBoxIntRangeControlValue.Name = "textBoxIntRangeControlValue";
			this.textBoxIntRangeControlValue.Size = new System.Drawing.Size(156, 23);
			this.textBoxIntRangeControlValue.TabIndex = 2;
			this.textBoxIntRangeControlValue.TextBoxName = "Input";
			this.textBoxIntRangeControlValue.TextBoxValue = 0;
			this.textBoxIntRangeControlValue.TextBoxValueInt64 = ((long)(0));
			// 
			// tbName
			// 
			this.tbName.AccessibleName = "Name";
			this.tbName.Location = new System.Drawing.Point(49, 8);
			this.tbName.Name = "tbName";
			this.tbName.Size = new System.Drawing.Size(156, 21);
			this.tbName.TabIndex = 0;
			this.tbName.TextChanged += new System.EventHandler(this.tbName_TextChanged);
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(9, 38);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(33, 13);
			this.label2.TabIndex = 3;
			this.label2.Text = "Value";
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(9, 11);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(34, 13);
			this.label1.TabIndex = 1;
			this.label1.Text = "Name";
			// 
			// NameIntValuePairDialog
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.ClientSize = new System.Drawing.Size(266, 134);
			this.Controls.Add(this.panel1);
			this.DescriptionVisible = true;
			this.Name = "NameIntValuePairDialog";
			this.Activated += new System.EventHandler(this.NameIntValuePairDialog_Activated);
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.NameIntValuePairDialog_FormClosing);
			this.Controls.SetChildIndex(this.panel1, 0);
			this.panel1.ResumeLayout(false);
			this.panel1.PerformLayout();
			this.ResumeLayout(false);

		}
		#endregion
#endregion
	}
}
