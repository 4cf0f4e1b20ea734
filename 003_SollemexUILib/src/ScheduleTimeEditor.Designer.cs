namespace Sollemex.UILib
{
    partial class ScheduleTimeEditor
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.cbEnableTimeCtl = new System.Windows.Forms.CheckBox();
            this.tbSchedText = new System.Windows.Forms.TextBox();
            this.panelDateTimePicker = new System.Windows.Forms.Panel();
            this.bt12AMPM = new System.Windows.Forms.Button();
            this.btStartSetToNow = new System.Windows.Forms.Button();
            this.dateTimePickerStartTime = new System.Windows.Forms.DateTimePicker();
            this.toolTipSetToNow = new System.Windows.Forms.ToolTip(this.components);
            this.panelEnableCheckBox = new System.Windows.Forms.Panel();
            this.tableLayoutPanelEditCtls = new System.Windows.Forms.TableLayoutPanel();
            this.panelDateTimePicker.SuspendLayout();
            this.panelEnableCheckBox.SuspendLayout();
            this.tableLayoutPanelEditCtls.SuspendLayout();
            this.SuspendLayout();
            // 
            // cbEnableTimeCtl
            // 
            this.cbEnableTimeCtl.AutoSize = true;
            this.cbEnableTimeCtl.Location = new System.Drawing.Point(6, 2);
            this.cbEnableTimeCtl.Name = "cbEnableTimeCtl";
            this.cbEnableTimeCtl.Size = new System.Drawing.Size(104, 17);
            this.cbEnableTimeCtl.TabIndex = 3;
            this.cbEnableTimeCtl.Text = "Schedule Enable";
            this.cbEnableTimeCtl.UseVisualStyleBackColor = true;
            this.cbEnableTimeCtl.CheckedChanged += new System.EventHandler(this.cbEnableTimeCtl_CheckedChanged);
            // 
            // tbSchedText
            // 
            this.tbSchedText.AccessibleName = "Schedule summary";
            this.tbSchedText.Location = new System.Drawing.Point(3, 75);
            this.tbSchedText.Name = "tbSchedText";
            this.tbSchedText.ReadOnly = true;
            this.tbSchedText.Size = new System.Drawing.Size(275, 21);
            this.tbSchedText.TabIndex = 2;
            this.tbSchedText.Text = "00:00";
            // 
            // panelDateTimePicker
            // 
            this.panelDateTimePicker.Controls.Add(this.bt12AMPM);
            this.panelDateTimePicker.Controls.Add(this.btStartSetToNow);
            this.panelDateTimePicker.Controls.Add(this.dateTimePickerStartTime);
            this.panelDateTimePicker.Location = new System.Drawing.Point(3, 39);
            this.panelDateTimePicker.Name = "panelDateTimePicker";
            this.panelDateTimePicker.Size = new System.Drawing.Size(275, 30);
            this.panelDateTimePicker.TabIndex = 0;
            // 
            // bt12AMPM
            // 
            this.bt12AMPM.AccessibleName = "Set Schedule Time to Now";
            this.bt12AMPM.Image = global::Sollemex.UILib.Properties.Resources.UpDownArrows;
            this.bt12AMPM.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.bt12AMPM.Location = new System.Drawing.Point(187, 1);
            this.bt12AMPM.Name = "bt12AMPM";
            this.bt12AMPM.Size = new System.Drawing.Size(82, 24);
            this.bt12AMPM.TabIndex = 4;
            this.bt12AMPM.Text = "12 AM/PM";
            this.bt12AMPM.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.bt12AMPM.UseVisualStyleBackColor = true;
            this.bt12AMPM.Click += new System.EventHandler(this.bt12AMPM_Click);
            // 
            // btStartSetToNow
            // 
            this.btStartSetToNow.AccessibleName = "Set Schedule Time to Now";
            this.btStartSetToNow.Image = global::Sollemex.UILib.Properties.Resources.ClockGetTime;
            this.btStartSetToNow.Location = new System.Drawing.Point(134, 1);
            this.btStartSetToNow.Name = "btStartSetToNow";
            this.btStartSetToNow.Size = new System.Drawing.Size(47, 24);
            this.btStartSetToNow.TabIndex = 2;
            this.btStartSetToNow.UseVisualStyleBackColor = true;
            this.btStartSetToNow.Click += new System.EventHandler(this.btStartSetToNow_Click);
            // 
            // dateTimePickerStartTime
            // 
            this.dateTimePickerStartTime.AccessibleName = "Schedule Time";
            this.dateTimePickerStartTime.Format = System.Windows.Forms.DateTimePickerFormat.Time;
            this.dateTimePickerStartTime.Location = new System.Drawing.Point(6, 3);
            this.dateTimePickerStartTime.Name = "dateTimePickerStartTime";
            this.dateTimePickerStartTime.ShowUpDown = true;
            this.dateTimePickerStartTime.Size = new System.Drawing.Size(118, 21);
            this.dateTimePickerStartTime.TabIndex = 0;
            this.dateTimePickerStartTime.ValueChanged += new System.EventHandler(this.dateTimePickerStartTime_ValueChanged);
            // 
            // panelEnableCheckBox
            // 
            this.panelEnableCheckBox.Controls.Add(this.cbEnableTimeCtl);
            this.panelEnableCheckBox.Location = new System.Drawing.Point(3, 3);
            this.panelEnableCheckBox.Name = "panelEnableCheckBox";
            this.panelEnableCheckBox.Size = new System.Drawing.Size(275, 30);
            this.panelEnableCheckBox.TabIndex = 4;
            // 
            // tableLayoutPanelEditCtls
            // 
            this.tableLayoutPanelEditCtls.AutoSize = true;
            this.tableLayoutPanelEditCtls.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanelEditCtls.ColumnCount = 1;
            this.tableLayoutPanelEditCtls.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelEditCtls.Controls.Add(this.panelEnableCheckBox, 0, 0);
            this.tableLayoutPanelEditCtls.Controls.Add(this.panelDateTimePicker, 0, 1);
            this.tableLayoutPanelEditCtls.Controls.Add(this.tbSchedText, 0, 2);
            this.tableLayoutPanelEditCtls.Location = new System.Drawing.Point(4, 24);
            this.tableLayoutPanelEditCtls.Name = "tableLayoutPanelEditCtls";
            this.tableLayoutPanelEditCtls.RowCount = 3;
            this.tableLayoutPanelEditCtls.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelEditCtls.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelEditCtls.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelEditCtls.Size = new System.Drawing.Size(281, 99);
            this.tableLayoutPanelEditCtls.TabIndex = 10;
            // 
            // ScheduleTimeEditor
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(293, 168);
            this.Controls.Add(this.tableLayoutPanelEditCtls);
            this.DescriptionVisible = true;
            this.MinimumSize = new System.Drawing.Size(0, 0);
            this.Name = "ScheduleTimeEditor";
            this.Text = "Schedule Time Editor";
            this.Title = "Schedule Time Editor";
            this.Controls.SetChildIndex(this.tableLayoutPanelEditCtls, 0);
            this.panelDateTimePicker.ResumeLayout(false);
            this.panelEnableCheckBox.ResumeLayout(false);
            this.panelEnableCheckBox.PerformLayout();
            this.tableLayoutPanelEditCtls.ResumeLayout(false);
            this.tableLayoutPanelEditCtls.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.CheckBox cbEnableTimeCtl;
        private System.Windows.Forms.TextBox tbSchedText;
        private System.Windows.Forms.Panel panelDateTimePicker;
        private System.Windows.Forms.Button btStartSetToNow;
        private System.Windows.Forms.DateTimePicker dateTimePickerStartTime;
        private System.Windows.Forms.ToolTip toolTipSetToNow;
        private System.Windows.Forms.Button bt12AMPM;
        private System.Windows.Forms.Panel panelEnableCheckBox;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelEditCtls;
    }
}
