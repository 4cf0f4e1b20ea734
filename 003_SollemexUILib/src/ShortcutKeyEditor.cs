/*
 * Lets the user change a shortcut key inside an OK/Cancel dialog. The constructor moves the
 * designer-built panel into the base dialog's work area and fills it. It then works on a clone of
 * the given key, or on a new ShortcutKey when none is given. That same instance is handed to the
 * editing control and returned by ResultShortcutKey.
 */
using System.Drawing;
using System.Windows.Forms;
using Sollemex.Utils;

namespace Sollemex.UILib
{
	/// <summary>
	/// Summary description for ShortcutKeyEditor.
	/// </summary>
	public class ShortcutKeyEditor : OKCancelDialog
	{
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Panel panel1;
		private ShortcutKeyEditCtl shortcutKeyEditCtl1;
		private ShortcutKey shortcutKeyObj;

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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ShortcutKeyEditor));
			this.panel1 = new System.Windows.Forms.Panel();
			this.shortcutKeyEditCtl1 = new ShortcutKeyEditCtl();
			this.panel1.SuspendLayout();
			this.SuspendLayout();
			// 
			// panel1
			// 
			this.panel1.Controls.Add(this.shortcutKeyEditCtl1);
			this.panel1.Location = new Point(3, 26);
			this.panel1.Name = "panel1";
			this.panel1.Size = new Size(279, 104);
			this.panel1.TabIndex = 1;
			// 
			// shortcutKeyEditCtl1
			// 
			this.shortcutKeyEditCtl1.AutoSize = true;
			this.shortcutKeyEditCtl1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.shortcutKeyEditCtl1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.shortcutKeyEditCtl1.IsMultiModifier = true;
			this.shortcutKeyEditCtl1.IsVisibleAlt = true;
			this.shortcutKeyEditCtl1.IsVisibleCtrl = true;
			this.shortcutKeyEditCtl1.IsVisibleShift = true;
			this.shortcutKeyEditCtl1.Location = new System.Drawing.Point(3, 3);
			this.shortcutKeyEditCtl1.Name = "shortcutKeyEditCtl1";
			this.shortcutKeyEditCtl1.ShortcutKeyObject = ((ShortcutKey)(resources.GetObject("shortcutKeyEditCtl1.ShortcutKeyObject")));
			this.shortcutKeyEditCtl1.Size = new System.Drawing.Size(271, 94);
			this.shortcutKeyEditCtl1.TabIndex = 0;
			// 
			// ShortcutKeyEditor
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.ClientSize = new System.Drawing.Size(288, 178);
			this.Controls.Add(this.panel1);
			this.DescriptionVisible = true;
			this.Name = "ShortcutKeyEditor";
			this.Text = "Shortcut Key Editor";
			this.Title = "Shortcut Key Editor";
			this.Controls.SetChildIndex(this.panel1, 0);
			this.panel1.ResumeLayout(false);
			this.panel1.PerformLayout();
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Never null once the constructor has run, because a null input is replaced with a new
		/// ShortcutKey.
		/// </summary>
		public ShortcutKey ResultShortcutKey {get{return shortcutKeyObj;}}

		public ShortcutKeyEditCtl ShortcutKeyEditCtlObj { get { return shortcutKeyEditCtl1; } }

		public ShortcutKeyEditor(ShortcutKey shortcutKeyIn)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			Description = "Change Shortcut Key then click OK.";
			// Moving the panel into the work area and docking it to Fill makes it follow the
			// dialog's size.
			panelWorkArea.Controls.Add(panel1);
			panel1.Dock = DockStyle.Fill;

			if (shortcutKeyIn == null)
			{
				shortcutKeyObj = new ShortcutKey();
			}
			else
			{
				// Cloning keeps the caller's own ShortcutKey instance out of the editor.
				shortcutKeyObj = (ShortcutKey)shortcutKeyIn.Clone();
			}
			
			// Replaces the key that InitializeComponent loaded from resources, so the control and
			// ResultShortcutKey refer to the same object.
			shortcutKeyEditCtl1.ShortcutKeyObject = shortcutKeyObj;
			StartPosition = FormStartPosition.Manual;
			Location = UIUtils.PopupCalcBestLocation(Control.MousePosition, Size);

		}
 
}

}
