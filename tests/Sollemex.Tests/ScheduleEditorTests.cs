/*
 * Drives ScheduleEditor and the editors it opens (TimePeriodEditor, ScheduleTimeEditor,
 * DateTimeEditor), plus ExpanderCtl, through control names. Handlers are nested so that a dialog
 * opened from inside another is answered before the button that opens it is clicked. Results are
 * checked on the ScheduleResult bit flags, dates and times, and on the text of the schedule test
 * report. ScheduleEditor keeps its section expand states in static fields, so the tests set them
 * before use and reset them afterwards. Expected time strings use the 12-hour "h:mm:ss AM" form.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Sollemex.UILib;
using Sollemex.Utils;
using Sollemex.UtilsBase;
using Xunit;

namespace Sollemex.Tests
{
    public class ScheduleEditorTests
    {
        /// <summary>
        /// This is the next Monday strictly after today, since (DayOfWeek + 6) % 7 counts days
        /// since Monday. A Wednesday gives 2 and adds 5 days, a Sunday gives 6 and adds 1, and a
        /// Monday gives 0 and adds a full 7.
        /// </summary>
        static readonly DateTime Monday = DateTime.Today.AddDays(7 - ((int)DateTime.Today.DayOfWeek + 6) % 7);

        /// <summary>
        /// Writes the text into the inner textBox1 of the named range control.
        /// </summary>
        static void Type(Form dlg, string control, string text)
        {
            Ui.Get<TextBox>(Ui.Get<TextBoxIntRangeControl>(dlg, control), "textBox1").Text = text;
        }

        [Fact]
        public void ScheduleEditorEditsAWeeklySchedule()
        {
            TimePeriod morning = new TimePeriod(DateTime.Today.AddHours(8), DateTime.Today.AddHours(12));
            morning.Name = "Morning";
            Schedule original = new Schedule();
            string testReport = null;
            // Both sections start collapsed, so the handler expands them with their buttons.
            ScheduleEditor.ExpandSectionWeeklyOptions = false;
            ScheduleEditor.ExpandSectionDateRange = false;
            Ui.OnNextDialog<ScheduleEditor>(dlg =>
            {
                // Picking Weekly must show the weekly options expander.
                Ui.Get<ComboBox>(dlg, "comboBoxRepeatType").SelectedIndex = Schedule.REPEAT_Weekly;
                Assert.True(Ui.Get<ExpanderCtl>(dlg, "expanderCtlWeeklyOptions").Visible);
                Ui.Get<Button>(Ui.Get<ExpanderCtl>(dlg, "expanderCtlWeeklyOptions"), "btExpand").PerformClick();
                Ui.Get<Button>(Ui.Get<ExpanderCtl>(dlg, "expanderCtlDateRange"), "btExpand").PerformClick();
                ListBox days = Ui.Get<ListBox>(dlg, "listBoxDaysOfWeek");
                // Sunday is item 0, so a DayOfWeek value equals the list index: Monday is 1 and
                // Wednesday is 3.
                Assert.Equal("Sunday", days.Items[0]);
                days.SetSelected((int)DayOfWeek.Monday, true);
                days.SetSelected((int)DayOfWeek.Wednesday, true);
                Ui.Get<CheckBox>(dlg, "cbUseRepeatFrequency").Checked = true;
                Type(dlg, "textBoxIntRangeControlRepeatFrequency", "2");
                // The units label follows the repeat type, reading "weeks" for a weekly schedule.
                Assert.Equal("weeks", Ui.Get<Label>(dlg, "lbRepeatUnits").Text);
                Ui.Get<Button>(dlg, "btExpandAll").PerformClick();
                // Expand All must not lose the two selected days.
                Assert.Equal(2, days.SelectedIndices.Count);

                Ui.Get<CheckBox>(dlg, "cbApplyDateRange").Checked = true;
                Ui.Get<MonthCalendar>(dlg, "monthCalendarStart").SetDate(Monday);
                Type(dlg, "textBoxIntRangeControlDateRangeDuration", "17");
                // A duration of 17 days counts Monday as day 1, so the end date becomes Monday +
                // 16.
                Ui.Get<Button>(dlg, "btDateRangeDuration").PerformClick();

                Ui.OnNextDialog<DateTimeEditor>(dte =>
                {
                    Assert.Equal("Set Start to Time of Day", dte.Title);
                    Ui.Get<DateTimePicker>(dte, "dateTimePicker1").Value = DateTime.Today.AddHours(7.5);
                    Ui.PressOK(dte);
                });
                // Set to time of day puts start and end at the same 7:30, which shows as a
                // zero-length range.
                Ui.Get<Button>(dlg, "btSetToToD").PerformClick();
                Assert.Equal("7:30:00 AM - 7:30:00 AM", Ui.Get<Label>(dlg, "lbTimeRange").Text);

                Ui.OnNextDialog<TimePeriodEditor>(tpe =>
                {
                    // Only the time of day of the result is checked, 9:00, while its start date
                    // stays on Monday.
                    Ui.Get<DateTimePicker>(tpe, "dateTimePickerStart").Value = new DateTime(2000, 1, 1, 9, 0, 0);
                    Ui.Get<DateTimePicker>(tpe, "dateTimePickerEnd").Value = new DateTime(2000, 1, 1, 17, 0, 0);
                    Ui.PressOK(tpe);
                });
                Ui.Get<Button>(dlg, "btSetToTimeRange").PerformClick();
                Assert.Equal("9:00:00 AM - 5:00:00 PM", Ui.Get<Label>(dlg, "lbTimeRange").Text);

                Ui.OnNextDialog<RichTextDialog>(report =>
                {
                    testReport = report.RichTextBoxText;
                    Ui.PressOK(report);
                });
                // The schedule test report opens in a RichTextDialog, and its text is captured for
                // the checks made after the editor closes.
                Ui.Get<Button>(dlg, "btScheduleTest").PerformClick();
                Ui.PressOK(dlg);
            });
            using (ScheduleEditor editor = new ScheduleEditor(original, new List<TimePeriod> { morning }))
            {
                Assert.Equal(DialogResult.OK, editor.ShowDialog());
                Schedule result = editor.ScheduleResult;
                Assert.Equal(Schedule.REPEAT_Weekly, result.RepeatType);
                Assert.True(SSUtils.IsBitSet(result.flagsDayOfWeek, (int)DayOfWeek.Monday));
                Assert.True(SSUtils.IsBitSet(result.flagsDayOfWeek, (int)DayOfWeek.Wednesday));
                Assert.False(SSUtils.IsBitSet(result.flagsDayOfWeek, (int)DayOfWeek.Tuesday));
                Assert.True(result.UseRepeatFrequency);
                Assert.Equal(2, result.RepeatFrequency);
                Assert.Equal(Monday, result.StartDate);
                Assert.Equal(Monday.AddDays(16), result.EndDate);
                Assert.Equal(new TimeSpan(9, 0, 0), result.StartTime.TimeOfDay);
                // The schedule passed in keeps its default Daily repeat type, so the editor works
                // on a copy.
                Assert.Equal(Schedule.REPEAT_Daily, original.RepeatType);
            }
            // Every second week on Monday and Wednesday, within Monday to Monday + 16, gives days
            // 0, 2, 14 and 16; day 7 falls in the skipped week and must be missing.
            string[] expected = { Monday.ToLongDateString(), Monday.AddDays(2).ToLongDateString(), Monday.AddDays(14).ToLongDateString(), Monday.AddDays(16).ToLongDateString() };
            foreach (string date in expected)
                Assert.Contains(date, testReport);
            Assert.DoesNotContain(Monday.AddDays(7).ToLongDateString(), testReport);
            Assert.Contains("Repeats: Weekly on Mon,Wed.", testReport);
        }

        [Fact]
        public void ScheduleEditorUsesATimePeriodAndMonthlyOccurrence()
        {
            TimePeriod first = new TimePeriod();
            TimePeriod evening = new TimePeriod(DateTime.Today.AddHours(18), DateTime.Today.AddHours(22));
            evening.Name = "Evening";
            Schedule sched = new Schedule();
            sched.RepeatType = Schedule.REPEAT_Weekly;
            // The starting schedule is weekly, with only the Friday flag set.
            sched.flagsDayOfWeek = SSUtils.BitFlagSet(0u, (int)DayOfWeek.Friday, true);
            Ui.OnNextDialog<ScheduleEditor>(dlg =>
            {
                Ui.Get<CheckBox>(dlg, "cbUseTimePeriod").Checked = true;
                ComboBox periods = Ui.Get<ComboBox>(dlg, "comboBoxTimePeriods");
                // Periods show as a name followed by start and end in brackets; index 1 is the
                // evening period, the second in the list passed in.
                Assert.Equal("Evening (6:00:00 PM - 10:00:00 PM)", periods.Items[1].ToString());
                periods.SelectedIndex = 1;
                Ui.Get<CheckBox>(dlg, "checkBoxUseMonthlyOccurence").Checked = true;
                // Selecting the first monthly occurrence sets bit 0, giving a
                // flagsMonthlyOccurrence of 1.
                Ui.Get<ListBox>(dlg, "listBoxMonthlyOccurrence").SetSelected(0, true);
                // Setting IsExpanded directly must show the date range panel and is expected to
                // write true back into the static ExpandSectionDateRange.
                Ui.Get<ExpanderCtl>(dlg, "expanderCtlDateRange").IsExpanded = true;
                Assert.True(Ui.Get<Panel>(dlg, "panelEditDateRange").Visible);
                // Saving as favourites, resetting to defaults and then loading the favourites must
                // restore the time period choice and re-enable the combo.
                Ui.Get<Button>(dlg, "btSaveAsFavs").PerformClick();
                Ui.Get<Button>(dlg, "btResetToDefaults").PerformClick();
                Assert.False(Ui.Get<CheckBox>(dlg, "cbUseTimePeriod").Checked);
                Ui.Get<Button>(dlg, "btSetFromFavs").PerformClick();
                Assert.True(Ui.Get<CheckBox>(dlg, "cbUseTimePeriod").Checked);
                Assert.True(periods.Enabled);
                Ui.PressOK(dlg);
            });
            using (ScheduleEditor editor = new ScheduleEditor(sched, new List<TimePeriod> { first, evening }))
            {
                Assert.Equal(DialogResult.OK, editor.ShowDialog());
                Schedule result = editor.ScheduleResult;
                Assert.True(result.UsesTimePeriod);
                Assert.Equal(evening.Id2, result.TimePeriodId2);
                Assert.True(result.UseMonthlyOccurence);
                Assert.Equal(1u, result.flagsMonthlyOccurrence);
            }
            // The editor left the static flag true, so it is reset here and later tests start
            // collapsed.
            Assert.True(ScheduleEditor.ExpandSectionDateRange);
            ScheduleEditor.ExpandSectionDateRange = false;
        }

        [Fact]
        public void ScheduleEditorAddsLastDayToThePickedDatesAndShowsItsStatus()
        {
            Schedule sched = new Schedule();
            sched.RepeatType = Schedule.REPEAT_MonthlyByDate;
            ScheduleEditor.ExpandSectionMonthlybyDateOptions = true;
            ScheduleEditor.ExpandSectionDateRange = true;
            Ui.OnNextDialog<ScheduleEditor>(dlg =>
            {
                ListBox dates = Ui.Get<ListBox>(dlg, "listBoxDatesOfMonth");
                dates.SetSelected(0, true);
                // Each list index is one bit in flagsDatesOfMonth, so indices 0 and 14 give 1 and
                // 1 << 14.
                dates.SetSelected(14, true);
                // The last-day button adds index 31, which is bit 31, alongside the picked dates.
                Ui.Get<Button>(dlg, "btDatesOfMonthLastDay").PerformClick();
                Assert.Equal(new[] { 0, 14, 31 }, dates.SelectedIndices.Cast<int>());

                Ui.Get<MonthCalendar>(dlg, "monthCalendarStart").SetDate(Monday);
                // An end date one day before the start must raise the error in the status strip;
                // setting the end to Monday makes the range valid again before OK.
                Ui.Get<MonthCalendar>(dlg, "monthCalendarEnd").SetDate(Monday.AddDays(-1));
                Assert.Equal("Error: Dates Invalid: Start must be less than or equal to End date.", Ui.Get<ToolStripStatusLabel>(dlg, "statusMsg").Text);
                Assert.True(Ui.Shows(dlg, Ui.Get<StatusStrip>(dlg, "statusStrip1")));
                Ui.Get<MonthCalendar>(dlg, "monthCalendarEnd").SetDate(Monday);
                Ui.PressOK(dlg);
            });
            using (ScheduleEditor editor = new ScheduleEditor(sched, new List<TimePeriod> { new TimePeriod() }))
            {
                Assert.Equal(DialogResult.OK, editor.ShowDialog());
                Assert.Equal(1u | 1u << 14 | 1u << 31, editor.ScheduleResult.flagsDatesOfMonth);
            }
            // Both static flags are reset so that later tests start collapsed.
            ScheduleEditor.ExpandSectionMonthlybyDateOptions = false;
            ScheduleEditor.ExpandSectionDateRange = false;
        }

        [Fact]
        public void ExpanderTogglesItsSectionAndCallsBack()
        {
            ExpanderCtl expander = new ExpanderCtl();
            Panel section = new Panel();
            ToolStripMenuItem menu = new ToolStripMenuItem();
            ExpanderCtl clicked = null;
            expander.TargetControl = section;
            expander.AssociatedMenuIem = menu;
            // The callback is assigned after IsExpanded is set to false, so collapsing calls
            // nothing and clicked stays null.
            expander.IsExpanded = false;
            expander.TheClickedCallbackHandler = e => clicked = e;
            Assert.False(section.Visible);
            Assert.Null(clicked);
            // The click expands the control, shows the target, checks the linked menu item and
            // passes the expander itself to the callback.
            Ui.Get<Button>(expander, "btExpand").PerformClick();
            Assert.True(expander.IsExpanded);
            Assert.True(section.Visible);
            Assert.True(menu.Checked);
            Assert.Same(expander, clicked);
        }

        [Fact]
        public void TimeEditorsSetTimesOfDay()
        {
            TimePeriod period = new TimePeriod(new DateTime(2026, 5, 1, 9, 0, 0), new DateTime(2026, 5, 1, 10, 0, 0));
            period.Name = "Class";
            Ui.OnNextDialog<TimePeriodEditor>(tpe =>
            {
                Ui.Get<TextBox>(tpe, "tbName").Text = "Lesson";
                // 11:00 is after the 10:00 end; the year 2000 date is not used, as the results
                // keep 2026-05-01.
                Ui.Get<DateTimePicker>(tpe, "dateTimePickerStart").Value = new DateTime(2000, 5, 1, 11, 0, 0);
                Assert.Equal("Error: Start time later than End time.", Ui.Get<ToolStripStatusLabel>(tpe, "statusMsg", typeof(OKCancelDialog)).Text);
                Assert.False(tpe.IsValid);
                // Setting start to end and then to 12 AM leaves the start at midnight of the
                // period's day, while the end stays 10:00.
                Ui.Get<Button>(tpe, "btSetStartToEnd").PerformClick();
                Ui.Get<Button>(tpe, "btSet12AM").PerformClick();
                // Cancelling the id dialog leaves the period's Id and Id2 unchanged.
                Ui.OnNextDialog<IntPairDialog>(Ui.PressCancel);
                Ui.Get<Button>(tpe, "btId").PerformClick();
                Ui.PressOK(tpe);
            });
            using (TimePeriodEditor editor = new TimePeriodEditor(period))
            {
                Assert.Equal(DialogResult.OK, editor.ShowDialog());
                TimePeriod result = editor.ResultTimePeriod;
                Assert.Equal("Lesson", result.Name);
                Assert.Equal(new DateTime(2026, 5, 1, 0, 0, 0), result.StartTime);
                Assert.Equal(new DateTime(2026, 5, 1, 10, 0, 0), result.EndTime);
                Assert.Equal(4, result.Id.Length);
                Assert.Equal(period.Id2, result.Id2);
                // The period passed in keeps its name, so the editor edits a copy.
                Assert.Equal("Class", period.Name);
            }

            Ui.OnNextDialog<TimePeriodEditor>(tpe =>
            {
                // Opening with the start after the end must reset the end and show a warning at
                // once.
                Assert.Equal("Warning: Start time later than End time. End was reset.", Ui.Get<ToolStripStatusLabel>(tpe, "statusMsg").Text);
                Assert.True(Ui.Shows(tpe, Ui.Get<StatusStrip>(tpe, "statusStrip1")));
                Assert.True(Ui.OKAndCancelShow(tpe));
                Ui.PressCancel(tpe);
            });
            using (TimePeriodEditor editor = new TimePeriodEditor(new TimePeriod(period.EndTime, period.StartTime) { Name = "" }))
                editor.ShowDialog();

            Ui.OnNextDialog<ScheduleTimeEditor>(ste =>
            {
                Assert.True(Ui.OKAndCancelShow(ste));
                Ui.Get<Button>(ste, "bt12AMPM").PerformClick();
                // Two presses of the 12 AM/PM button land on noon, shown as 12:00:00 PM.
                Ui.Get<Button>(ste, "bt12AMPM").PerformClick();
                Assert.Equal("12:00:00 PM", Ui.Get<TextBox>(ste, "tbSchedText").Text);
                Ui.PressOK(ste);
            });
            // A null schedule is accepted, and the result's start and end both become today at
            // noon.
            using (ScheduleTimeEditor editor = new ScheduleTimeEditor(null))
            {
                Assert.Equal(DialogResult.OK, editor.ShowDialog());
                Assert.Equal(DateInfo.TodayNoon, editor.ResultSchedule.StartTime);
                Assert.Equal(DateInfo.TodayNoon, editor.ResultSchedule.EndTime);
            }

            Ui.OnNextDialog<DateTimeEditor>(Ui.PressCancel);
            using (DateTimeEditor editor = new DateTimeEditor(new DateTime(2026, 1, 2, 3, 4, 5)))
            {
                editor.FormatOfEditor = 1;
                // Cancel keeps ResultDateTime at the value passed in.
                Assert.Equal(DialogResult.Cancel, editor.ShowDialog());
                Assert.Equal(new DateTime(2026, 1, 2, 3, 4, 5), editor.ResultDateTime);
            }
        }

        [Fact]
        public void ScheduleTestListsTheAllowedDates()
        {
            Schedule sched = new Schedule();
            sched.StartDate = DateTime.Today;
            sched.ApplyDateRange = true;
            sched.EndDate = DateTime.Today.AddDays(2);
            string report = null;
            Ui.OnNextDialog<RichTextDialog>(dlg => { report = dlg.RichTextBoxText; Ui.PressOK(dlg); });
            UIUtils.ScheduleTest(sched);
            // The range from today to today + 2 includes its end day and nothing after it.
            Assert.Contains(DateTime.Today.AddDays(2).ToLongDateString(), report);
            Assert.DoesNotContain(DateTime.Today.AddDays(3).ToLongDateString(), report);
            // A range wholly in the past yields no dates, and the report shows the message
            // instead.
            sched.EndDate = DateTime.Today.AddDays(-2);
            sched.StartDate = DateTime.Today.AddDays(-5);
            Ui.OnNextDialog<RichTextDialog>(dlg => { report = dlg.RichTextBoxText; Ui.PressOK(dlg); });
            UIUtils.ScheduleTest(sched);
            Assert.Contains("No dates met this criteria.", report);
        }
    }
}
