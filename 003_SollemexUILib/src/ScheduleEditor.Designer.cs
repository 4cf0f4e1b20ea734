namespace Sollemex.UILib
{
    partial class ScheduleEditor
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

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ScheduleEditor));
            this.tableLayoutPanelEditCtls = new System.Windows.Forms.TableLayoutPanel();
            this.panelEditFavorites = new System.Windows.Forms.Panel();
            this.btResetToDefaults = new System.Windows.Forms.Button();
            this.btSetFromFavs = new System.Windows.Forms.Button();
            this.btSaveAsFavs = new System.Windows.Forms.Button();
            this.panelEditDateRange = new System.Windows.Forms.Panel();
            this.label4 = new System.Windows.Forms.Label();
            this.btCalendarStartToToday = new System.Windows.Forms.Button();
            this.lbDateRange = new System.Windows.Forms.Label();
            this.textBoxIntRangeControlDateRangeDuration = new TextBoxIntRangeControl();
            this.cbApplyDateRange = new System.Windows.Forms.CheckBox();
            this.label1 = new System.Windows.Forms.Label();
            this.btDateRangeDuration = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.btCalendarSetStartToEnd = new System.Windows.Forms.Button();
            this.monthCalendarStart = new System.Windows.Forms.MonthCalendar();
            this.btCalendarSetEndToStart = new System.Windows.Forms.Button();
            this.monthCalendarEnd = new System.Windows.Forms.MonthCalendar();
            this.btCalendarEndToToday = new System.Windows.Forms.Button();
            this.panelEditMonthlybyDateOptions = new System.Windows.Forms.Panel();
            this.label11 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.panel3 = new System.Windows.Forms.Panel();
            this.btDatesOfMonthLastDay = new System.Windows.Forms.Button();
            this.label8 = new System.Windows.Forms.Label();
            this.btDatesOfMonthClearAll = new System.Windows.Forms.Button();
            this.listBoxDatesOfMonth = new System.Windows.Forms.ListBox();
            this.btDatesOfMonthSelectAll = new System.Windows.Forms.Button();
            this.panelEditWeeklyOptions = new System.Windows.Forms.Panel();
            this.label9 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.btDaysOWkSelectAll = new System.Windows.Forms.Button();
            this.btDaysOWkClearAll = new System.Windows.Forms.Button();
            this.btSelectWeekDays = new System.Windows.Forms.Button();
            this.label5 = new System.Windows.Forms.Label();
            this.btSelectWeekEnds = new System.Windows.Forms.Button();
            this.listBoxDaysOfWeek = new System.Windows.Forms.ListBox();
            this.checkBoxUseMonthlyOccurence = new System.Windows.Forms.CheckBox();
            this.listBoxMonthlyOccurrence = new System.Windows.Forms.ListBox();
            this.panelEditRepeatType = new System.Windows.Forms.Panel();
            this.cbExcludeWeekendDates = new System.Windows.Forms.CheckBox();
            this.label3 = new System.Windows.Forms.Label();
            this.panelRepeatFrequency = new System.Windows.Forms.Panel();
            this.textBoxIntRangeControlRepeatFrequency = new TextBoxIntRangeControl();
            this.cbUseRepeatFrequency = new System.Windows.Forms.CheckBox();
            this.lbRepeatUnits = new System.Windows.Forms.Label();
            this.comboBoxRepeatType = new System.Windows.Forms.ComboBox();
            this.panelEditTimeSet = new System.Windows.Forms.Panel();
            this.cbUseTimePeriod = new System.Windows.Forms.CheckBox();
            this.panelSetTimeRange = new System.Windows.Forms.Panel();
            this.btSetToToD = new System.Windows.Forms.Button();
            this.btSetToTimeRange = new System.Windows.Forms.Button();
            this.comboBoxTimePeriods = new System.Windows.Forms.ComboBox();
            this.lbTimeRange = new System.Windows.Forms.Label();
            this.lbClock = new System.Windows.Forms.Label();
            this.expanderCtlTimeSet = new ExpanderCtl();
            this.expanderCtlRepeatType = new ExpanderCtl();
            this.expanderCtlWeeklyOptions = new ExpanderCtl();
            this.expanderCtlMonthlybyDateOptions = new ExpanderCtl();
            this.expanderCtlDateRange = new ExpanderCtl();
            this.expanderCtlFavorites = new ExpanderCtl();
            this.panelExpandAll = new System.Windows.Forms.Panel();
            this.btScheduleTest = new System.Windows.Forms.Button();
            this.btCollapseAll = new System.Windows.Forms.Button();
            this.btExpandAll = new System.Windows.Forms.Button();
            this.label6 = new System.Windows.Forms.Label();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.statusMsg = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolTipEndSetToToday = new System.Windows.Forms.ToolTip(this.components);
            this.toolTipStartSetToToday = new System.Windows.Forms.ToolTip(this.components);
            this.toolTipStartFillsOther = new System.Windows.Forms.ToolTip(this.components);
            this.toolTipEndFillsOther = new System.Windows.Forms.ToolTip(this.components);
            this.tableLayoutPanelEditCtls.SuspendLayout();
            this.panelEditFavorites.SuspendLayout();
            this.panelEditDateRange.SuspendLayout();
            this.panelEditMonthlybyDateOptions.SuspendLayout();
            this.panel3.SuspendLayout();
            this.panelEditWeeklyOptions.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panelEditRepeatType.SuspendLayout();
            this.panelRepeatFrequency.SuspendLayout();
            this.panelEditTimeSet.SuspendLayout();
            this.panelSetTimeRange.SuspendLayout();
            this.panelExpandAll.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanelEditCtls
            // 
            this.tableLayoutPanelEditCtls.AutoSize = true;
            this.tableLayoutPanelEditCtls.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanelEditCtls.ColumnCount = 1;
            this.tableLayoutPanelEditCtls.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 486F));
            this.tableLayoutPanelEditCtls.Controls.Add(this.panelEditFavorites, 0, 12);
            this.tableLayoutPanelEditCtls.Controls.Add(this.panelEditDateRange, 0, 10);
            this.tableLayoutPanelEditCtls.Controls.Add(this.panelEditMonthlybyDateOptions, 0, 8);
            this.tableLayoutPanelEditCtls.Controls.Add(this.panelEditWeeklyOptions, 0, 6);
            this.tableLayoutPanelEditCtls.Controls.Add(this.panelEditRepeatType, 0, 4);
            this.tableLayoutPanelEditCtls.Controls.Add(this.panelEditTimeSet, 0, 2);
            this.tableLayoutPanelEditCtls.Controls.Add(this.expanderCtlTimeSet, 0, 1);
            this.tableLayoutPanelEditCtls.Controls.Add(this.expanderCtlRepeatType, 0, 3);
            this.tableLayoutPanelEditCtls.Controls.Add(this.expanderCtlWeeklyOptions, 0, 5);
            this.tableLayoutPanelEditCtls.Controls.Add(this.expanderCtlMonthlybyDateOptions, 0, 7);
            this.tableLayoutPanelEditCtls.Controls.Add(this.expanderCtlDateRange, 0, 9);
            this.tableLayoutPanelEditCtls.Controls.Add(this.expanderCtlFavorites, 0, 11);
            this.tableLayoutPanelEditCtls.Controls.Add(this.panelExpandAll, 0, 0);
            this.tableLayoutPanelEditCtls.Controls.Add(this.statusStrip1, 0, 13);
            this.tableLayoutPanelEditCtls.Location = new System.Drawing.Point(0, 20);
            this.tableLayoutPanelEditCtls.Name = "tableLayoutPanelEditCtls";
            this.tableLayoutPanelEditCtls.RowCount = 14;
            this.tableLayoutPanelEditCtls.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tableLayoutPanelEditCtls.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelEditCtls.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelEditCtls.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelEditCtls.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelEditCtls.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelEditCtls.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelEditCtls.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelEditCtls.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelEditCtls.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelEditCtls.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelEditCtls.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelEditCtls.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelEditCtls.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelEditCtls.Size = new System.Drawing.Size(486, 1077);
            this.tableLayoutPanelEditCtls.TabIndex = 1;
            // 
            // panelEditFavorites
            // 
            this.panelEditFavorites.Controls.Add(this.btResetToDefaults);
            this.panelEditFavorites.Controls.Add(this.btSetFromFavs);
            this.panelEditFavorites.Controls.Add(this.btSaveAsFavs);
            this.panelEditFavorites.Location = new System.Drawing.Point(3, 1032);
            this.panelEditFavorites.Name = "panelEditFavorites";
            this.panelEditFavorites.Size = new System.Drawing.Size(402, 42);
            this.panelEditFavorites.TabIndex = 0;
            // 
            // btResetToDefaults
            // 
            this.btResetToDefaults.Image = global::Sollemex.UILib.Properties.Resources.RestartHS;
            this.btResetToDefaults.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btResetToDefaults.Location = new System.Drawing.Point(278, 8);
            this.btResetToDefaults.Name = "btResetToDefaults";
            this.btResetToDefaults.Size = new System.Drawing.Size(113, 24);
            this.btResetToDefaults.TabIndex = 2;
            this.btResetToDefaults.Text = "Set from Defaults";
            this.btResetToDefaults.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btResetToDefaults.UseVisualStyleBackColor = true;
            this.btResetToDefaults.Click += new System.EventHandler(this.btResetToDefaults_Click);
            // 
            // btSetFromFavs
            // 
            this.btSetFromFavs.Image = global::Sollemex.UILib.Properties.Resources.Favorites;
            this.btSetFromFavs.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btSetFromFavs.Location = new System.Drawing.Point(12, 8);
            this.btSetFromFavs.Name = "btSetFromFavs";
            this.btSetFromFavs.Size = new System.Drawing.Size(122, 24);
            this.btSetFromFavs.TabIndex = 0;
            this.btSetFromFavs.Text = "Set from Favorites";
            this.btSetFromFavs.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btSetFromFavs.UseVisualStyleBackColor = true;
            this.btSetFromFavs.Click += new System.EventHandler(this.btSetFromFavs_Click);
            // 
            // btSaveAsFavs
            // 
            this.btSaveAsFavs.Image = global::Sollemex.UILib.Properties.Resources.FavoritesSave;
            this.btSaveAsFavs.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btSaveAsFavs.Location = new System.Drawing.Point(143, 8);
            this.btSaveAsFavs.Name = "btSaveAsFavs";
            this.btSaveAsFavs.Size = new System.Drawing.Size(126, 24);
            this.btSaveAsFavs.TabIndex = 1;
            this.btSaveAsFavs.Text = "Save as Favorites";
            this.btSaveAsFavs.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btSaveAsFavs.UseVisualStyleBackColor = true;
            this.btSaveAsFavs.Click += new System.EventHandler(this.btSaveAsFavs_Click);
            // 
            // panelEditDateRange
            // 
            this.panelEditDateRange.Controls.Add(this.label4);
            this.panelEditDateRange.Controls.Add(this.btCalendarStartToToday);
            this.panelEditDateRange.Controls.Add(this.lbDateRange);
            this.panelEditDateRange.Controls.Add(this.textBoxIntRangeControlDateRangeDuration);
            this.panelEditDateRange.Controls.Add(this.cbApplyDateRange);
            this.panelEditDateRange.Controls.Add(this.label1);
            this.panelEditDateRange.Controls.Add(this.btDateRangeDuration);
            this.panelEditDateRange.Controls.Add(this.label2);
            this.panelEditDateRange.Controls.Add(this.btCalendarSetStartToEnd);
            this.panelEditDateRange.Controls.Add(this.monthCalendarStart);
            this.panelEditDateRange.Controls.Add(this.btCalendarSetEndToStart);
            this.panelEditDateRange.Controls.Add(this.monthCalendarEnd);
            this.panelEditDateRange.Controls.Add(this.btCalendarEndToToday);
            this.panelEditDateRange.Location = new System.Drawing.Point(3, 740);
            this.panelEditDateRange.Name = "panelEditDateRange";
            this.panelEditDateRange.Size = new System.Drawing.Size(478, 260);
            this.panelEditDateRange.TabIndex = 0;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(196, 232);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(57, 13);
            this.label4.TabIndex = 16;
            this.label4.Text = "days long.";
            // 
            // btCalendarStartToToday
            // 
            this.btCalendarStartToToday.AccessibleName = "Set Start To Today";
            this.btCalendarStartToToday.Image = global::Sollemex.UILib.Properties.Resources.CalendarGetDate;
            this.btCalendarStartToToday.Location = new System.Drawing.Point(12, 31);
            this.btCalendarStartToToday.Name = "btCalendarStartToToday";
            this.btCalendarStartToToday.Size = new System.Drawing.Size(37, 24);
            this.btCalendarStartToToday.TabIndex = 11;
            this.btCalendarStartToToday.UseVisualStyleBackColor = true;
            this.btCalendarStartToToday.Click += new System.EventHandler(this.btCalendarStartToToday_Click);
            // 
            // lbDateRange
            // 
            this.lbDateRange.AccessibleName = "Date Range";
            this.lbDateRange.AutoSize = true;
            this.lbDateRange.Location = new System.Drawing.Point(164, 9);
            this.lbDateRange.Name = "lbDateRange";
            this.lbDateRange.Size = new System.Drawing.Size(18, 13);
            this.lbDateRange.TabIndex = 9;
            this.lbDateRange.Text = "Dr";
            // 
            // textBoxIntRangeControlDateRangeDuration
            // 
            this.textBoxIntRangeControlDateRangeDuration.AccessibleName = "Range Duration Length in Days";
            this.textBoxIntRangeControlDateRangeDuration.IntegerRange = ((Sollemex.Utils.Range)(resources.GetObject("textBoxIntRangeControlDateRangeDuration.IntegerRange")));
            this.textBoxIntRangeControlDateRangeDuration.Location = new System.Drawing.Point(143, 229);
            this.textBoxIntRangeControlDateRangeDuration.Name = "textBoxIntRangeControlDateRangeDuration";
            this.textBoxIntRangeControlDateRangeDuration.Size = new System.Drawing.Size(47, 23);
            this.textBoxIntRangeControlDateRangeDuration.TabIndex = 15;
            this.textBoxIntRangeControlDateRangeDuration.TextBoxName = "Input";
            this.textBoxIntRangeControlDateRangeDuration.TextBoxValue = 0;
            this.textBoxIntRangeControlDateRangeDuration.TextBoxValueInt64 = ((long)(0));
            // 
            // cbApplyDateRange
            // 
            this.cbApplyDateRange.AutoSize = true;
            this.cbApplyDateRange.Location = new System.Drawing.Point(12, 8);
            this.cbApplyDateRange.Name = "cbApplyDateRange";
            this.cbApplyDateRange.Size = new System.Drawing.Size(133, 17);
            this.cbApplyDateRange.TabIndex = 5;
            this.cbApplyDateRange.Text = "Limit to a Date Range.";
            this.cbApplyDateRange.UseVisualStyleBackColor = true;
            this.cbApplyDateRange.CheckedChanged += new System.EventHandler(this.cbApplyDateRange_CheckedChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(65, 37);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(57, 13);
            this.label1.TabIndex = 3;
            this.label1.Text = "Start Date";
            // 
            // btDateRangeDuration
            // 
            this.btDateRangeDuration.AutoSize = true;
            this.btDateRangeDuration.Location = new System.Drawing.Point(12, 226);
            this.btDateRangeDuration.Name = "btDateRangeDuration";
            this.btDateRangeDuration.Size = new System.Drawing.Size(124, 24);
            this.btDateRangeDuration.TabIndex = 14;
            this.btDateRangeDuration.Text = "Set Range Duration to";
            this.btDateRangeDuration.UseVisualStyleBackColor = true;
            this.btDateRangeDuration.Click += new System.EventHandler(this.btDateRangeDuration_Click);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(275, 37);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(51, 13);
            this.label2.TabIndex = 4;
            this.label2.Text = "End Date";
            // 
            // btCalendarSetStartToEnd
            // 
            this.btCalendarSetStartToEnd.AccessibleName = "Set Start from End Date";
            this.btCalendarSetStartToEnd.AutoSize = true;
            this.btCalendarSetStartToEnd.Image = global::Sollemex.UILib.Properties.Resources.FillLeftHS;
            this.btCalendarSetStartToEnd.Location = new System.Drawing.Point(220, 31);
            this.btCalendarSetStartToEnd.Name = "btCalendarSetStartToEnd";
            this.btCalendarSetStartToEnd.Size = new System.Drawing.Size(37, 24);
            this.btCalendarSetStartToEnd.TabIndex = 13;
            this.btCalendarSetStartToEnd.UseVisualStyleBackColor = true;
            this.btCalendarSetStartToEnd.Click += new System.EventHandler(this.btCalendarSetStartToEnd_Click);
            // 
            // monthCalendarStart
            // 
            this.monthCalendarStart.AccessibleName = "Select Start Date";
            this.monthCalendarStart.Location = new System.Drawing.Point(12, 60);
            this.monthCalendarStart.MaxSelectionCount = 1;
            this.monthCalendarStart.Name = "monthCalendarStart";
            this.monthCalendarStart.ShowToday = false;
            this.monthCalendarStart.TabIndex = 7;
            this.monthCalendarStart.DateChanged += new System.Windows.Forms.DateRangeEventHandler(this.monthCalendarStart_DateChanged);
            // 
            // btCalendarSetEndToStart
            // 
            this.btCalendarSetEndToStart.AccessibleName = "Set End from Start Date";
            this.btCalendarSetEndToStart.AutoSize = true;
            this.btCalendarSetEndToStart.Image = global::Sollemex.UILib.Properties.Resources.FillRightHS;
            this.btCalendarSetEndToStart.Location = new System.Drawing.Point(145, 31);
            this.btCalendarSetEndToStart.Name = "btCalendarSetEndToStart";
            this.btCalendarSetEndToStart.Size = new System.Drawing.Size(37, 24);
            this.btCalendarSetEndToStart.TabIndex = 12;
            this.btCalendarSetEndToStart.UseVisualStyleBackColor = true;
            this.btCalendarSetEndToStart.Click += new System.EventHandler(this.btCalendarSetEndToStart_Click);
            // 
            // monthCalendarEnd
            // 
            this.monthCalendarEnd.AccessibleName = "Select End Date";
            this.monthCalendarEnd.Location = new System.Drawing.Point(245, 60);
            this.monthCalendarEnd.MaxSelectionCount = 1;
            this.monthCalendarEnd.Name = "monthCalendarEnd";
            this.monthCalendarEnd.ShowToday = false;
            this.monthCalendarEnd.TabIndex = 8;
            this.monthCalendarEnd.DateChanged += new System.Windows.Forms.DateRangeEventHandler(this.monthCalendarEnd_DateChanged);
            // 
            // btCalendarEndToToday
            // 
            this.btCalendarEndToToday.AccessibleName = "Set End To Today";
            this.btCalendarEndToToday.Image = global::Sollemex.UILib.Properties.Resources.CalendarGetDate;
            this.btCalendarEndToToday.Location = new System.Drawing.Point(354, 31);
            this.btCalendarEndToToday.Name = "btCalendarEndToToday";
            this.btCalendarEndToToday.Size = new System.Drawing.Size(37, 24);
            this.btCalendarEndToToday.TabIndex = 10;
            this.btCalendarEndToToday.UseVisualStyleBackColor = true;
            this.btCalendarEndToToday.Click += new System.EventHandler(this.btCalendarEndToToday_Click);
            // 
            // panelEditMonthlybyDateOptions
            // 
            this.panelEditMonthlybyDateOptions.Controls.Add(this.label11);
            this.panelEditMonthlybyDateOptions.Controls.Add(this.label12);
            this.panelEditMonthlybyDateOptions.Controls.Add(this.panel3);
            this.panelEditMonthlybyDateOptions.Location = new System.Drawing.Point(3, 527);
            this.panelEditMonthlybyDateOptions.Name = "panelEditMonthlybyDateOptions";
            this.panelEditMonthlybyDateOptions.Size = new System.Drawing.Size(350, 181);
            this.panelEditMonthlybyDateOptions.TabIndex = 0;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(20, 137);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(251, 13);
            this.label11.TabIndex = 15;
            this.label11.Text = "• List Select/DeSelect Multiple: CTRL + mouse click.";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(20, 160);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(213, 13);
            this.label12.TabIndex = 14;
            this.label12.Text = "• List Select a Range: SHIFT + mouse click.";
            // 
            // panel3
            // 
            this.panel3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel3.Controls.Add(this.btDatesOfMonthLastDay);
            this.panel3.Controls.Add(this.label8);
            this.panel3.Controls.Add(this.btDatesOfMonthClearAll);
            this.panel3.Controls.Add(this.listBoxDatesOfMonth);
            this.panel3.Controls.Add(this.btDatesOfMonthSelectAll);
            this.panel3.Location = new System.Drawing.Point(12, 8);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(224, 126);
            this.panel3.TabIndex = 13;
            // 
            // btDatesOfMonthLastDay
            // 
            this.btDatesOfMonthLastDay.Location = new System.Drawing.Point(138, 86);
            this.btDatesOfMonthLastDay.Name = "btDatesOfMonthLastDay";
            this.btDatesOfMonthLastDay.Size = new System.Drawing.Size(75, 23);
            this.btDatesOfMonthLastDay.TabIndex = 13;
            this.btDatesOfMonthLastDay.Text = "Last Day";
            this.btDatesOfMonthLastDay.UseVisualStyleBackColor = true;
            this.btDatesOfMonthLastDay.Click += new System.EventHandler(this.btDatesOfMonthLastDay_Click);
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(6, 3);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(170, 13);
            this.label8.TabIndex = 12;
            this.label8.Text = "Date(s) of the Month to schedule.";
            // 
            // btDatesOfMonthClearAll
            // 
            this.btDatesOfMonthClearAll.Location = new System.Drawing.Point(138, 58);
            this.btDatesOfMonthClearAll.Name = "btDatesOfMonthClearAll";
            this.btDatesOfMonthClearAll.Size = new System.Drawing.Size(75, 23);
            this.btDatesOfMonthClearAll.TabIndex = 11;
            this.btDatesOfMonthClearAll.Text = "Clear All";
            this.btDatesOfMonthClearAll.UseVisualStyleBackColor = true;
            this.btDatesOfMonthClearAll.Click += new System.EventHandler(this.btDatesOfMonthClearAll_Click);
            // 
            // listBoxDatesOfMonth
            // 
            this.listBoxDatesOfMonth.AccessibleName = "Select Dates Of Month";
            this.listBoxDatesOfMonth.FormattingEnabled = true;
            this.listBoxDatesOfMonth.Location = new System.Drawing.Point(9, 27);
            this.listBoxDatesOfMonth.Name = "listBoxDatesOfMonth";
            this.listBoxDatesOfMonth.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
            this.listBoxDatesOfMonth.Size = new System.Drawing.Size(118, 82);
            this.listBoxDatesOfMonth.TabIndex = 9;
            this.listBoxDatesOfMonth.SelectedIndexChanged += new System.EventHandler(this.listBoxDatesOfMonth_SelectedIndexChanged);
            // 
            // btDatesOfMonthSelectAll
            // 
            this.btDatesOfMonthSelectAll.Location = new System.Drawing.Point(138, 29);
            this.btDatesOfMonthSelectAll.Name = "btDatesOfMonthSelectAll";
            this.btDatesOfMonthSelectAll.Size = new System.Drawing.Size(75, 23);
            this.btDatesOfMonthSelectAll.TabIndex = 10;
            this.btDatesOfMonthSelectAll.Text = "Select All";
            this.btDatesOfMonthSelectAll.UseVisualStyleBackColor = true;
            this.btDatesOfMonthSelectAll.Click += new System.EventHandler(this.btDatesOfMonthSelectAll_Click);
            // 
            // panelEditWeeklyOptions
            // 
            this.panelEditWeeklyOptions.Controls.Add(this.label9);
            this.panelEditWeeklyOptions.Controls.Add(this.label10);
            this.panelEditWeeklyOptions.Controls.Add(this.panel2);
            this.panelEditWeeklyOptions.Controls.Add(this.checkBoxUseMonthlyOccurence);
            this.panelEditWeeklyOptions.Controls.Add(this.listBoxMonthlyOccurrence);
            this.panelEditWeeklyOptions.Location = new System.Drawing.Point(3, 274);
            this.panelEditWeeklyOptions.Name = "panelEditWeeklyOptions";
            this.panelEditWeeklyOptions.Size = new System.Drawing.Size(412, 221);
            this.panelEditWeeklyOptions.TabIndex = 0;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(22, 174);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(251, 13);
            this.label9.TabIndex = 15;
            this.label9.Text = "• List Select/DeSelect Multiple: CTRL + mouse click.";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(22, 197);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(213, 13);
            this.label10.TabIndex = 14;
            this.label10.Text = "• List Select a Range: SHIFT + mouse click.";
            // 
            // panel2
            // 
            this.panel2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel2.Controls.Add(this.btDaysOWkSelectAll);
            this.panel2.Controls.Add(this.btDaysOWkClearAll);
            this.panel2.Controls.Add(this.btSelectWeekDays);
            this.panel2.Controls.Add(this.label5);
            this.panel2.Controls.Add(this.btSelectWeekEnds);
            this.panel2.Controls.Add(this.listBoxDaysOfWeek);
            this.panel2.Location = new System.Drawing.Point(12, 8);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(224, 148);
            this.panel2.TabIndex = 13;
            // 
            // btDaysOWkSelectAll
            // 
            this.btDaysOWkSelectAll.Location = new System.Drawing.Point(137, 27);
            this.btDaysOWkSelectAll.Name = "btDaysOWkSelectAll";
            this.btDaysOWkSelectAll.Size = new System.Drawing.Size(75, 23);
            this.btDaysOWkSelectAll.TabIndex = 2;
            this.btDaysOWkSelectAll.Text = "Select All";
            this.btDaysOWkSelectAll.UseVisualStyleBackColor = true;
            this.btDaysOWkSelectAll.Click += new System.EventHandler(this.btDaysOWkSelectAll_Click);
            // 
            // btDaysOWkClearAll
            // 
            this.btDaysOWkClearAll.Location = new System.Drawing.Point(137, 56);
            this.btDaysOWkClearAll.Name = "btDaysOWkClearAll";
            this.btDaysOWkClearAll.Size = new System.Drawing.Size(75, 23);
            this.btDaysOWkClearAll.TabIndex = 3;
            this.btDaysOWkClearAll.Text = "Clear All";
            this.btDaysOWkClearAll.UseVisualStyleBackColor = true;
            this.btDaysOWkClearAll.Click += new System.EventHandler(this.btDaysOWkClearAll_Click);
            // 
            // btSelectWeekDays
            // 
            this.btSelectWeekDays.Location = new System.Drawing.Point(137, 87);
            this.btSelectWeekDays.Name = "btSelectWeekDays";
            this.btSelectWeekDays.Size = new System.Drawing.Size(75, 23);
            this.btSelectWeekDays.TabIndex = 9;
            this.btSelectWeekDays.Text = "Week Days";
            this.btSelectWeekDays.UseVisualStyleBackColor = true;
            this.btSelectWeekDays.Click += new System.EventHandler(this.btSelectWeekDays_Click);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(6, 3);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(163, 13);
            this.label5.TabIndex = 8;
            this.label5.Text = "Day(s) of the Week to schedule.";
            // 
            // btSelectWeekEnds
            // 
            this.btSelectWeekEnds.Location = new System.Drawing.Point(137, 116);
            this.btSelectWeekEnds.Name = "btSelectWeekEnds";
            this.btSelectWeekEnds.Size = new System.Drawing.Size(75, 23);
            this.btSelectWeekEnds.TabIndex = 10;
            this.btSelectWeekEnds.Text = "Week Ends";
            this.btSelectWeekEnds.UseVisualStyleBackColor = true;
            this.btSelectWeekEnds.Click += new System.EventHandler(this.btSelectWeekEnds_Click);
            // 
            // listBoxDaysOfWeek
            // 
            this.listBoxDaysOfWeek.AccessibleName = "Select Days Of Week";
            this.listBoxDaysOfWeek.FormattingEnabled = true;
            this.listBoxDaysOfWeek.Location = new System.Drawing.Point(9, 27);
            this.listBoxDaysOfWeek.Name = "listBoxDaysOfWeek";
            this.listBoxDaysOfWeek.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
            this.listBoxDaysOfWeek.Size = new System.Drawing.Size(118, 95);
            this.listBoxDaysOfWeek.TabIndex = 0;
            this.listBoxDaysOfWeek.SelectedIndexChanged += new System.EventHandler(this.listBoxDaysOfWeek_SelectedIndexChanged);
            // 
            // checkBoxUseMonthlyOccurence
            // 
            this.checkBoxUseMonthlyOccurence.AutoSize = true;
            this.checkBoxUseMonthlyOccurence.Location = new System.Drawing.Point(249, 12);
            this.checkBoxUseMonthlyOccurence.Name = "checkBoxUseMonthlyOccurence";
            this.checkBoxUseMonthlyOccurence.Size = new System.Drawing.Size(165, 17);
            this.checkBoxUseMonthlyOccurence.TabIndex = 12;
            this.checkBoxUseMonthlyOccurence.Text = "Limit by Monthly Occurrence.";
            this.checkBoxUseMonthlyOccurence.UseVisualStyleBackColor = true;
            this.checkBoxUseMonthlyOccurence.CheckedChanged += new System.EventHandler(this.checkBoxUseWeekOfMonth_CheckedChanged);
            // 
            // listBoxMonthlyOccurrence
            // 
            this.listBoxMonthlyOccurrence.AccessibleName = "Select Monthly Occurrences";
            this.listBoxMonthlyOccurrence.FormattingEnabled = true;
            this.listBoxMonthlyOccurrence.Location = new System.Drawing.Point(249, 35);
            this.listBoxMonthlyOccurrence.Name = "listBoxMonthlyOccurrence";
            this.listBoxMonthlyOccurrence.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
            this.listBoxMonthlyOccurrence.Size = new System.Drawing.Size(153, 95);
            this.listBoxMonthlyOccurrence.TabIndex = 11;
            this.listBoxMonthlyOccurrence.SelectedIndexChanged += new System.EventHandler(this.listBoxWeekOfMonth_SelectedIndexChanged);
            // 
            // panelEditRepeatType
            // 
            this.panelEditRepeatType.Controls.Add(this.cbExcludeWeekendDates);
            this.panelEditRepeatType.Controls.Add(this.label3);
            this.panelEditRepeatType.Controls.Add(this.panelRepeatFrequency);
            this.panelEditRepeatType.Controls.Add(this.comboBoxRepeatType);
            this.panelEditRepeatType.Location = new System.Drawing.Point(3, 187);
            this.panelEditRepeatType.Name = "panelEditRepeatType";
            this.panelEditRepeatType.Size = new System.Drawing.Size(412, 55);
            this.panelEditRepeatType.TabIndex = 0;
            // 
            // cbExcludeWeekendDates
            // 
            this.cbExcludeWeekendDates.AutoSize = true;
            this.cbExcludeWeekendDates.Location = new System.Drawing.Point(13, 32);
            this.cbExcludeWeekendDates.Name = "cbExcludeWeekendDates";
            this.cbExcludeWeekendDates.Size = new System.Drawing.Size(225, 17);
            this.cbExcludeWeekendDates.TabIndex = 10;
            this.cbExcludeWeekendDates.Text = "Exclude when date occurs on a weekend.";
            this.cbExcludeWeekendDates.UseVisualStyleBackColor = true;
            this.cbExcludeWeekendDates.CheckedChanged += new System.EventHandler(this.cbExcludeWeekendDates_CheckedChanged);
            // 
            // label3
            // 
            this.label3.Image = global::Sollemex.UILib.Properties.Resources.Date;
            this.label3.Location = new System.Drawing.Point(12, 8);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(18, 16);
            this.label3.TabIndex = 6;
            // 
            // panelRepeatFrequency
            // 
            this.panelRepeatFrequency.Controls.Add(this.textBoxIntRangeControlRepeatFrequency);
            this.panelRepeatFrequency.Controls.Add(this.cbUseRepeatFrequency);
            this.panelRepeatFrequency.Controls.Add(this.lbRepeatUnits);
            this.panelRepeatFrequency.Location = new System.Drawing.Point(245, 7);
            this.panelRepeatFrequency.Name = "panelRepeatFrequency";
            this.panelRepeatFrequency.Size = new System.Drawing.Size(158, 33);
            this.panelRepeatFrequency.TabIndex = 8;
            // 
            // textBoxIntRangeControlRepeatFrequency
            // 
            this.textBoxIntRangeControlRepeatFrequency.AccessibleName = "Repeat every interval";
            this.textBoxIntRangeControlRepeatFrequency.IntegerRange = ((Sollemex.Utils.Range)(resources.GetObject("textBoxIntRangeControlRepeatFrequency.IntegerRange")));
            this.textBoxIntRangeControlRepeatFrequency.Location = new System.Drawing.Point(58, 0);
            this.textBoxIntRangeControlRepeatFrequency.Name = "textBoxIntRangeControlRepeatFrequency";
            this.textBoxIntRangeControlRepeatFrequency.Size = new System.Drawing.Size(47, 23);
            this.textBoxIntRangeControlRepeatFrequency.TabIndex = 11;
            this.textBoxIntRangeControlRepeatFrequency.TextBoxName = "Input";
            this.textBoxIntRangeControlRepeatFrequency.TextBoxValue = 0;
            this.textBoxIntRangeControlRepeatFrequency.TextBoxValueInt64 = ((long)(0));
            this.textBoxIntRangeControlRepeatFrequency.TextValueChanged += new TextBoxIntRangeControl.ValueChangedEventHandler(this.textBoxIntRangeControlRepeatFrequency_TextValueChanged);
            // 
            // cbUseRepeatFrequency
            // 
            this.cbUseRepeatFrequency.AccessibleName = "Repeat every";
            this.cbUseRepeatFrequency.AutoSize = true;
            this.cbUseRepeatFrequency.Location = new System.Drawing.Point(3, 2);
            this.cbUseRepeatFrequency.Name = "cbUseRepeatFrequency";
            this.cbUseRepeatFrequency.Size = new System.Drawing.Size(54, 17);
            this.cbUseRepeatFrequency.TabIndex = 10;
            this.cbUseRepeatFrequency.Text = "Every";
            this.cbUseRepeatFrequency.UseVisualStyleBackColor = true;
            this.cbUseRepeatFrequency.CheckedChanged += new System.EventHandler(this.cbUseRepeatIncrements_CheckedChanged);
            // 
            // lbRepeatUnits
            // 
            this.lbRepeatUnits.AccessibleName = "Repeat every units";
            this.lbRepeatUnits.AutoSize = true;
            this.lbRepeatUnits.Location = new System.Drawing.Point(111, 3);
            this.lbRepeatUnits.Name = "lbRepeatUnits";
            this.lbRepeatUnits.Size = new System.Drawing.Size(34, 13);
            this.lbRepeatUnits.TabIndex = 7;
            this.lbRepeatUnits.Text = "Days ";
            // 
            // comboBoxRepeatType
            // 
            this.comboBoxRepeatType.AccessibleName = "Select a Repeat Type";
            this.comboBoxRepeatType.FormattingEnabled = true;
            this.comboBoxRepeatType.Location = new System.Drawing.Point(37, 5);
            this.comboBoxRepeatType.Name = "comboBoxRepeatType";
            this.comboBoxRepeatType.Size = new System.Drawing.Size(121, 21);
            this.comboBoxRepeatType.TabIndex = 0;
            this.comboBoxRepeatType.SelectedIndexChanged += new System.EventHandler(this.comboBoxRepeatType_SelectedIndexChanged);
            // 
            // panelEditTimeSet
            // 
            this.panelEditTimeSet.Controls.Add(this.cbUseTimePeriod);
            this.panelEditTimeSet.Controls.Add(this.panelSetTimeRange);
            this.panelEditTimeSet.Controls.Add(this.comboBoxTimePeriods);
            this.panelEditTimeSet.Controls.Add(this.lbTimeRange);
            this.panelEditTimeSet.Controls.Add(this.lbClock);
            this.panelEditTimeSet.Location = new System.Drawing.Point(3, 69);
            this.panelEditTimeSet.Name = "panelEditTimeSet";
            this.panelEditTimeSet.Size = new System.Drawing.Size(410, 86);
            this.panelEditTimeSet.TabIndex = 0;
            // 
            // cbUseTimePeriod
            // 
            this.cbUseTimePeriod.AutoSize = true;
            this.cbUseTimePeriod.Location = new System.Drawing.Point(15, 56);
            this.cbUseTimePeriod.Name = "cbUseTimePeriod";
            this.cbUseTimePeriod.Size = new System.Drawing.Size(111, 17);
            this.cbUseTimePeriod.TabIndex = 6;
            this.cbUseTimePeriod.Text = "Use a Time Period";
            this.cbUseTimePeriod.UseVisualStyleBackColor = true;
            this.cbUseTimePeriod.CheckedChanged += new System.EventHandler(this.cbUseTimePeriod_CheckedChanged);
            // 
            // panelSetTimeRange
            // 
            this.panelSetTimeRange.Controls.Add(this.btSetToToD);
            this.panelSetTimeRange.Controls.Add(this.btSetToTimeRange);
            this.panelSetTimeRange.Location = new System.Drawing.Point(12, 23);
            this.panelSetTimeRange.Name = "panelSetTimeRange";
            this.panelSetTimeRange.Size = new System.Drawing.Size(391, 27);
            this.panelSetTimeRange.TabIndex = 5;
            // 
            // btSetToToD
            // 
            this.btSetToToD.AccessibleName = "Set Custom Time Range";
            this.btSetToToD.Location = new System.Drawing.Point(3, 3);
            this.btSetToToD.Name = "btSetToToD";
            this.btSetToToD.Size = new System.Drawing.Size(130, 23);
            this.btSetToToD.TabIndex = 5;
            this.btSetToToD.Text = "Set to Time of Day";
            this.btSetToToD.UseVisualStyleBackColor = true;
            this.btSetToToD.Click += new System.EventHandler(this.btSetToToD_Click);
            // 
            // btSetToTimeRange
            // 
            this.btSetToTimeRange.AccessibleName = "Set Custom Time Range";
            this.btSetToTimeRange.Location = new System.Drawing.Point(139, 3);
            this.btSetToTimeRange.Name = "btSetToTimeRange";
            this.btSetToTimeRange.Size = new System.Drawing.Size(130, 23);
            this.btSetToTimeRange.TabIndex = 4;
            this.btSetToTimeRange.Text = "Set to Time Range";
            this.btSetToTimeRange.UseVisualStyleBackColor = true;
            this.btSetToTimeRange.Click += new System.EventHandler(this.btSetToTimeRange_Click);
            // 
            // comboBoxTimePeriods
            // 
            this.comboBoxTimePeriods.AccessibleName = "Select  a Time Period";
            this.comboBoxTimePeriods.FormattingEnabled = true;
            this.comboBoxTimePeriods.Location = new System.Drawing.Point(151, 54);
            this.comboBoxTimePeriods.Name = "comboBoxTimePeriods";
            this.comboBoxTimePeriods.Size = new System.Drawing.Size(251, 21);
            this.comboBoxTimePeriods.TabIndex = 0;
            this.comboBoxTimePeriods.SelectedIndexChanged += new System.EventHandler(this.comboBoxTimePeriods_SelectedIndexChanged);
            // 
            // lbTimeRange
            // 
            this.lbTimeRange.AccessibleName = "Time Range";
            this.lbTimeRange.AutoSize = true;
            this.lbTimeRange.Location = new System.Drawing.Point(34, 8);
            this.lbTimeRange.Name = "lbTimeRange";
            this.lbTimeRange.Size = new System.Drawing.Size(17, 13);
            this.lbTimeRange.TabIndex = 3;
            this.lbTimeRange.Text = "Tr";
            // 
            // lbClock
            // 
            this.lbClock.Image = global::Sollemex.UILib.Properties.Resources.Clock;
            this.lbClock.Location = new System.Drawing.Point(12, 8);
            this.lbClock.Name = "lbClock";
            this.lbClock.Size = new System.Drawing.Size(16, 16);
            this.lbClock.TabIndex = 2;
            // 
            // expanderCtlTimeSet
            // 
            this.expanderCtlTimeSet.AccessibleDescription = "Click to Expand and Collaspe related section.";
            this.expanderCtlTimeSet.AccessibleName = "Start and End Times Section Expander";
            this.expanderCtlTimeSet.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.expanderCtlTimeSet.AssociatedMenuIem = null;
            this.expanderCtlTimeSet.AutoSize = true;
            this.expanderCtlTimeSet.BackColor = System.Drawing.SystemColors.ControlLight;
            this.expanderCtlTimeSet.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.expanderCtlTimeSet.IsExpanded = false;
            this.expanderCtlTimeSet.Location = new System.Drawing.Point(0, 40);
            this.expanderCtlTimeSet.Margin = new System.Windows.Forms.Padding(0);
            this.expanderCtlTimeSet.MinimumSize = new System.Drawing.Size(80, 26);
            this.expanderCtlTimeSet.Name = "expanderCtlTimeSet";
            this.expanderCtlTimeSet.Size = new System.Drawing.Size(486, 26);
            this.expanderCtlTimeSet.TabIndex = 10;
            this.expanderCtlTimeSet.TargetControl = null;
            this.expanderCtlTimeSet.TheClickedCallbackHandler = null;
            this.expanderCtlTimeSet.Title = "Start and End Times";
            // 
            // expanderCtlRepeatType
            // 
            this.expanderCtlRepeatType.AccessibleDescription = "Click to Expand and Collaspe related section.";
            this.expanderCtlRepeatType.AccessibleName = "Date Repeat Settings Section Expander";
            this.expanderCtlRepeatType.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.expanderCtlRepeatType.AssociatedMenuIem = null;
            this.expanderCtlRepeatType.AutoSize = true;
            this.expanderCtlRepeatType.BackColor = System.Drawing.SystemColors.ControlLight;
            this.expanderCtlRepeatType.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.expanderCtlRepeatType.IsExpanded = false;
            this.expanderCtlRepeatType.Location = new System.Drawing.Point(0, 158);
            this.expanderCtlRepeatType.Margin = new System.Windows.Forms.Padding(0);
            this.expanderCtlRepeatType.MinimumSize = new System.Drawing.Size(80, 26);
            this.expanderCtlRepeatType.Name = "expanderCtlRepeatType";
            this.expanderCtlRepeatType.Size = new System.Drawing.Size(486, 26);
            this.expanderCtlRepeatType.TabIndex = 11;
            this.expanderCtlRepeatType.TargetControl = null;
            this.expanderCtlRepeatType.TheClickedCallbackHandler = null;
            this.expanderCtlRepeatType.Title = "Date Repeat Settings";
            // 
            // expanderCtlWeeklyOptions
            // 
            this.expanderCtlWeeklyOptions.AccessibleDescription = "Click to Expand and Collaspe related section.";
            this.expanderCtlWeeklyOptions.AccessibleName = "Weekly Settings Section Expander";
            this.expanderCtlWeeklyOptions.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.expanderCtlWeeklyOptions.AssociatedMenuIem = null;
            this.expanderCtlWeeklyOptions.AutoSize = true;
            this.expanderCtlWeeklyOptions.BackColor = System.Drawing.SystemColors.ControlLight;
            this.expanderCtlWeeklyOptions.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.expanderCtlWeeklyOptions.IsExpanded = false;
            this.expanderCtlWeeklyOptions.Location = new System.Drawing.Point(0, 245);
            this.expanderCtlWeeklyOptions.Margin = new System.Windows.Forms.Padding(0);
            this.expanderCtlWeeklyOptions.MinimumSize = new System.Drawing.Size(80, 26);
            this.expanderCtlWeeklyOptions.Name = "expanderCtlWeeklyOptions";
            this.expanderCtlWeeklyOptions.Size = new System.Drawing.Size(486, 26);
            this.expanderCtlWeeklyOptions.TabIndex = 12;
            this.expanderCtlWeeklyOptions.TargetControl = null;
            this.expanderCtlWeeklyOptions.TheClickedCallbackHandler = null;
            this.expanderCtlWeeklyOptions.Title = "Weekly Settings";
            // 
            // expanderCtlMonthlybyDateOptions
            // 
            this.expanderCtlMonthlybyDateOptions.AccessibleDescription = "Click to Expand and Collaspe related section.";
            this.expanderCtlMonthlybyDateOptions.AccessibleName = "Monthly by Date Settings Section Expander";
            this.expanderCtlMonthlybyDateOptions.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.expanderCtlMonthlybyDateOptions.AssociatedMenuIem = null;
            this.expanderCtlMonthlybyDateOptions.AutoSize = true;
            this.expanderCtlMonthlybyDateOptions.BackColor = System.Drawing.SystemColors.ControlLight;
            this.expanderCtlMonthlybyDateOptions.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.expanderCtlMonthlybyDateOptions.IsExpanded = false;
            this.expanderCtlMonthlybyDateOptions.Location = new System.Drawing.Point(0, 498);
            this.expanderCtlMonthlybyDateOptions.Margin = new System.Windows.Forms.Padding(0);
            this.expanderCtlMonthlybyDateOptions.MinimumSize = new System.Drawing.Size(80, 26);
            this.expanderCtlMonthlybyDateOptions.Name = "expanderCtlMonthlybyDateOptions";
            this.expanderCtlMonthlybyDateOptions.Size = new System.Drawing.Size(486, 26);
            this.expanderCtlMonthlybyDateOptions.TabIndex = 13;
            this.expanderCtlMonthlybyDateOptions.TargetControl = null;
            this.expanderCtlMonthlybyDateOptions.TheClickedCallbackHandler = null;
            this.expanderCtlMonthlybyDateOptions.Title = "Monthly by Date Settings";
            // 
            // expanderCtlDateRange
            // 
            this.expanderCtlDateRange.AccessibleDescription = "Click to Expand and Collaspe related section.";
            this.expanderCtlDateRange.AccessibleName = "Date Range Settings Section Expander";
            this.expanderCtlDateRange.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.expanderCtlDateRange.AssociatedMenuIem = null;
            this.expanderCtlDateRange.AutoSize = true;
            this.expanderCtlDateRange.BackColor = System.Drawing.SystemColors.ControlLight;
            this.expanderCtlDateRange.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.expanderCtlDateRange.IsExpanded = false;
            this.expanderCtlDateRange.Location = new System.Drawing.Point(0, 711);
            this.expanderCtlDateRange.Margin = new System.Windows.Forms.Padding(0);
            this.expanderCtlDateRange.MinimumSize = new System.Drawing.Size(80, 26);
            this.expanderCtlDateRange.Name = "expanderCtlDateRange";
            this.expanderCtlDateRange.Size = new System.Drawing.Size(486, 26);
            this.expanderCtlDateRange.TabIndex = 14;
            this.expanderCtlDateRange.TargetControl = null;
            this.expanderCtlDateRange.TheClickedCallbackHandler = null;
            this.expanderCtlDateRange.Title = "Date Range Settings";
            // 
            // expanderCtlFavorites
            // 
            this.expanderCtlFavorites.AccessibleDescription = "Click to Expand and Collaspe related section.";
            this.expanderCtlFavorites.AccessibleName = "Favorite Schedule  Section Expander";
            this.expanderCtlFavorites.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.expanderCtlFavorites.AssociatedMenuIem = null;
            this.expanderCtlFavorites.AutoSize = true;
            this.expanderCtlFavorites.BackColor = System.Drawing.SystemColors.ControlLight;
            this.expanderCtlFavorites.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.expanderCtlFavorites.IsExpanded = false;
            this.expanderCtlFavorites.Location = new System.Drawing.Point(0, 1003);
            this.expanderCtlFavorites.Margin = new System.Windows.Forms.Padding(0);
            this.expanderCtlFavorites.MinimumSize = new System.Drawing.Size(80, 26);
            this.expanderCtlFavorites.Name = "expanderCtlFavorites";
            this.expanderCtlFavorites.Size = new System.Drawing.Size(486, 26);
            this.expanderCtlFavorites.TabIndex = 15;
            this.expanderCtlFavorites.TargetControl = null;
            this.expanderCtlFavorites.TheClickedCallbackHandler = null;
            this.expanderCtlFavorites.Title = "Favorite Schedule ";
            // 
            // panelExpandAll
            // 
            this.panelExpandAll.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.panelExpandAll.Controls.Add(this.btScheduleTest);
            this.panelExpandAll.Controls.Add(this.btCollapseAll);
            this.panelExpandAll.Controls.Add(this.btExpandAll);
            this.panelExpandAll.Controls.Add(this.label6);
            this.panelExpandAll.Location = new System.Drawing.Point(3, 3);
            this.panelExpandAll.Name = "panelExpandAll";
            this.panelExpandAll.Size = new System.Drawing.Size(480, 34);
            this.panelExpandAll.TabIndex = 16;
            // 
            // btScheduleTest
            // 
            this.btScheduleTest.Image = global::Sollemex.UILib.Properties.Resources.ValidCheck;
            this.btScheduleTest.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btScheduleTest.Location = new System.Drawing.Point(303, 2);
            this.btScheduleTest.Name = "btScheduleTest";
            this.btScheduleTest.Size = new System.Drawing.Size(99, 24);
            this.btScheduleTest.TabIndex = 3;
            this.btScheduleTest.Text = "Test Schedule";
            this.btScheduleTest.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btScheduleTest.UseVisualStyleBackColor = true;
            this.btScheduleTest.Click += new System.EventHandler(this.btScheduleTest_Click);
            // 
            // btCollapseAll
            // 
            this.btCollapseAll.Image = global::Sollemex.UILib.Properties.Resources.ExpanderClose;
            this.btCollapseAll.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btCollapseAll.Location = new System.Drawing.Point(151, 2);
            this.btCollapseAll.Name = "btCollapseAll";
            this.btCollapseAll.Size = new System.Drawing.Size(90, 24);
            this.btCollapseAll.TabIndex = 2;
            this.btCollapseAll.Text = "Collapse All";
            this.btCollapseAll.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btCollapseAll.UseVisualStyleBackColor = true;
            this.btCollapseAll.Click += new System.EventHandler(this.btCollapseAll_Click);
            // 
            // btExpandAll
            // 
            this.btExpandAll.Image = global::Sollemex.UILib.Properties.Resources.ExpanderOpenBlu;
            this.btExpandAll.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btExpandAll.Location = new System.Drawing.Point(55, 2);
            this.btExpandAll.Name = "btExpandAll";
            this.btExpandAll.Size = new System.Drawing.Size(90, 24);
            this.btExpandAll.TabIndex = 1;
            this.btExpandAll.Text = "Expand All";
            this.btExpandAll.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btExpandAll.UseVisualStyleBackColor = true;
            this.btExpandAll.Click += new System.EventHandler(this.btExpandAll_Click);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(3, 8);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(47, 13);
            this.label6.TabIndex = 0;
            this.label6.Text = "Sections";
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.statusMsg});
            this.statusStrip1.Location = new System.Drawing.Point(0, 1077);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(486, 22);
            this.statusStrip1.TabIndex = 7;
            // 
            // statusMsg
            // 
            this.statusMsg.Name = "statusMsg";
            this.statusMsg.Size = new System.Drawing.Size(19, 17);
            this.statusMsg.Text = "    ";
            // 
            // ScheduleEditor
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(523, 753);
            this.Controls.Add(this.tableLayoutPanelEditCtls);
            this.Description = "Set Values. Then Press OK. ";
            this.DescriptionVisible = true;
            this.Name = "ScheduleEditor";
            this.Text = "Schedule Editor";
            this.Title = "Schedule Editor";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ScheduleEditor_FormClosing);
            this.Shown += new System.EventHandler(this.ScheduleEditor_Shown);
            this.Controls.SetChildIndex(this.tableLayoutPanelEditCtls, 0);
            this.tableLayoutPanelEditCtls.ResumeLayout(false);
            this.tableLayoutPanelEditCtls.PerformLayout();
            this.panelEditFavorites.ResumeLayout(false);
            this.panelEditDateRange.ResumeLayout(false);
            this.panelEditDateRange.PerformLayout();
            this.panelEditMonthlybyDateOptions.ResumeLayout(false);
            this.panelEditMonthlybyDateOptions.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.panelEditWeeklyOptions.ResumeLayout(false);
            this.panelEditWeeklyOptions.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.panelEditRepeatType.ResumeLayout(false);
            this.panelEditRepeatType.PerformLayout();
            this.panelRepeatFrequency.ResumeLayout(false);
            this.panelRepeatFrequency.PerformLayout();
            this.panelEditTimeSet.ResumeLayout(false);
            this.panelEditTimeSet.PerformLayout();
            this.panelSetTimeRange.ResumeLayout(false);
            this.panelExpandAll.ResumeLayout(false);
            this.panelExpandAll.PerformLayout();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelEditCtls;
        private System.Windows.Forms.ComboBox comboBoxRepeatType;
        private System.Windows.Forms.Label lbClock;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.CheckBox cbApplyDateRange;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.MonthCalendar monthCalendarEnd;
        private System.Windows.Forms.MonthCalendar monthCalendarStart;
        private System.Windows.Forms.Label lbRepeatUnits;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripStatusLabel statusMsg;
        private System.Windows.Forms.Button btCalendarStartToToday;
        private System.Windows.Forms.Button btCalendarEndToToday;
        private System.Windows.Forms.Button btDaysOWkClearAll;
        private System.Windows.Forms.Button btDaysOWkSelectAll;
        private System.Windows.Forms.ListBox listBoxDaysOfWeek;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Button btDatesOfMonthClearAll;
        private System.Windows.Forms.Button btDatesOfMonthSelectAll;
        private System.Windows.Forms.ListBox listBoxDatesOfMonth;
        private System.Windows.Forms.Button btCalendarSetEndToStart;
        private System.Windows.Forms.Button btCalendarSetStartToEnd;
        private System.Windows.Forms.Button btSelectWeekEnds;
        private System.Windows.Forms.Button btSelectWeekDays;
        private System.Windows.Forms.Panel panelEditTimeSet;
        private System.Windows.Forms.Label lbTimeRange;
        private System.Windows.Forms.Button btSetToTimeRange;
        private System.Windows.Forms.ComboBox comboBoxTimePeriods;
        private System.Windows.Forms.ToolTip toolTipEndSetToToday;
        private System.Windows.Forms.ToolTip toolTipStartSetToToday;
        private System.Windows.Forms.ToolTip toolTipStartFillsOther;
        private System.Windows.Forms.ToolTip toolTipEndFillsOther;
        private System.Windows.Forms.CheckBox checkBoxUseMonthlyOccurence;
        private System.Windows.Forms.ListBox listBoxMonthlyOccurrence;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel panelRepeatFrequency;
        private System.Windows.Forms.Label lbDateRange;
        private System.Windows.Forms.CheckBox cbUseRepeatFrequency;
        private TextBoxIntRangeControl textBoxIntRangeControlRepeatFrequency;
        private System.Windows.Forms.Label label4;
        private TextBoxIntRangeControl textBoxIntRangeControlDateRangeDuration;
        private System.Windows.Forms.Button btDateRangeDuration;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Button btDatesOfMonthLastDay;
        private System.Windows.Forms.Button btSetFromFavs;
        private System.Windows.Forms.Button btSaveAsFavs;
        private System.Windows.Forms.CheckBox cbExcludeWeekendDates;
        private System.Windows.Forms.Button btResetToDefaults;
        private ExpanderCtl expanderCtlTimeSet;
        private ExpanderCtl expanderCtlRepeatType;
        private ExpanderCtl expanderCtlWeeklyOptions;
        private ExpanderCtl expanderCtlMonthlybyDateOptions;
        private ExpanderCtl expanderCtlDateRange;
        private ExpanderCtl expanderCtlFavorites;
        private System.Windows.Forms.Panel panelEditRepeatType;
        private System.Windows.Forms.Panel panelEditWeeklyOptions;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Panel panelEditMonthlybyDateOptions;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Panel panelEditDateRange;
        private System.Windows.Forms.Panel panelEditFavorites;
        private System.Windows.Forms.Panel panelExpandAll;
        private System.Windows.Forms.Button btCollapseAll;
        private System.Windows.Forms.Button btExpandAll;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Button btScheduleTest;
        private System.Windows.Forms.Panel panelSetTimeRange;
        private System.Windows.Forms.CheckBox cbUseTimePeriod;
        private System.Windows.Forms.Button btSetToToD;
    }
}
