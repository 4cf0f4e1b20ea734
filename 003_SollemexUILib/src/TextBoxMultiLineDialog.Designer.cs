namespace Sollemex.UILib
{
	partial class TextBoxMultiLineDialog
	{
		private System.ComponentModel.IContainer components = null;

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		private void InitializeComponent()
		{
			this.textBox1 = new System.Windows.Forms.TextBox();
			this.SuspendLayout();
			// 
			// textBox1
			// 
			this.textBox1.AcceptsReturn = true;
			this.textBox1.AccessibleName = "Input Text";
			this.textBox1.Location = new System.Drawing.Point(8, 24);
			this.textBox1.Multiline = true;
			this.textBox1.Name = "textBox1";
			this.textBox1.ScrollBars = System.Windows.Forms.ScrollBars.Both;
			this.textBox1.Size = new System.Drawing.Size(298, 68);
			this.textBox1.TabIndex = 1;
			// 
			// TextBoxMultiLineDialog
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.ClientSize = new System.Drawing.Size(322, 147);
			this.Controls.Add(this.textBox1);
			this.DescriptionVisible = true;
			this.MinimumSize = new System.Drawing.Size(338, 182);
			this.Name = "TextBoxMultiLineDialog";
			this.Activated += new System.EventHandler(this.TextBoxMultiLineDialog_Activated);
			this.Controls.SetChildIndex(this.textBox1, 0);
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion

		private System.Windows.Forms.TextBox textBox1;
	}
}
