/*
 * Shows a drop-down list of choices inside an OK/Cancel dialog and lets the caller read back which
 * entry was picked. The constructor moves the designer-built combo box into the base dialog's work
 * area and places the dialog near the mouse. It then loads the two default choices and selects the
 * first. Callers may replace the items with AddRange or AddRangeArrayList and then set or read
 * SelectedIndex. Each resize of the form recomputes the combo width from the form width.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Sollemex.UILib
{
	/// <summary>
	/// Summary description for ComboBoxDialog.
	/// </summary>
	public class ComboBoxDialog : OKCancelDialog
	{
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.ComboBox comboBox1;
		private static string[] ComboBoxDialogDefaultRange = new string[] {"Yes", "No"};

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null) {
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.comboBox1 = new System.Windows.Forms.ComboBox();
			this.SuspendLayout();
			// 
			// comboBox1
			// 
			this.comboBox1.AccessibleName = "Selection List";
			this.comboBox1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBox1.FormattingEnabled = true;
			this.comboBox1.Location = new System.Drawing.Point(8, 24);
			this.comboBox1.Name = "comboBox1";
			this.comboBox1.Size = new System.Drawing.Size(121, 21);
			this.comboBox1.TabIndex = 0;
			// 
			// ComboBoxDialog
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.ClientSize = new System.Drawing.Size(325, 115);
			this.Controls.Add(this.comboBox1);
			this.Description = "Pick a Value. Then Press OK. ";
			this.DescriptionVisible = true;
			this.MaximumSize = new System.Drawing.Size(800, 150);
			this.MinimumSize = new System.Drawing.Size(150, 150);
			this.Name = "ComboBoxDialog";
			this.Activated += new System.EventHandler(this.ComboBoxDialog_Activated);
			this.Resize += new System.EventHandler(this.ComboBoxDialog_Resize);
			this.Controls.SetChildIndex(this.comboBox1, 0);
			this.ResumeLayout(false);

		}
		#endregion

		public string SelectedText
		{
			get { return comboBox1.SelectedText;}
		}

		public int  SelectedIndex
		{
			get { return comboBox1.SelectedIndex;}
			set { comboBox1.SelectedIndex = value;}
		}
		public ComboBoxDialog()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			// Adding the combo to panelWorkArea moves it out of the form's own Controls collection
			// and into the work area, where the location that follows is measured from.
			panelWorkArea.Controls.Add(comboBox1);
			comboBox1.Location = new Point( 4, 8);
			// Manual start position is needed, or the form would ignore the Location computed from
			// the mouse position.
			StartPosition = FormStartPosition.Manual;
			Location = UIUtils.PopupCalcBestLocation(Control.MousePosition, Size);
			ReSizeToDescriptionWidth();
			ResizeComboBox();
			comboBox1.Focus();
			AddRange(ComboBoxDialogDefaultRange);
			// This is valid only because the default range has just put two items in the list.
			comboBox1.SelectedIndex = 0;
		}

		public void AddRangeArrayList(ArrayList aList)
		{
			// Each element is turned into text with ToString, so a null entry throws before any
			// items are loaded.
			string[] tmpArr = new string[aList.Count];
			int i = 0;
			foreach (object tstr in aList)
			{
				tmpArr[i] = tstr.ToString();
				i++;
			}
			AddRange(tmpArr);
		}

		public virtual void AddRange(object[] rangeValues)
		{
			// Caps the drop-down height at 50 visible rows: 120 values give 50, 7 give 7, and an
			// empty array gives 1, because MaxDropDownItems rejects values below 1.
			int maxFirst = 50;
			if (rangeValues.Length <= 50)
				maxFirst = rangeValues.Length;
			if (maxFirst < 1)
				maxFirst = 1;
			comboBox1.MaxDropDownItems = maxFirst;
			comboBox1.Items.Clear();
			// Clearing the items drops the current selection, so set SelectedIndex again after a
			// reload.
			comboBox1.Items.AddRange(rangeValues);
		}

		public void ResizeComboBox()
		{
			// Leaves a fixed 54-pixel margin; a form 300 pixels wide gets a 246-pixel combo.
			comboBox1.Width = Width - 54;
		}

		#region Event handlers

		private void ComboBoxDialog_Resize(object sender, System.EventArgs e)
		{
			ResizeComboBox();	
		}

		private void ComboBoxDialog_Activated(object sender, System.EventArgs e)
		{
			comboBox1.Focus();
		}
		#endregion
	}
}
