/*
 * Edits a working clone of a Schedule in a dialog. Most control handlers write their value
 * straight into schedObj, but the day-of-week, date-of-month and monthly-occurrence lists only
 * mark themselves as changed. ValidateInputs later folds those lists into the schedule's bit
 * flags. ResetEditor loads every control from schedObj and runs again whenever schedObj is
 * replaced by favorites or defaults. UIUpdate shows the sections that match the repeat type,
 * reloads the repeat frequency, resizes the form and clears the status line, so any status message
 * must be set after it. On a close other than Cancel, FormClosing validates, keeps the dialog open
 * on errors and stores section expansion states in static fields that the next editor reads in its
 * constructor.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Sollemex.Utils;
using Sollemex.UtilsBase;

namespace Sollemex.UILib
{
    public partial class ScheduleEditor : OKCancelDialog
    {
        /// <summary>
        /// Passed to DateTimeEditor.FormatOfEditor by btSetToToD_Click. It is static, so one
        /// setting applies to every editor instance.
        /// </summary>
        static int formatOfTimeOfDay = 2;

        /// <summary>
        /// Initial expansion state of each section. The constructor reads these statics and
        /// ScheduleEditor_FormClosing writes them back, so the layout chosen in one dialog carries
        /// over to the next one.
        /// </summary>
        static bool expandSectionTimeSet = true;
        static bool expandSectionRepeatType = true;
        static bool expandSectionDateRange = false;
        static bool expandSectionFavorites = false;
        static bool expandSectionMonthlybyDateOptions = false;
        static bool expandSectionWeeklyOptions = false;

        public static int FormatOfTimeOfDay
        {
            get { return formatOfTimeOfDay; }
            set { formatOfTimeOfDay = value; }
        }

        public static bool ExpandSectionTimeSet
        {
            get { return expandSectionTimeSet; }
            set { expandSectionTimeSet = value; }
        }
        public static bool ExpandSectionRepeatType
        {
            get { return expandSectionRepeatType; }
            set { expandSectionRepeatType = value; }
        }
        public static bool ExpandSectionDateRange
        {
            get { return expandSectionDateRange; }
            set { expandSectionDateRange = value; }
        }
        public static bool ExpandSectionFavorites
        {
            get { return expandSectionFavorites; }
            set { expandSectionFavorites = value; }
        }
        public static bool ExpandSectionMonthlybyDateOptions
        {
            get { return expandSectionMonthlybyDateOptions; }
            set { expandSectionMonthlybyDateOptions = value; }
        }
        public static bool ExpandSectionWeeklyOptions
        {
            get { return expandSectionWeeklyOptions; }
            set { expandSectionWeeklyOptions = value; }
        }

        /// <summary>
        /// Shown by StartEndDatesValidate whenever the start calendar's date is after the end
        /// calendar's date.
        /// </summary>
        string badDateMsg = "Dates Invalid: Start must be less than or equal to End date.";

        /// <summary>
        /// Periods offered in comboBoxTimePeriods. When this is null the combo stays empty and
        /// selectedTP is never assigned.
        /// </summary>
        List<TimePeriod> timePeriods;
        /// <summary>
        /// Working copy that the handlers edit. It is a clone of the caller's schedule or a new
        /// Schedule, and it is replaced wholesale by favorites or defaults.
        /// </summary>
        Schedule schedObj;

        /// <summary>
        /// Set by the list handlers when a selection changes. ValidateInputs rebuilds bit flags
        /// only for lists whose flag is set, and ResetEditor clears all three after loading the
        /// lists.
        /// </summary>
        bool doWeekSelectionsChanged;
        bool doMonthSelectionsChanged;
        bool doMonthlyOccurrenceSelectionsChanged;

        /// <summary>
        /// Array form of timePeriods, used both as the combo items and for index lookup, so combo
        /// index i is timePeriodsObjArr[i].
        /// </summary>
        object[] timePeriodsObjArr;

        /// <summary>
        /// Assigned only by comboBoxTimePeriods_SelectedIndexChanged and read by SetUITimeRange.
        /// </summary>
        TimePeriod selectedTP;

        /// <summary>
        /// Range that SetUIRepeatFrequency picked for the current repeat type and handed to the
        /// frequency text box.
        /// </summary>
        Range repeatFreqRange;

        /// <summary>
        /// Remembered frequency for each repeat type, so switching types restores the value last
        /// used for that type instead of carrying one number across days, weeks and months. Each
        /// value pairs with the range below it, and values the range rejects fall back to 2.
        /// </summary>
        int repeatFreqDaily = 2;
        int repeatFreqWeekly = 2;
        int repeatFreqMonthly = 2;
        Range repeatFreqDailyRange = new Range(2, 365);
        Range repeatFreqWeeklyRange = new Range(2, 52);
        Range repeatFreqMonthlyRange = new Range(2, 12);

        /// <summary>
        /// Allowed length in days for the Set Range Duration button.
        /// </summary>
        Range dateDurationRange = new Range(1, 365);

        /// <summary>
        /// Set true only after btSaveAsFavs_Click stores a favorite. The favorite itself may also
        /// come in from the caller through ScheduleFavorites.
        /// </summary>
        bool isFavoritesSaved = false;
        Schedule scheduleFavorites = null;

        /// <summary>
        /// Returns schedObj itself, with any edits made so far, whatever button closed the dialog.
        /// </summary>
        public Schedule ScheduleResult
        {
            get { return schedObj; }
        }
        /// <summary>
        /// Lets the caller see whether this dialog saved a favorite, which it can then read back
        /// through ScheduleFavorites.
        /// </summary>
        public bool IsFavoritesSaved
        {
            get { return isFavoritesSaved; }
            set { isFavoritesSaved = value; }
        }
        public Schedule ScheduleFavorites
        {
            get { return scheduleFavorites; }
            set { scheduleFavorites = value; }
        }
        bool showFavoritesGroup = true;
        public bool ShowFavoritesGroup
        {
            get { return showFavoritesGroup; }
            set
            {
                showFavoritesGroup = value;
                UIUpdate();
            }
        }

        /// <summary>
        /// Builds the controls, wires the expanders, loads the schedule and lays out the form. The
        /// expanders and their targets are set before ResetEditor because its UIUpdate call shows,
        /// hides and collapses them.
        /// </summary>
        public ScheduleEditor(Schedule aSchedule, List<TimePeriod> timePeriodsIn)
        {
            InitializeComponent();

            //Enables User Resizing and AutoScrollbars.
            EnableAutoSize();
            EnableAutoScroll();

            // Set the OKCancelDialog to host this UserControl.
            panelWorkArea.Controls.Add(tableLayoutPanelEditCtls);   // Controls are added bottom up, thus the must go first.
            // The designer placed the table at (0, 20) on the form. After moving into
            // panelWorkArea it is pinned to the panel's top-left corner.
            tableLayoutPanelEditCtls.Location = new Point(0, 0);

            // Set the callbacks for the expanders to fire when the user presses the +/- buttons.
            this.expanderCtlTimeSet.TheClickedCallbackHandler = this.expanderCtlClickCallBack;
            this.expanderCtlRepeatType.TheClickedCallbackHandler = this.expanderCtlClickCallBack;
            this.expanderCtlWeeklyOptions.TheClickedCallbackHandler = this.expanderCtlClickCallBack;
            this.expanderCtlMonthlybyDateOptions.TheClickedCallbackHandler = this.expanderCtlClickCallBack;
            this.expanderCtlDateRange.TheClickedCallbackHandler = this.expanderCtlClickCallBack;
            this.expanderCtlFavorites.TheClickedCallbackHandler = this.expanderCtlClickCallBack;

            // Set the target controls.
            this.expanderCtlTimeSet.TargetControl = panelEditTimeSet;
            // Ties each expander to the panel it shows or hides.
            this.expanderCtlRepeatType.TargetControl = panelEditRepeatType;
            this.expanderCtlWeeklyOptions.TargetControl = panelEditWeeklyOptions;
            this.expanderCtlMonthlybyDateOptions.TargetControl = panelEditMonthlybyDateOptions;
            this.expanderCtlDateRange.TargetControl = panelEditDateRange;
            this.expanderCtlFavorites.TargetControl = panelEditFavorites;

            // Applies the expansion states remembered from the last non-Cancel close.
            this.expanderCtlTimeSet.IsExpanded = expandSectionTimeSet;
            this.expanderCtlRepeatType.IsExpanded = expandSectionRepeatType;
            this.expanderCtlDateRange.IsExpanded = expandSectionDateRange;
            this.expanderCtlFavorites.IsExpanded = expandSectionFavorites;
            this.expanderCtlWeeklyOptions.IsExpanded = expandSectionWeeklyOptions;
            this.expanderCtlMonthlybyDateOptions.IsExpanded = expandSectionMonthlybyDateOptions;

            timePeriods = timePeriodsIn;

            // Start with a clone of passed object so that changes may be cancelled..
            if (aSchedule == null)
            {
                schedObj = new Schedule();
            }
            else
            {
                // Cloned so that edits go to a separate object, not the caller's schedule.
                schedObj = (Schedule)aSchedule.Clone();
            }

            ResetEditor();

            // ResetEditor sets cbUseTimePeriod from the schedule. This is called explicitly because
            // assigning Checked raises CheckedChanged only when the value actually changes.
            // Without it the enabled state of the panels could stay wrong.
            UseTimePeriod_CheckedChanged();
        }

        /// <summary>
        /// Loads every control from schedObj. It runs after schedObj is replaced as well as at
        /// construction, so it clears and refills each list and combo instead of appending.
        /// </summary>
        void ResetEditor()
        {
            int count, ndx;
            string tpWarning = "";

            if (timePeriods != null)
            {
                // A non-null timePeriods must hold at least one period, because an unknown id
                // falls back to index 0.
                timePeriodsObjArr = SSUtils.GetArrayFromGenericList<TimePeriod>(timePeriods);
                // Caps the drop-down at 20 visible rows: 5 periods show 5, while 30 periods show
                // 20 and scroll.
                count = Math.Min(20, timePeriodsObjArr.Length);
                comboBoxTimePeriods.MaxDropDownItems = count;
                comboBoxTimePeriods.Items.Clear();
                comboBoxTimePeriods.Items.AddRange(timePeriodsObjArr);
                ndx = TimePeriod.FindTimePeriodById(schedObj.TimePeriodId2, timePeriods);
                // An unknown id selects the first period. Setting SelectedIndex then raises the
                // combo's handler, which overwrites schedObj.TimePeriodId2 with that period's id
                // and clears the status, so the warning is shown at the end.
                if (ndx == -1)
                {
                    ndx = 0;
                    tpWarning = "Time Period Id=" + schedObj.TimePeriodId2 + ", Not Found. Reset to first TP.";
                }
                comboBoxTimePeriods.SelectedIndex = ndx;
            }

            cbExcludeWeekendDates.Checked = schedObj.ExcludeWeekendDates;
            cbUseTimePeriod.Checked = schedObj.UsesTimePeriod;
            cbApplyDateRange.Checked = schedObj.ApplyDateRange;
            SetUIDateRange();
            // Before the calendars are set, moves EndDate up to StartDate when the stored start is
            // later, so the calendars never open in reverse order.
            StartEndDatesAutoFix();
            // When the selection changes, setting the calendars raises their DateChanged handlers,
            // which write the dates back to schedObj and refresh the label if the order is valid.
            monthCalendarStart.SetDate(schedObj.StartDate);
            monthCalendarEnd.SetDate(schedObj.EndDate);

            comboBoxRepeatType.MaxDropDownItems = Schedule.scheduleRepeatTypes.Length;
            comboBoxRepeatType.Items.Clear();
            comboBoxRepeatType.Items.AddRange(Schedule.scheduleRepeatTypes);
            // RepeatType is used directly as the combo index, so it must lie within
            // Schedule.scheduleRepeatTypes. If the index changes, the handler runs UIUpdate while
            // the per-type frequencies still hold earlier values. The later UIUpdate call repaints
            // them once they are loaded.
            comboBoxRepeatType.SelectedIndex = schedObj.RepeatType;

            //
            //  Resets begins here.
            //
            textBoxIntRangeControlRepeatFrequency.ResizeTextBoxToFitControl();
            textBoxIntRangeControlRepeatFrequency.TextBoxName = "Repeat frequency";
            // Seeds only the remembered frequency for the schedule's own type; the other two keep
            // their current values.
            int repeatType = schedObj.RepeatType;
            switch (repeatType)
            {
                case Schedule.REPEAT_Daily:
                    repeatFreqDaily = schedObj.RepeatFrequency;
                    break;
                case Schedule.REPEAT_Weekly:
                    repeatFreqWeekly = schedObj.RepeatFrequency;
                    break;
                case Schedule.REPEAT_MonthlyByDate:
                    repeatFreqMonthly = schedObj.RepeatFrequency;
                    break;
                default:
                    break;
            }
            textBoxIntRangeControlDateRangeDuration.IntegerRange = dateDurationRange;
            textBoxIntRangeControlDateRangeDuration.ResizeTextBoxToFitControl();
            textBoxIntRangeControlDateRangeDuration.TextBoxName = "Date Range Duration";
            // The duration box restarts at 5 days on every reset.
            textBoxIntRangeControlDateRangeDuration.TextBoxValue = 5;

            cbUseRepeatFrequency.Checked = schedObj.UseRepeatFrequency;
            textBoxIntRangeControlRepeatFrequency.Enabled = schedObj.UseRepeatFrequency;

            if (UIUtils.ShowToolTips)
            {
                toolTipEndSetToToday.SetToolTip(btCalendarEndToToday, "Set End Date to Today");
                toolTipStartSetToToday.SetToolTip(btCalendarStartToToday, "Set Start Date to Today");
                toolTipEndFillsOther.SetToolTip(btCalendarSetStartToEnd, "Set Start from End Date.");
                toolTipStartFillsOther.SetToolTip(btCalendarSetEndToStart, "Set End from Start Date.");
            }

            // When UsesTimePeriod is true this needs selectedTP, which the combo handler set
            // earlier in this method.
            SetUITimeRange();

            listBoxDatesOfMonth.Items.Clear();
            listBoxDatesOfMonth.Items.AddRange(DateInfo.datesOfMonthStrings);
            DoMonthSetSelectionsFromFlags();

            listBoxDaysOfWeek.Items.Clear();
            listBoxDaysOfWeek.Items.AddRange(DateInfo.daysOfWeekStrings);
            DoWeekSetSelectionsFromFlags();

            listBoxMonthlyOccurrence.Items.Clear();
            listBoxMonthlyOccurrence.Items.AddRange(DateInfo.monthlyOccurrenceStrings);
            MonthlyOccurrenceSetSelectionsFromFlags();

            // Setting this may raise checkBoxUseWeekOfMonth_CheckedChanged. The next line sets the
            // list's enabled state anyway, for the case where the value did not change.
            checkBoxUseMonthlyOccurence.Checked = schedObj.UseMonthlyOccurence;
            listBoxMonthlyOccurrence.Enabled = checkBoxUseMonthlyOccurence.Checked;

            if (UIUtils.UseAppSkinColor)
            {
                SkinColorsSet();
            }

            // Runs after all values are loaded so the visible sections, frequency box and form
            // height match schedObj. It clears the status line, so the date check and the period
            // warning come after it.
            UIUpdate();

            // At reset the date order is checked only when the range is applied.
            if (schedObj.ApplyDateRange == true)
            {
                StartEndDatesValidate();
            }

            // Filling and selecting the lists above may have raised their handlers. Clearing the
            // flags keeps ValidateInputs from treating the loaded state as a user edit.
            doWeekSelectionsChanged = false;
            doMonthSelectionsChanged = false;
            doMonthlyOccurrenceSelectionsChanged = false;

            if (tpWarning != "")
            {
                UIUtils.MessageWithSeveritySet(statusMsg, tpWarning, Severity.Warning);
            }
        }

        /// <summary>
        /// Gives the frequency box the range, remembered value and unit label for the current
        /// repeat type. For example, Weekly with repeatFreqWeekly at 60 fails the 2..52 range, so
        /// the box shows 2 weeks.
        /// </summary>
        void SetUIRepeatFrequency()
        {
            int val = 0;
            int repeatType = schedObj.RepeatType;

            switch (repeatType)
            {
                case Schedule.REPEAT_Daily:
                    repeatFreqRange = repeatFreqDailyRange;
                    textBoxIntRangeControlRepeatFrequency.IntegerRange = repeatFreqRange;
                    val = repeatFreqDaily;
                    if (repeatFreqRange.IsInRange(val) == false) val = 2;
                    textBoxIntRangeControlRepeatFrequency.TextBoxValue = val;
                    lbRepeatUnits.Text = "days";
                    break;
                case Schedule.REPEAT_Weekly:
                    repeatFreqRange = repeatFreqWeeklyRange;
                    textBoxIntRangeControlRepeatFrequency.IntegerRange = repeatFreqRange;
                    val = repeatFreqWeekly;
                    if (repeatFreqRange.IsInRange(val) == false) val = 2;
                    textBoxIntRangeControlRepeatFrequency.TextBoxValue = val;
                    lbRepeatUnits.Text = "weeks";
                    break;
                case Schedule.REPEAT_MonthlyByDate:
                    repeatFreqRange = repeatFreqMonthlyRange;
                    textBoxIntRangeControlRepeatFrequency.IntegerRange = repeatFreqRange;
                    val = repeatFreqMonthly;
                    if (repeatFreqRange.IsInRange(val) == false) val = 2;
                    textBoxIntRangeControlRepeatFrequency.TextBoxValue = val;
                    lbRepeatUnits.Text = "months";
                    break;
                // Repeat types without a frequency leave the box and unit label unchanged.
                default:
                    break;
            }
        }

        void SetUITimeRange()
        {
            // The schedule's own time range, followed by the selected period's range when a period
            // is in use.
            string range = schedObj.GetTimeRange();

            if (schedObj.UsesTimePeriod == true)
            {
                range = range + ", " + selectedTP.GetRange();
            }

            lbTimeRange.Text = range;
        }

        /*********************************** Skin Colors ***********************************/
        void SkinColorsSet()
        {
            // Applied only when UIUtils.UseAppSkinColor is set. Only the form, the lists, the
            // combos and the buttons named here get the skin colors.
            ColorGroup skinColors = UIUtils.AppSkinColor;

            skinColors.SetControlColors(this);
            skinColors.SetControlColors(listBoxDaysOfWeek);
            skinColors.SetControlColors(listBoxMonthlyOccurrence);
            skinColors.SetControlColors(listBoxDatesOfMonth);
            skinColors.SetControlColors(comboBoxTimePeriods);
            skinColors.SetControlColors(btSetToTimeRange);
            skinColors.SetControlColors(comboBoxRepeatType);

            skinColors.SetControlColors(btDaysOWkSelectAll);
            skinColors.SetControlColors(btDaysOWkClearAll);
            skinColors.SetControlColors(btSelectWeekDays);
            skinColors.SetControlColors(btSelectWeekEnds);
            skinColors.SetControlColors(btDatesOfMonthSelectAll);
            skinColors.SetControlColors(btDatesOfMonthClearAll);
            skinColors.SetControlColors(btDatesOfMonthLastDay);
            skinColors.SetControlColors(btDateRangeDuration);
        }
        /*********************************** Skin Colors ***********************************/

        public void ReSizeUI()
        {
            // Sizes the form to the table's height plus a fixed 120 pixels; the designer's
            // 1077-pixel table gives a 1197-pixel form.
            int h = tableLayoutPanelEditCtls.Height + 120;

            this.Height = h;
        }

        void SetUIDateRange()
        {
            // Builds "Start <date>" followed by " to End <date>", by " (one day only)" when both
            // fall on the same day, or by " [No end date.]" when no range is applied.
            string dateRangeStr = "";

            dateRangeStr = "Start " + schedObj.StartDate.ToShortDateString();
            if (schedObj.ApplyDateRange == true)
            {
                string s = "";
                if (schedObj.EndDate.Date != schedObj.StartDate.Date)
                {
                    s = " to End " + schedObj.EndDate.ToShortDateString();
                }
                else
                {
                    s = " (one day only)";
                }
                dateRangeStr += s;
            }
            else
            {
                dateRangeStr = dateRangeStr + " [No end date.]";
            }

            lbDateRange.Text = dateRangeStr;
        }

        void UIUpdate()
        {
            // Shows the monthly-by-date section only for REPEAT_MonthlyByDate and the weekly
            // section only for REPEAT_Weekly, and collapses each one when it is hidden.
            if (schedObj.RepeatType == Schedule.REPEAT_MonthlyByDate)
                expanderCtlMonthlybyDateOptions.Visible = true;
            else
            {
                expanderCtlMonthlybyDateOptions.Visible = false;
                expanderCtlMonthlybyDateOptions.IsExpanded = false;
            }

            if (schedObj.RepeatType == Schedule.REPEAT_Weekly)
                expanderCtlWeeklyOptions.Visible = true;
            else
            {
                expanderCtlWeeklyOptions.Visible = false;
                expanderCtlWeeklyOptions.IsExpanded = false;
            }

            SetUIRepeatFrequency();
            ReSizeUI();

            // Clears the status line; callers that report a message must do so after calling this
            // method.
            UIUtils.MessageWithSeverityClear(statusMsg);
        }

        private void comboBoxRepeatType_SelectedIndexChanged(object sender, EventArgs e)
        {
            UIUtils.MessageWithSeverityClear(statusMsg);
            // Stores the new type; UIUpdate then swaps the visible sections and the frequency
            // units.
            schedObj.RepeatType = comboBoxRepeatType.SelectedIndex;
            UIUpdate();
        }

        private void cbApplyDateRange_CheckedChanged(object sender, EventArgs e)
        {
            UIUtils.MessageWithSeverityClear(statusMsg);
            schedObj.ApplyDateRange = cbApplyDateRange.Checked;
            UIUpdate();
            SetUIDateRange();
            // Validation runs last because UIUpdate clears the status line it writes to.
            StartEndDatesValidate();
        }

        private void ScheduleEditor_Shown(object sender, EventArgs e)
        {
            // Resizes again once the form is shown.
            ReSizeUI();
        }

        private void monthCalendarStart_DateChanged(object sender, DateRangeEventArgs e)
        {
            UIUtils.MessageWithSeverityClear(statusMsg);
            // The start date is stored even when it is out of order. The label refreshes only when
            // the order is valid; otherwise the error stays on the status line and ValidateInputs
            // rejects it at close.
            schedObj.StartDate = monthCalendarStart.SelectionStart;
            if (StartEndDatesValidate() == true)
            {
                SetUIDateRange();
            }
        }

        private void monthCalendarEnd_DateChanged(object sender, DateRangeEventArgs e)
        {
            UIUtils.MessageWithSeverityClear(statusMsg);
            // Same as the start calendar: EndDate is stored even when invalid.
            schedObj.EndDate = monthCalendarEnd.SelectionStart;
            if (StartEndDatesValidate() == true)
            {
                SetUIDateRange();
            }
        }

        void StartEndDatesAutoFix()
        {
            // Sets EndDate to a copy of StartDate, time of day included, when start is later.
            // Equal or earlier starts are left alone.
            if (schedObj.StartDate > schedObj.EndDate)
            {
                schedObj.EndDate = new DateTime(schedObj.StartDate.Ticks);
            }
        }

        // Return true if valid.
        bool StartEndDatesValidate()
        {
            // Reads the calendars rather than schedObj and compares dates only, so two times on
            // the same day count as valid.
            DateTime startDt = monthCalendarStart.SelectionStart;
            if (startDt.Date <= monthCalendarEnd.SelectionStart.Date)
            {
                UIUtils.MessageWithSeverityClear(statusMsg);
                return true;
            }

            UIUtils.MessageWithSeveritySet(statusMsg, badDateMsg, Severity.Error);
            return false;
        }

        private void btCalendarStartToToday_Click(object sender, EventArgs e)
        {
            UIUtils.MessageWithSeverityClear(statusMsg);
            // Only moves the calendar; schedObj.StartDate follows through
            // monthCalendarStart_DateChanged when the selection changes.
            monthCalendarStart.SetDate(new DateTime(DateTime.Now.Ticks));
            SetUIDateRange();
        }

        private void btCalendarEndToToday_Click(object sender, EventArgs e)
        {
            UIUtils.MessageWithSeverityClear(statusMsg);
            monthCalendarEnd.SetDate(new DateTime(DateTime.Now.Ticks));
            SetUIDateRange();
        }

        private void btDaysOWkSelectAll_Click(object sender, EventArgs e)
        {
            UIUtils.MessageWithSeverityClear(statusMsg);
            // Sets all 32 bits. Only bits below the list length become selections, and the rest
            // stay in the flags until they are rebuilt from the list.
            schedObj.flagsDayOfWeek = 0xffffffff;
            DoWeekSetSelectionsFromFlags();
        }

        private void btDaysOWkClearAll_Click(object sender, EventArgs e)
        {
            UIUtils.MessageWithSeverityClear(statusMsg);
            schedObj.flagsDayOfWeek = 0;
            DoWeekSetSelectionsFromFlags();
        }

        private void listBoxDaysOfWeek_SelectedIndexChanged(object sender, EventArgs e)
        {
            UIUtils.MessageWithSeverityClear(statusMsg);
            // Defers the flag update to ValidateInputs.
            doWeekSelectionsChanged = true;
        }

        /// <summary>
        /// Selects list item i exactly when bit i of flagsMonthlyOccurrence is set. Bits at or
        /// above the item count are ignored.
        /// </summary>
        public void MonthlyOccurrenceSetSelectionsFromFlags()
        {
            int i;

            for (i = 0; i < DateInfo.monthlyOccurrenceStrings.Length; i++)
            {
                if (SSUtils.IsBitSet(schedObj.flagsMonthlyOccurrence, i))
                {
                    listBoxMonthlyOccurrence.SetSelected(i, true);
                }
                else
                {
                    listBoxMonthlyOccurrence.SetSelected(i, false);
                }
            }
        }

        // Set the flags based on list selections.
        public void MonthlyOccurrenceSetFlagsFromSelections()
        {
            // Starts from zero, so deselected items clear their bits and bits beyond the list are
            // dropped. With n items, Select All's 0xffffffff rebuilds to the n low bits, for
            // example 0x7F for seven items.
            uint flags = 0;

            foreach (int i in listBoxMonthlyOccurrence.SelectedIndices)
            {
                flags = SSUtils.BitFlagSet(flags, i, true);
            }

            schedObj.flagsMonthlyOccurrence = flags;
        }

        /// <summary>
        /// Same bit-to-item mapping as the monthly occurrence list, applied to flagsDayOfWeek.
        /// </summary>
        public void DoWeekSetSelectionsFromFlags()
        {
            int i;

            for (i = 0; i < DateInfo.daysOfWeekStrings.Length; i++)
            {
                if (SSUtils.IsBitSet(schedObj.flagsDayOfWeek, i))
                {
                    listBoxDaysOfWeek.SetSelected(i, true);
                }
                else
                {
                    listBoxDaysOfWeek.SetSelected(i, false);
                }
            }
        }

        // Set the flags based on list selections.
        public void DoWeekSetFlagsFromSelections()
        {
            // Rebuilt from zero, as for monthly occurrences.
            uint flags = 0;

            foreach (int i in listBoxDaysOfWeek.SelectedIndices)
            {
                flags = SSUtils.BitFlagSet(flags, i, true);
            }

            schedObj.flagsDayOfWeek = flags;
        }

        /// <summary>
        /// Same bit-to-item mapping, applied to flagsDatesOfMonth.
        /// </summary>
        public void DoMonthSetSelectionsFromFlags()
        {
            int i;

            for (i = 0; i < DateInfo.datesOfMonthStrings.Length; i++)
            {
                if (SSUtils.IsBitSet(schedObj.flagsDatesOfMonth, i))
                {
                    listBoxDatesOfMonth.SetSelected(i, true);
                }
                else
                {
                    listBoxDatesOfMonth.SetSelected(i, false);
                }
            }
        }

        // Set the flags based on list selections.
        public void DoMonthSetFlagsFromSelections()
        {
            // Rebuilt from zero, so bits beyond the list are dropped here too.
            uint flags = 0;

            foreach (int i in listBoxDatesOfMonth.SelectedIndices)
            {
                flags = SSUtils.BitFlagSet(flags, i, true);
            }

            schedObj.flagsDatesOfMonth = flags;
        }

        private void ScheduleEditor_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The sender is this form, cast to read the DialogResult that is closing it.
            Form thisForm = (Form)sender;
            // A Cancel close skips validation and also skips saving the expansion states.
            if (thisForm.DialogResult == DialogResult.Cancel)
            {
                return;
            }

            // Any other close validates first. When errors are found, setting e.Cancel keeps the
            // dialog open, but the expansion states below are still recorded.
            bool hasErrors = ValidateInputs();

            if (hasErrors == true)
            {
                // Yup it's a kluge but works.
                e.Cancel = true;
            }

            //Save the UI state of the dialog.
            expandSectionTimeSet = this.expanderCtlTimeSet.IsExpanded;
            expandSectionRepeatType = this.expanderCtlRepeatType.IsExpanded;
            expandSectionDateRange = this.expanderCtlDateRange.IsExpanded;
            expandSectionFavorites = this.expanderCtlFavorites.IsExpanded;
            expandSectionMonthlybyDateOptions = this.expanderCtlMonthlybyDateOptions.IsExpanded;
            expandSectionWeeklyOptions = this.expanderCtlWeeklyOptions.IsExpanded;
        }

        /// <summary>
        /// Returns true when errors were found. It first folds changed list selections into the
        /// flags and copies a valid frequency into schedObj, so the save and test buttons also call
        /// it to bring schedObj up to date.
        /// </summary>
        private bool ValidateInputs()
        {
            bool hasErrors = false;

            string errorMsgs = SSUtils.crlf + "You must fix the following errors or unexpected results will likely occur.";

            // Set the flags based on list selections.
            if (doWeekSelectionsChanged)
            {
                DoWeekSetFlagsFromSelections();
            }

            // Set the flags based on list selections.
            if (doMonthlyOccurrenceSelectionsChanged)
            {
                MonthlyOccurrenceSetFlagsFromSelections();
            }

            if (doMonthSelectionsChanged)
            {
                DoMonthSetFlagsFromSelections();
            }

            // An invalid entry leaves RepeatFrequency at its previous value.
            if (textBoxIntRangeControlRepeatFrequency.IsValid == true)
            {
                schedObj.RepeatFrequency = textBoxIntRangeControlRepeatFrequency.TextBoxValue;
            }

            int repeatType = schedObj.RepeatType;

            switch (repeatType)
            {
                case Schedule.REPEAT_Daily:
                    // Daily has no selections to check, so it only remembers the frequency.
                    repeatFreqDaily = schedObj.RepeatFrequency;
                    break;
                case Schedule.REPEAT_Weekly:
                    if (schedObj.flagsDayOfWeek == 0)
                    {
                        hasErrors = true;
                        errorMsgs += SSUtils.crlf + SSUtils.crlf + "- Repeat Weekly is set but no Day of the Week selections are made.";
                    }

                    // The occurrence flags are checked only when the monthly-occurrence limit is
                    // on.
                    if (schedObj.UseMonthlyOccurence == true && schedObj.flagsMonthlyOccurrence == 0)
                    {
                        hasErrors = true;
                        errorMsgs += SSUtils.crlf + SSUtils.crlf + "- Limit to Monthly Occurrence is set but no Occurrence selections are made.";
                    }

                    break;
                case Schedule.REPEAT_MonthlyByDate:
                    if (schedObj.flagsDatesOfMonth == 0)
                    {
                        hasErrors = true;
                        errorMsgs += SSUtils.crlf + SSUtils.crlf + "- Repeat Monthly by Date is set but no Date of the Month selections are made.";
                    }
                    break;
                default:
                    break;
            }

            // The || short-circuits: when an earlier check has already failed,
            // StartEndDatesValidate is not called, so it does not update the status line.
            hasErrors = hasErrors || !StartEndDatesValidate();

            if (hasErrors == true)
            {
                MessageBox.Show(errorMsgs, "Validation Errors Detected", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            return hasErrors;
        }

        private void btDatesOfMonthSelectAll_Click(object sender, EventArgs e)
        {
            UIUtils.MessageWithSeverityClear(statusMsg);
            // Sets all 32 bits, as for days of week; only bits that have list items show as
            // selections.
            schedObj.flagsDatesOfMonth = 0xffffffff;
            DoMonthSetSelectionsFromFlags();
        }

        private void btDatesOfMonthClearAll_Click(object sender, EventArgs e)
        {
            UIUtils.MessageWithSeverityClear(statusMsg);
            schedObj.flagsDatesOfMonth = 0;
            DoMonthSetSelectionsFromFlags();
        }

        private void listBoxDatesOfMonth_SelectedIndexChanged(object sender, EventArgs e)
        {
            UIUtils.MessageWithSeverityClear(statusMsg);
            doMonthSelectionsChanged = true;
        }

        private void btCalendarSetStartToEnd_Click(object sender, EventArgs e)
        {
            UIUtils.MessageWithSeverityClear(statusMsg);
            // Copies schedObj.EndDate into the start calendar. Its DateChanged handler then stores
            // the date and checks the order.
            monthCalendarStart.SetDate(new DateTime(schedObj.EndDate.Ticks));
            SetUIDateRange();
        }

        private void btCalendarSetEndToStart_Click(object sender, EventArgs e)
        {
            UIUtils.MessageWithSeverityClear(statusMsg);
            // Copies schedObj.StartDate into the end calendar, which stores it through
            // monthCalendarEnd_DateChanged.
            monthCalendarEnd.SetDate(new DateTime(schedObj.StartDate.Ticks));
            SetUIDateRange();
        }

        private void btSelectWeekDays_Click(object sender, EventArgs e)
        {
            UIUtils.MessageWithSeverityClear(statusMsg);
            uint flags = 0;

            // Sets bits 1 through 5, the five indices between the bits 0 and 6 used by the Week
            // Ends button.
            for (int i = 1; i < 6; i++)
            {
                flags = SSUtils.BitFlagSet(flags, i, true);
            }

            schedObj.flagsDayOfWeek = flags;
            DoWeekSetSelectionsFromFlags();
        }

        private void btSelectWeekEnds_Click(object sender, EventArgs e)
        {
            UIUtils.MessageWithSeverityClear(statusMsg);
            uint flags = 0;

            // Only bits 0 and 6 are set, replacing any earlier day selection.
            flags = SSUtils.BitFlagSet(flags, 0, true);
            flags = SSUtils.BitFlagSet(flags, 6, true);

            schedObj.flagsDayOfWeek = flags;
            DoWeekSetSelectionsFromFlags();
        }

        private void btSetToTimeRange_Click(object sender, EventArgs e)
        {
            UIUtils.MessageWithSeverityClear(statusMsg);
            // Wraps the schedule's start and end times in a TimePeriod so TimePeriodEditor can
            // edit them. The name field is locked because only the times are used.
            TimePeriod curTP = new TimePeriod(schedObj.StartTime, schedObj.EndTime);
            TimePeriodEditor tpEditor = new TimePeriodEditor(curTP);
            tpEditor.EnableNameEdit = false;
            tpEditor.ReSizeUI();

            DialogResult result = tpEditor.ShowDialog();

            if (result == DialogResult.OK)
            {
                // A valid result replaces both times and an invalid one is dropped with an error.
                // Cancel changes nothing.
                if (tpEditor.ResultTimePeriod.IsValid() == true)
                {
                    curTP = tpEditor.ResultTimePeriod;
                    schedObj.StartTime = curTP.StartTime;
                    schedObj.EndTime = curTP.EndTime;
                    SetUITimeRange();
                }
                else
                {
                    UIUtils.MessageWithSeveritySet(statusMsg, "Invalid Time Period was ignored.", Severity.Error);
                }
            }
        }

        private void comboBoxTimePeriods_SelectedIndexChanged(object sender, EventArgs e)
        {
            UIUtils.MessageWithSeverityClear(statusMsg);
            // The combo was filled from timePeriodsObjArr, so the same index picks the same
            // period. The schedule stores the period's Id2.
            selectedTP = (TimePeriod)timePeriodsObjArr[comboBoxTimePeriods.SelectedIndex];
            schedObj.TimePeriodId2 = selectedTP.Id2;
            SetUITimeRange();
        }

        private void checkBoxUseWeekOfMonth_CheckedChanged(object sender, EventArgs e)
        {
            UIUtils.MessageWithSeverityClear(statusMsg);
            schedObj.UseMonthlyOccurence = checkBoxUseMonthlyOccurence.Checked;
            // The occurrence list can be edited only while its limit is ticked; its selections are
            // kept while it is off.
            listBoxMonthlyOccurrence.Enabled = checkBoxUseMonthlyOccurence.Checked;
        }

        private void listBoxWeekOfMonth_SelectedIndexChanged(object sender, EventArgs e)
        {
            UIUtils.MessageWithSeverityClear(statusMsg);
            doMonthlyOccurrenceSelectionsChanged = true;
        }

        private void cbUseRepeatIncrements_CheckedChanged(object sender, EventArgs e)
        {
            UIUtils.MessageWithSeverityClear(statusMsg);
            schedObj.UseRepeatFrequency = cbUseRepeatFrequency.Checked;
            // The frequency box can be edited only while Every is ticked.
            textBoxIntRangeControlRepeatFrequency.Enabled = schedObj.UseRepeatFrequency;
        }

        private void btDateRangeDuration_Click(object sender, EventArgs e)
        {
            UIUtils.MessageWithSeverityClear(statusMsg);
            // Sets the end calendar so the range spans the given number of days, counting the
            // start day. Duration 1 ends on the start day and duration 5 ends four days later. An
            // invalid entry does nothing, and schedObj.EndDate follows through the calendar's
            // handler.
            if (textBoxIntRangeControlDateRangeDuration.IsValid == true)
            {
                int duration = textBoxIntRangeControlDateRangeDuration.TextBoxValue;
                DateTime endDate = new DateTime(schedObj.StartDate.Date.Ticks);

                endDate = endDate.AddDays(duration - 1);
                monthCalendarEnd.SetDate(endDate);
            }

        }

        private void textBoxIntRangeControlRepeatFrequency_TextValueChanged(object sender, TextChangedEventArgs e)
        {
            UIUtils.MessageWithSeverityClear(statusMsg);
            // Remembers a valid value for the current repeat type only; schedObj.RepeatFrequency
            // is written later by ValidateInputs.
            if (textBoxIntRangeControlRepeatFrequency.IsValid == true)
            {
                int repeatType = schedObj.RepeatType;
                switch (repeatType)
                {
                    case Schedule.REPEAT_Daily:
                        repeatFreqDaily = textBoxIntRangeControlRepeatFrequency.TextBoxValue;
                        break;
                    case Schedule.REPEAT_Weekly:
                        repeatFreqWeekly = textBoxIntRangeControlRepeatFrequency.TextBoxValue;
                        break;
                    case Schedule.REPEAT_MonthlyByDate:
                        repeatFreqMonthly = textBoxIntRangeControlRepeatFrequency.TextBoxValue;
                        break;
                    default:
                        break;
                }
            }
        }

        private void btDatesOfMonthLastDay_Click(object sender, EventArgs e)
        {
            UIUtils.MessageWithSeverityClear(statusMsg);
            // Rebuilds the flags from the list first so pending selections are not lost, then adds
            // bit 31 and reselects from the flags.
            DoMonthSetFlagsFromSelections();
            uint flags = schedObj.flagsDatesOfMonth;
            flags = SSUtils.BitFlagSet(flags, 31, true);
            schedObj.flagsDatesOfMonth = flags;
            DoMonthSetSelectionsFromFlags();
        }

        private void btSaveAsFavs_Click(object sender, EventArgs e)
        {
            // Seems like a durable way to make a copy.
            bool hasErrors = ValidateInputs();
            // Saves only when validation finds no errors, so the saved copy carries current flags
            // and frequency. Storing a clone keeps later edits on schedObj from going to the
            // favorite object.
            if (hasErrors == false)
            {
                scheduleFavorites = (Schedule)schedObj.Clone();
                isFavoritesSaved = true;

                UIUtils.MessageWithSeveritySet(statusMsg, "This Schedule saved as new Favorite.", Severity.Info);
            }
            else
            {
                UIUtils.MessageWithSeveritySet(statusMsg, "Favorites not saved. Fix errors and try again.", Severity.Error);
            }
        }

        private void btSetFromFavs_Click(object sender, EventArgs e)
        {
            // Doing this lets the ScheduleViewer get back the Favorite.
            if (scheduleFavorites != null)
            {
                // Replaces the working copy with a clone of the favorite and reloads every
                // control. The message comes after ResetEditor because its UIUpdate clears the
                // status line.
                schedObj = (Schedule)scheduleFavorites.Clone();

                ResetEditor();
                UIUtils.MessageWithSeveritySet(statusMsg, "This Schedule reset from Favorites.", Severity.Info);
            }
            else
            {
                UIUtils.MessageWithSeveritySet(statusMsg, "No Schedule Favorites are available.", Severity.Error);
            }
        }

        private void cbExcludeWeekendDates_CheckedChanged(object sender, EventArgs e)
        {
            UIUtils.MessageWithSeverityClear(statusMsg);
            schedObj.ExcludeWeekendDates = cbExcludeWeekendDates.Checked;
        }

        private void btResetToDefaults_Click(object sender, EventArgs e)
        {
            // Discards all edits in favor of a new Schedule. The info message set after
            // ResetEditor replaces any time-period warning it showed.
            schedObj = new Schedule();

            ResetEditor();
            UIUtils.MessageWithSeveritySet(statusMsg, "This Schedule reset from Defaults.", Severity.Info);
        }

        /// <summary>
        ///  Our Expanders make a call to this callback when they transition from expanded to collapsed or visa versa.
        /// </summary>
        public void expanderCtlClickCallBack(ExpanderCtl aExpanderCtl)
        {
            // Re-runs UIUpdate so the form height follows the section that changed; this also
            // clears the status line.
            UIUpdate();
        }

        public void ExpandAllSections(bool expandAll)
        {
            // Sets every expander, including the weekly and monthly ones that may be hidden.
            this.expanderCtlTimeSet.IsExpanded = expandAll;
            this.expanderCtlRepeatType.IsExpanded = expandAll;
            this.expanderCtlDateRange.IsExpanded = expandAll;
            this.expanderCtlFavorites.IsExpanded = expandAll;
            this.expanderCtlWeeklyOptions.IsExpanded = expandAll;
            this.expanderCtlMonthlybyDateOptions.IsExpanded = expandAll;

            // UIUpdate re-hides and collapses the sections that do not apply to the current repeat
            // type even after Expand All. Pending list and frequency edits are kept.
            UIUpdate();
        }

        private void btCollapseAll_Click(object sender, EventArgs e)
        {
            ExpandAllSections(false);
        }

        private void btExpandAll_Click(object sender, EventArgs e)
        {
            ExpandAllSections(true);
        }

        private void btScheduleTest_Click(object sender, EventArgs e)
        {
            // Called to bring the flags and frequency into schedObj and to show any errors. Its
            // result is not checked, so the test runs on the schedule as it stands.
            ValidateInputs();
            UIUtils.ScheduleTest(schedObj);
        }

        private void cbUseTimePeriod_CheckedChanged(object sender, EventArgs e)
        {
            UIUtils.MessageWithSeverityClear(statusMsg);
            UseTimePeriod_CheckedChanged();
            SetUITimeRange();
        }

        private void UseTimePeriod_CheckedChanged()
        {
            // Custom times and a named period exclude each other: the custom time buttons are
            // enabled only when no period is used, and the period combo only when one is.
            schedObj.UsesTimePeriod = cbUseTimePeriod.Checked;
            panelSetTimeRange.Enabled = !schedObj.UsesTimePeriod;
            comboBoxTimePeriods.Enabled = schedObj.UsesTimePeriod;
        }

        private void btSetToToD_Click(object sender, EventArgs e)
        {
            // Edits a single time of day and stores it as both start and end time. Cancel leaves
            // both times unchanged.
            DateTime tod = schedObj.StartTime;

            DateTimeEditor editor = new DateTimeEditor(tod);
            editor.FormatOfEditor = FormatOfTimeOfDay;
            editor.TitleText = "Set Start to Time of Day";

            DialogResult result = editor.ShowDialog();

            if (result == DialogResult.OK)
            {
                schedObj.StartTime = editor.ResultDateTime;
                schedObj.EndTime = editor.ResultDateTime;
                SetUITimeRange();
            }
        }
    }
}
