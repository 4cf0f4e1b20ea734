/*
 * Wraps a single RichTextBox docked to fill the control. IsReadOnly and TextValue pass straight
 * through to it, and RichTextBoxCtl hands out the inner box for anything the wrappers leave out.
 */
using System.Windows.Forms;

namespace Sollemex.UILib
{
	/// <summary>
	/// A RichTextBox filling a UserControl, with the inner box exposed as RichTextBoxCtl.
	/// </summary>
	public class RichTextBoxExtendedCtl : UserControl
	{
		public bool IsReadOnly
		{
			get { return richTextBox1.ReadOnly; }
			set { richTextBox1.ReadOnly = value; }
		}

		public string TextValue
		{
			get { return richTextBox1.Text; }
			set { richTextBox1.Text = value; }
		}

		public RichTextBox RichTextBoxCtl
		{
			get { return richTextBox1; }
		}

		public RichTextBoxExtendedCtl()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Has the same effect as setting TextValue.
		/// </summary>
		public void TextSet(string aText)
		{
			richTextBox1.Text = aText;
		}

		#region Designer generated code
		private RichTextBox richTextBox1;

		private void InitializeComponent()
		{
			this.richTextBox1 = new System.Windows.Forms.RichTextBox();
			this.SuspendLayout();
			// 
			// richTextBox1
			// 
			this.richTextBox1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.richTextBox1.Name = "richTextBox1";
			this.richTextBox1.TabIndex = 0;
			this.richTextBox1.Text = "";
			// 
			// RichTextBoxExtendedCtl
			// 
			this.Controls.Add(this.richTextBox1);
			this.Name = "RichTextBoxExtendedCtl";
			this.Size = new System.Drawing.Size(300, 120);
			this.ResumeLayout(false);
		}
		#endregion
	}
}
