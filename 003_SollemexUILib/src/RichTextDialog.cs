/*
 * Shows text in a dialog built on OKCancelDialog, with a third button that saves the text to a
 * file. The constructor moves the designer's panel into the base dialog's work area and turns on
 * that button. The properties pass font, text and read-only state straight through to the rich
 * text box.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Sollemex.UtilsBase;
using Sollemex.Utils;

namespace Sollemex.UILib
{
	public class RichTextDialog : OKCancelDialog
	{
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.RichTextBox richTextBox1;
		private System.ComponentModel.IContainer components;

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			this.panel1 = new System.Windows.Forms.Panel();
            this.richTextBox1 = new System.Windows.Forms.RichTextBox();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.richTextBox1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(393, 332);
            this.panel1.TabIndex = 1;
            // 
            // richTextBox1
            // 
            this.richTextBox1.AccessibleName = "The Text";
            this.richTextBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.richTextBox1.Location = new System.Drawing.Point(0, 0);
            this.richTextBox1.Name = "richTextBox1";
            this.richTextBox1.Size = new System.Drawing.Size(393, 332);
            this.richTextBox1.TabIndex = 0;
            this.richTextBox1.Text = "";
            // 
            // RichTextDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(393, 374);
            this.Controls.Add(this.panel1);
            this.Description = " ";
            this.DescriptionVisible = true;
            this.Name = "RichTextDialog";
            this.Text = "Text Viewer";
            this.Title = "Text Viewer";
            this.Activated += new System.EventHandler(this.RichTextDialog_Activated);
            this.Controls.SetChildIndex(this.panel1, 0);
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);

		}
		#endregion

		public string FileSaveName
		{
			get { return fileSaveName;  }
			set { fileSaveName = value; }
		}
		/// <summary>
		/// Default name put into the save dialog when the user presses Save As.
		/// </summary>
		string fileSaveName = "Untitled";

		public RichTextDialog() : base()
		{
			InitializeComponent();

			// panel1 is first added to the form by InitializeComponent; adding it here moves it
			// into the base dialog's work area, where Fill docking makes the text box take all of
			// that area.
			panelWorkArea.Controls.Add(panel1);
			panel1.Dock = DockStyle.Fill;

			// The base dialog's third button is hidden unless turned on here; its click is handled
			// by OkCanelDlgButton3Action below.
			SetButtonVisibility(BUTTON_3,true);

			SetButtonText(BUTTON_3,"Save As");
		}


		public Font RichTextBoxFont
		{
			get {	return richTextBox1.Font; } 
			set {   richTextBox1.Font = value; }
		}


		public string RichTextBoxText
		{
			get { return richTextBox1.Text;     }
			set {    richTextBox1.Text = value; }
		}

		public bool RichTextBoxReadOnly
		{
			get { 	return richTextBox1.ReadOnly;      }
			set {   richTextBox1.ReadOnly = value;     }
		}


		public void ResizeRichTextBox()
		{
		}

		public override void OkCanelDlgButton3Action()
		{
			FileDialogParms fdp = new FileDialogParms();
			fdp.FileName = this.fileSaveName;
			fdp.Title = "Save As Text or RTF";
			fdp.ForceDialog = true;
			DialogResult dr = UIUtils.GetSaveToFileName(fdp);
			
			// Nothing is written unless the save dialog returns OK. A name ending in .rtf keeps the
			// formatting; the file is replaced, not appended to.
			if (dr == DialogResult.OK)
				if (fdp.FileName.ToLower().EndsWith(".rtf"))
					this.richTextBox1.SaveFile(fdp.FileName, RichTextBoxStreamType.RichText);
				else
					SSUtils.WriteStringToFile(fdp.FileName, this.richTextBox1.Text, false);
		}

		/// <summary>
		/// Runs each time the form is activated, so typing goes straight into the text without a
		/// click first.
		/// </summary>
		private void RichTextDialog_Activated(object sender, System.EventArgs e)
		{
			this.richTextBox1.Focus();
		}


	}
}
