namespace Sollemex.UILib
{
	partial class About
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose ( bool disposing )
		{
			if ( disposing && ( components != null ) )
			{
				components.Dispose ();
			}
			base.Dispose ( disposing );
		}

		#region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent ( )
		{
			this.tableLayoutPanelCtlSurface = new System.Windows.Forms.TableLayoutPanel();
			this.panel1 = new System.Windows.Forms.Panel();
			this.linkLabelLicense = new System.Windows.Forms.LinkLabel();
			this.linkLabelWebHome = new System.Windows.Forms.LinkLabel();
			this.pictureBox1 = new System.Windows.Forms.PictureBox();
			this.lbProdName = new System.Windows.Forms.Label();
			this.richTextBoxExtendedCtlPgmData = new Sollemex.UILib.RichTextBoxExtendedCtl();
			this.tableLayoutPanelCtlSurface.SuspendLayout();
			this.panel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
			this.SuspendLayout();
			// 
			// tableLayoutPanelCtlSurface
			// 
			this.tableLayoutPanelCtlSurface.BackColor = System.Drawing.SystemColors.Control;
			this.tableLayoutPanelCtlSurface.ColumnCount = 1;
			this.tableLayoutPanelCtlSurface.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayoutPanelCtlSurface.Controls.Add(this.panel1, 0, 0);
			this.tableLayoutPanelCtlSurface.Controls.Add(this.richTextBoxExtendedCtlPgmData, 0, 1);
			this.tableLayoutPanelCtlSurface.Dock = System.Windows.Forms.DockStyle.Top;
			this.tableLayoutPanelCtlSurface.Location = new System.Drawing.Point(0, 0);
			this.tableLayoutPanelCtlSurface.Margin = new System.Windows.Forms.Padding(0);
			this.tableLayoutPanelCtlSurface.Name = "tableLayoutPanelCtlSurface";
			this.tableLayoutPanelCtlSurface.RowCount = 2;
			this.tableLayoutPanelCtlSurface.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 108F));
			this.tableLayoutPanelCtlSurface.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanelCtlSurface.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
			this.tableLayoutPanelCtlSurface.Size = new System.Drawing.Size(343, 241);
			this.tableLayoutPanelCtlSurface.TabIndex = 1;
			// 
			// panel1
			// 
			this.panel1.BackColor = System.Drawing.SystemColors.Window;
			this.panel1.Controls.Add(this.linkLabelLicense);
			this.panel1.Controls.Add(this.linkLabelWebHome);
			this.panel1.Controls.Add(this.pictureBox1);
			this.panel1.Controls.Add(this.lbProdName);
			this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel1.Location = new System.Drawing.Point(0, 0);
			this.panel1.Margin = new System.Windows.Forms.Padding(0);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(343, 108);
			this.panel1.TabIndex = 1;
			// 
			// linkLabelLicense
			// 
			this.linkLabelLicense.AccessibleName = "License Agreement";
			this.linkLabelLicense.AutoSize = true;
			this.linkLabelLicense.Location = new System.Drawing.Point(118, 70);
			this.linkLabelLicense.Name = "linkLabelLicense";
			this.linkLabelLicense.Size = new System.Drawing.Size(98, 13);
			this.linkLabelLicense.TabIndex = 2;
			this.linkLabelLicense.TabStop = true;
			this.linkLabelLicense.Text = "License Agreement";
			this.linkLabelLicense.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabelLicense_LinkClicked);
			// 
			// linkLabelWebHome
			// 
			this.linkLabelWebHome.AccessibleName = "Website Link";
			this.linkLabelWebHome.AutoSize = true;
			this.linkLabelWebHome.Location = new System.Drawing.Point(119, 39);
			this.linkLabelWebHome.Name = "linkLabelWebHome";
			this.linkLabelWebHome.Size = new System.Drawing.Size(99, 13);
			this.linkLabelWebHome.TabIndex = 1;
			this.linkLabelWebHome.TabStop = true;
			this.linkLabelWebHome.Text = " linkLabelWebHome";
			this.linkLabelWebHome.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabelWebHome_LinkClicked);
			// 
			// pictureBox1
			// 
			this.pictureBox1.AccessibleName = "Program Logo";
			this.pictureBox1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.pictureBox1.Location = new System.Drawing.Point(4, 4);
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.Size = new System.Drawing.Size(100, 100);
			this.pictureBox1.TabIndex = 1;
			this.pictureBox1.TabStop = false;
			// 
			// lbProdName
			// 
			this.lbProdName.AccessibleName = "Product Name";
			this.lbProdName.AutoSize = true;
			this.lbProdName.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lbProdName.Location = new System.Drawing.Point(119, 10);
			this.lbProdName.Name = "lbProdName";
			this.lbProdName.Size = new System.Drawing.Size(95, 16);
			this.lbProdName.TabIndex = 0;
			this.lbProdName.Text = "lbProdName";
			// 
			// richTextBoxExtendedCtlPgmData
			// 
			this.richTextBoxExtendedCtlPgmData.Dock = System.Windows.Forms.DockStyle.Fill;
			this.richTextBoxExtendedCtlPgmData.IsReadOnly = false;
			this.richTextBoxExtendedCtlPgmData.Location = new System.Drawing.Point(3, 111);
			this.richTextBoxExtendedCtlPgmData.Name = "richTextBoxExtendedCtlPgmData";
			this.richTextBoxExtendedCtlPgmData.Size = new System.Drawing.Size(337, 127);
			this.richTextBoxExtendedCtlPgmData.TabIndex = 3;
			this.richTextBoxExtendedCtlPgmData.TextValue = "";
			// 
			// About
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.ClientSize = new System.Drawing.Size(343, 375);
			this.Controls.Add(this.tableLayoutPanelCtlSurface);
			this.DescriptionVisible = true;
			this.MinimumSize = new System.Drawing.Size(170, 324);
			this.Name = "About";
			this.Activated += new System.EventHandler(this.About_Activated);
			this.Controls.SetChildIndex(this.tableLayoutPanelCtlSurface, 0);
			this.tableLayoutPanelCtlSurface.ResumeLayout(false);
			this.panel1.ResumeLayout(false);
			this.panel1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
			this.ResumeLayout(false);
		}

		#endregion

		private System.Windows.Forms.TableLayoutPanel tableLayoutPanelCtlSurface;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.PictureBox pictureBox1;
		private System.Windows.Forms.Label lbProdName;
		private System.Windows.Forms.LinkLabel linkLabelLicense;
		private System.Windows.Forms.LinkLabel linkLabelWebHome;
		private RichTextBoxExtendedCtl richTextBoxExtendedCtlPgmData;
	}
}
