namespace Sollemex.UILib
{
    partial class OKCancelDialog {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            this.tableLayoutPanelFormBgnd = new System.Windows.Forms.TableLayoutPanel();
            this.description = new System.Windows.Forms.Label();
            this.panelWorkArea = new System.Windows.Forms.Panel();
            this.tableLayoutPanelButtons = new System.Windows.Forms.TableLayoutPanel();
            this.btOK = new System.Windows.Forms.Button();
            this.okCanelDlgButton4 = new System.Windows.Forms.Button();
            this.okCanelDlgButton3 = new System.Windows.Forms.Button();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.statusMsg = new System.Windows.Forms.ToolStripStatusLabel();
            this.btCancel = new System.Windows.Forms.Button();
            this.timerAppPulse = new System.Windows.Forms.Timer(this.components);
            this.toolTipStatus = new System.Windows.Forms.ToolTip(this.components);
            this.tableLayoutPanelFormBgnd.SuspendLayout();
            this.tableLayoutPanelButtons.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanelFormBgnd
            // 
            this.tableLayoutPanelFormBgnd.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.InsetDouble;
            this.tableLayoutPanelFormBgnd.ColumnCount = 1;
            this.tableLayoutPanelFormBgnd.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelFormBgnd.Controls.Add(this.description, 0, 0);
            this.tableLayoutPanelFormBgnd.Controls.Add(this.panelWorkArea, 0, 1);
            this.tableLayoutPanelFormBgnd.Controls.Add(this.tableLayoutPanelButtons, 0, 2);
            this.tableLayoutPanelFormBgnd.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanelFormBgnd.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanelFormBgnd.Name = "tableLayoutPanelFormBgnd";
            this.tableLayoutPanelFormBgnd.RowCount = 3;
            this.tableLayoutPanelFormBgnd.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 17F));
            this.tableLayoutPanelFormBgnd.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelFormBgnd.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelFormBgnd.Size = new System.Drawing.Size(533, 346);
            this.tableLayoutPanelFormBgnd.TabIndex = 0;
            // 
            // description
            // 
            this.description.AutoSize = true;
            this.description.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.description.Location = new System.Drawing.Point(6, 3);
            this.description.Name = "description";
            this.description.Size = new System.Drawing.Size(155, 13);
            this.description.TabIndex = 0;
            this.description.Text = "Input a Value. Then Press OK. ";
            // 
            // panelWorkArea
            // 
            this.panelWorkArea.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelWorkArea.Location = new System.Drawing.Point(6, 26);
            this.panelWorkArea.Name = "panelWorkArea";
            this.panelWorkArea.Size = new System.Drawing.Size(521, 280);
            this.panelWorkArea.TabIndex = 1;
            // 
            // tableLayoutPanelButtons
            // 
            this.tableLayoutPanelButtons.AutoSize = true;
            this.tableLayoutPanelButtons.ColumnCount = 5;
            this.tableLayoutPanelButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanelButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanelButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanelButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanelButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanelButtons.Controls.Add(this.btOK, 4, 0);
            this.tableLayoutPanelButtons.Controls.Add(this.okCanelDlgButton4, 1, 0);
            this.tableLayoutPanelButtons.Controls.Add(this.okCanelDlgButton3, 2, 0);
            this.tableLayoutPanelButtons.Controls.Add(this.statusStrip1, 0, 0);
            this.tableLayoutPanelButtons.Controls.Add(this.btCancel, 3, 0);
            this.tableLayoutPanelButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.tableLayoutPanelButtons.Location = new System.Drawing.Point(3, 312);
            this.tableLayoutPanelButtons.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanelButtons.Name = "tableLayoutPanelButtons";
            this.tableLayoutPanelButtons.RowCount = 1;
            this.tableLayoutPanelButtons.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelButtons.Size = new System.Drawing.Size(527, 31);
            this.tableLayoutPanelButtons.TabIndex = 0;
            // 
            // btOK
            // 
            this.btOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btOK.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btOK.Location = new System.Drawing.Point(452, 3);
            this.btOK.Name = "btOK";
            this.btOK.Size = new System.Drawing.Size(72, 25);
            this.btOK.TabIndex = 10001;
            this.btOK.Text = "&OK";
            this.btOK.UseVisualStyleBackColor = true;
            // 
            // okCanelDlgButton4
            // 
            this.okCanelDlgButton4.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.okCanelDlgButton4.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.okCanelDlgButton4.Location = new System.Drawing.Point(218, 3);
            this.okCanelDlgButton4.Name = "okCanelDlgButton4";
            this.okCanelDlgButton4.Size = new System.Drawing.Size(72, 25);
            this.okCanelDlgButton4.TabIndex = 10004;
            this.okCanelDlgButton4.Text = "button4";
            this.okCanelDlgButton4.UseVisualStyleBackColor = true;
            this.okCanelDlgButton4.Visible = false;
            this.okCanelDlgButton4.Click += new System.EventHandler(this.button4_Click);
            // 
            // okCanelDlgButton3
            // 
            this.okCanelDlgButton3.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.okCanelDlgButton3.Location = new System.Drawing.Point(296, 3);
            this.okCanelDlgButton3.Name = "okCanelDlgButton3";
            this.okCanelDlgButton3.Size = new System.Drawing.Size(72, 25);
            this.okCanelDlgButton3.TabIndex = 10003;
            this.okCanelDlgButton3.Text = "button3";
            this.okCanelDlgButton3.UseVisualStyleBackColor = true;
            this.okCanelDlgButton3.Visible = false;
            this.okCanelDlgButton3.Click += new System.EventHandler(this.button3_Click);
            // 
            // statusStrip1
            // 
            this.statusStrip1.Dock = System.Windows.Forms.DockStyle.Top;
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.statusMsg});
            this.statusStrip1.Location = new System.Drawing.Point(0, 0);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(215, 22);
            this.statusStrip1.SizingGrip = false;
            this.statusStrip1.TabIndex = 10005;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // statusMsg
            // 
            this.statusMsg.Name = "statusMsg";
            this.statusMsg.Size = new System.Drawing.Size(22, 17);
            this.statusMsg.Text = "     ";
            // 
            // btCancel
            // 
            this.btCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btCancel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btCancel.Location = new System.Drawing.Point(374, 3);
            this.btCancel.Name = "btCancel";
            this.btCancel.Size = new System.Drawing.Size(72, 25);
            this.btCancel.TabIndex = 10002;
            this.btCancel.Text = "Cancel";
            this.btCancel.UseVisualStyleBackColor = true;
            // 
            // timerAppPulse
            // 
            this.timerAppPulse.Interval = 1000;
            this.timerAppPulse.Tick += new System.EventHandler(this.timerAppPulse_Tick);
            // 
            // OKCancelDialog
            // 
            this.AcceptButton = this.btOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.CancelButton = this.btCancel;
            this.ClientSize = new System.Drawing.Size(533, 346);
            this.Controls.Add(this.tableLayoutPanelFormBgnd);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(170, 122);
            this.Name = "OKCancelDialog";
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
            this.Text = "Input";
            this.tableLayoutPanelFormBgnd.ResumeLayout(false);
            this.tableLayoutPanelFormBgnd.PerformLayout();
            this.tableLayoutPanelButtons.ResumeLayout(false);
            this.tableLayoutPanelButtons.PerformLayout();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelFormBgnd;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelButtons;
        private System.Windows.Forms.Button btCancel;
        private System.Windows.Forms.Button okCanelDlgButton3;
        private System.Windows.Forms.Button okCanelDlgButton4;
        private System.Windows.Forms.Label description;
        private System.Windows.Forms.Button btOK;
        public System.Windows.Forms.Panel panelWorkArea;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripStatusLabel statusMsg;
        private System.Windows.Forms.Timer timerAppPulse;
        private System.Windows.Forms.ToolTip toolTipStatus;
    }
}
