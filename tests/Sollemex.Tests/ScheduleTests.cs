/*
 * Exercises the schedule layer. A Schedule is set up by repeat type, start date and bit-flag sets
 * for weekdays, dates of the month and monthly occurrences. SSUtils.ScheduleCheckDateIsOK then
 * decides whether a given date falls on it, and GetTimeRange and GetDescription turn it into text.
 * Every test counts from one fixed Monday, and weekly schedules come from a helper that sets one
 * flag per weekday. Schedule.TimePeriods and Schedule.ShowDateDescription are static, so setting
 * them changes what every schedule sees; the description test resets ShowDateDescription in a
 * finally block.
 */
using System;
using System.Collections.Generic;
using Sollemex.Utils;
using Sollemex.UtilsBase;
using Xunit;

namespace Sollemex.Tests
{
    public class ScheduleTests
    {
        // 2026-12-07 is a Monday.
        static readonly DateTime Monday = new DateTime(2026, 12, 7);

        /// <summary>
        /// The bit index passed to BitFlagSet is the DayOfWeek number, so Sunday is bit 0 and
        /// Monday bit 1.
        /// </summary>
        static Schedule Weekly(params DayOfWeek[] days)
        {
            Schedule sched = new Schedule();
            sched.RepeatType = Schedule.REPEAT_Weekly;
            sched.StartDate = Monday;
            foreach (DayOfWeek day in days)
                sched.flagsDayOfWeek = SSUtils.BitFlagSet(sched.flagsDayOfWeek, (int)day, true);
            return sched;
        }

        [Fact]
        public void ScheduleDescribesItselfAndItsTimePeriod()
        {
            Schedule sched = Weekly(DayOfWeek.Monday, DayOfWeek.Friday);
            // A new schedule's start time is today and its end time is 23:59:59, so its default
            // window covers the whole day, and ScheduleCheckTimeIsOK accepts it.
            Assert.Equal(DateInfo.Today, sched.StartTime);
            Assert.Equal(new TimeSpan(23, 59, 59), sched.EndTime.TimeOfDay);
            Assert.True(SSUtils.ScheduleCheckTimeIsOK(sched));

            sched.StartTime = Monday.AddHours(9);
            sched.EndTime = Monday.AddHours(17).AddMinutes(30);
            Assert.Equal("9:00:00 AM - 5:30:00 PM", sched.GetTimeRange());

            TimePeriod lunch = new TimePeriod(Monday.AddHours(12), Monday.AddHours(13));
            lunch.Name = "Lunch";
            // TimePeriods is one static list shared by all schedules; putting an empty period
            // first means the TimePeriodId2 lookup must find lunch even though it is not the first
            // entry.
            Schedule.TimePeriods = new List<TimePeriod> { new TimePeriod(), lunch };
            sched.UsesTimePeriod = true;
            sched.TimePeriodId2 = lunch.Id2;
            // With UsesTimePeriod on, the range text is "Period-" plus the period's name; an Id2
            // with no match returns an error text instead of throwing.
            Assert.Equal("Period-Lunch", sched.GetTimeRange());
            sched.TimePeriodId2 = -5;
            Assert.Equal("ERROR, Period Id=-5, Not Found. ", sched.GetTimeRange());
            // Switching time periods off again brings back the clock-time range that the
            // description below starts with.
            sched.UsesTimePeriod = false;

            Schedule.ShowDateDescription = true;
            try
            {
                sched.UseRepeatFrequency = true;
                sched.RepeatFrequency = 2;
                sched.ExcludeWeekendDates = true;
                // With ShowDateDescription on, the text adds the repeat type, the chosen weekdays
                // abbreviated, the frequency, the start date, "[No end date.]" because
                // ApplyDateRange is off, and the weekend exclusion.
                Assert.Equal("9:00:00 AM - 5:30:00 PM. Repeats: Weekly on Mon,Fri.  Every 2 weeks.  Starts "
                    + Monday.ToShortDateString() + " [No end date.] Exclude Weekends.", sched.GetDescription());
            }
            finally
            {
                Schedule.ShowDateDescription = false;
            }
            // With the static flag back off, the description shrinks to the time range alone.
            Assert.Equal(sched.GetTimeRange(), sched.GetDescription());
        }

        [Fact]
        public void WeeklyScheduleWithRepeatFrequencyAndDateRange()
        {
            Schedule sched = Weekly(DayOfWeek.Monday, DayOfWeek.Wednesday);
            // Weekly on Monday and Wednesday: offsets 0 and +2 match, Tuesday (+1) does not, and a
            // Monday a week before StartDate is rejected.
            Assert.True(SSUtils.ScheduleCheckDateIsOK(sched, Monday));
            Assert.True(SSUtils.ScheduleCheckDateIsOK(sched, Monday.AddDays(2)));
            Assert.False(SSUtils.ScheduleCheckDateIsOK(sched, Monday.AddDays(1)));
            Assert.False(SSUtils.ScheduleCheckDateIsOK(sched, Monday.AddDays(-7)));

            // Frequency counts weeks from StartDate: +7 lies in week 1 and is skipped, while +14
            // and +16 lie in week 2 and match.
            sched.UseRepeatFrequency = true;
            sched.RepeatFrequency = 2;
            Assert.False(SSUtils.ScheduleCheckDateIsOK(sched, Monday.AddDays(7)));
            Assert.True(SSUtils.ScheduleCheckDateIsOK(sched, Monday.AddDays(14)));
            Assert.True(SSUtils.ScheduleCheckDateIsOK(sched, Monday.AddDays(16)));

            // With ApplyDateRange on, EndDate is enforced: +14 falls after the +10 end and is
            // rejected even though it is an on-week Monday.
            sched.ApplyDateRange = true;
            sched.EndDate = Monday.AddDays(10);
            Assert.False(SSUtils.ScheduleCheckDateIsOK(sched, Monday.AddDays(14)));
            // StartDate now lies after EndDate. The check is expected to pull EndDate up to
            // StartDate, so ScheduleCheckDateIsOK can change the schedule as well as test it; its
            // result is ignored here.
            sched.StartDate = Monday.AddDays(20);
            SSUtils.ScheduleCheckDateIsOK(sched, Monday);
            Assert.Equal(sched.StartDate, sched.EndDate);
        }

        [Fact]
        public void DailyScheduleExcludesWeekends()
        {
            // No repeat type is set, so every day from StartDate matches unless an exclusion
            // applies.
            Schedule sched = new Schedule();
            sched.StartDate = Monday;
            sched.ExcludeWeekendDates = true;
            // +4 is Friday and allowed; +5 and +6 are Saturday and Sunday and are excluded.
            Assert.True(SSUtils.ScheduleCheckDateIsOK(sched, Monday.AddDays(4)));
            Assert.False(SSUtils.ScheduleCheckDateIsOK(sched, Monday.AddDays(5)));
            Assert.False(SSUtils.ScheduleCheckDateIsOK(sched, Monday.AddDays(6)));
            // Every third day from StartDate: +3 divides evenly and matches, +4 does not.
            sched.UseRepeatFrequency = true;
            sched.RepeatFrequency = 3;
            Assert.True(SSUtils.ScheduleCheckDateIsOK(sched, Monday.AddDays(3)));
            Assert.False(SSUtils.ScheduleCheckDateIsOK(sched, Monday.AddDays(4)));
        }

        [Fact]
        public void MonthlyByDateWithLastDayAndFrequency()
        {
            Schedule sched = new Schedule();
            sched.RepeatType = Schedule.REPEAT_MonthlyByDate;
            sched.StartDate = new DateTime(2026, 1, 1);
            // Bit 14 selects the 15th, so date-of-month bits are the day number minus one; day 15
            // of the third month matches, and day 28 of the second month does not.
            sched.flagsDatesOfMonth = SSUtils.BitFlagSet(sched.flagsDatesOfMonth, 14, true);
            Assert.True(SSUtils.ScheduleCheckDateIsOK(sched, new DateTime(2026, 3, 15)));
            Assert.False(SSUtils.ScheduleCheckDateIsOK(sched, new DateTime(2026, 2, 28)));
            // Bit 31 is the "Last Day" entry. It matches the final day of a 28-day month but not
            // day 30 of a 31-day month.
            sched.flagsDatesOfMonth = SSUtils.BitFlagSet(sched.flagsDatesOfMonth, 31, true);
            Assert.True(SSUtils.ScheduleCheckDateIsOK(sched, new DateTime(2026, 2, 28)));
            Assert.False(SSUtils.ScheduleCheckDateIsOK(sched, new DateTime(2026, 3, 30)));
            Assert.Equal("Last Day", DateInfo.datesOfMonthStrings[31]);

            // Frequency counts months from the start month: month offset 1 is skipped, offset 2
            // matches, and offset 12 (January of the next year) also matches.
            sched.UseRepeatFrequency = true;
            sched.RepeatFrequency = 2;
            Assert.False(SSUtils.ScheduleCheckDateIsOK(sched, new DateTime(2026, 2, 15)));
            Assert.True(SSUtils.ScheduleCheckDateIsOK(sched, new DateTime(2026, 3, 15)));
            Assert.True(SSUtils.ScheduleCheckDateIsOK(sched, new DateTime(2027, 1, 15)));
        }

        [Fact]
        public void WeeklyScheduleByMonthlyOccurrence()
        {
            // The second and last-but-one Monday of December 2026 are the 14th and 21st.
            Schedule sched = Weekly(DayOfWeek.Monday);
            sched.UseMonthlyOccurence = true;
            // GetDayOfWeekOccurrences lists the days in the month that share the date's weekday,
            // padded with 0 to five entries. Bit n selects entry n, so bit 1 picks the second
            // Monday (14) and not the third (21).
            sched.flagsMonthlyOccurrence = SSUtils.BitFlagSet(0u, 1, true);
            Assert.Equal(new[] { 7, 14, 21, 28, 0 }, DateInfo.GetDayOfWeekOccurrences(Monday));
            Assert.True(SSUtils.ScheduleCheckDateIsOK(sched, new DateTime(2026, 12, 14)));
            Assert.False(SSUtils.ScheduleCheckDateIsOK(sched, new DateTime(2026, 12, 21)));
            // Bit 4 is the fifth entry and only exists in a month with five Mondays: there 29
            // matches, and the fourth Monday, 22, does not.
            sched.flagsMonthlyOccurrence = SSUtils.BitFlagSet(0u, 4, true);
            Assert.True(SSUtils.ScheduleCheckDateIsOK(sched, new DateTime(2027, 3, 29)));
            Assert.False(SSUtils.ScheduleCheckDateIsOK(sched, new DateTime(2027, 3, 22)));
        }

        [Fact]
        public void SchedulePlanClonesItsItems()
        {
            SchedulePlan plan = new SchedulePlan();
            SchedulePlanItem item = new SchedulePlanItem();
            // A new SchedulePlanItem already has a ScheduleObj to set.
            item.ScheduleObj.StartTime = Monday.AddHours(8);
            plan.Items.Add(item);
            // Clone gives the plan a new Id2 and a separate Items list. The copied item still
            // prints its schedule's start time followed by its name, so the item data is carried
            // into the copy.
            SchedulePlan copy = (SchedulePlan)plan.Clone();
            Assert.NotEqual(plan.Id2, copy.Id2);
            Assert.NotSame(plan.Items, copy.Items);
            Assert.Equal("8:00:00 AM, " + item.Name, copy.Items[0].ToString());
        }
    }
}
