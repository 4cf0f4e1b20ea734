/*
 * Shows a list of items in an OK/Cancel dialog. SelectMode controls single or multiple picks, and
 * the caller reads the picks from the ListBox itself.
 */
using System.Collections;
using System.Drawing;
using System.Windows.Forms;

namespace Sollemex.UILib
{
	/// <summary>
	/// Picks one or more items from a list; callers read the selections from ListBoxObject.
	/// </summary>
	public class ListBoxDialog : OKCancelDialog
	{
		public SelectionMode SelectMode
		{
			get { return listBox1.SelectionMode; }
			set { listBox1.SelectionMode = value; }
		}

		public ListBox ListBoxObject
		{
			get { return listBox1; }
		}

		/// <summary>
		/// Both public constructors run the private one first, so the list exists before the items
		/// are added.
		/// </summary>
		public ListBoxDialog(string[] items) : this()
		{
			listBox1.Items.AddRange(items);
		}

		public ListBoxDialog(ArrayList items) : this()
		{
			listBox1.Items.AddRange(items.ToArray());
		}

		private ListBoxDialog()
		{
			InitializeComponent();
			panelWorkArea.Controls.Add(listBox1);
			// The list fills the work area.
			listBox1.Dock = DockStyle.Fill;
			Description = "Select, then press OK.";
			StartPosition = FormStartPosition.Manual;
			// The position is taken from the mouse and this dialog's size, so the dialog opens
			// near the pointer.
			Location = UIUtils.PopupCalcBestLocation(Control.MousePosition, Size);
		}

		#region Windows Form Designer generated code
		private ListBox listBox1;

		private void InitializeComponent()
		{
			this.listBox1 = new System.Windows.Forms.ListBox();
			this.SuspendLayout();
			// 
			// listBox1
			// 
			this.listBox1.AccessibleName = "Selection List";
			this.listBox1.IntegralHeight = false;
			this.listBox1.Location = new System.Drawing.Point(8, 24);
			this.listBox1.Name = "listBox1";
			this.listBox1.Size = new System.Drawing.Size(250, 200);
			this.listBox1.TabIndex = 0;
			// 
			// ListBoxDialog
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.ClientSize = new System.Drawing.Size(276, 307);
			this.Controls.Add(this.listBox1);
			this.DescriptionVisible = true;
			this.Name = "ListBoxDialog";
			this.Controls.SetChildIndex(this.listBox1, 0);
			this.ResumeLayout(false);
		}
		#endregion
	}
}
