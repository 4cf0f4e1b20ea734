/*
 * Describes a repeating schedule: start and end dates and times, a repeat type and frequency, and
 * bit-flag fields that pick weekdays, monthly occurrences and dates of the month. The time window
 * comes either from a shared TimePeriod, looked up by TimePeriodId2 in the static TimePeriods
 * list, or from the schedule's own start and end times. GetDescription assembles a readable
 * summary from these, and the static ToStringFormat, ShowDateDescription and TimePeriods settings
 * apply to every instance.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Threading;
using System.Windows.Forms;
using Sollemex.UtilsBase;

namespace Sollemex.Utils
{
[Serializable()]
	public class Schedule : IIdentify
	{

#region "=======================Shared Variables and Methods"

		public const int TOSTRING_STARTTIME = 0;

		/// <summary>
		/// These three masks are tested against flagsMisc, while MASK_ExcludeWeekends and
		/// MASK_ApplyDateRange are tested against flagsTimerType, so MASK_UseMonthlyOccurence and
		/// MASK_ApplyDateRange can share the value 0b1000 without clashing.
		/// </summary>
		public const Int32 MASK_UsesTimePeriod = 0b100;
		public const Int32 MASK_UseMonthlyOccurence = 0b1000;
		public const Int32 MASK_UseRepeatFrequency = 0b1_0000;

		public const Int32 MASK_ExcludeWeekends = 0b0000_0010;
		public const Int32 MASK_ApplyDateRange = 0b0000_1000;

		/// <summary>
		/// RepeatType holds one of these, and scheduleRepeatTypes and scheduleRepeatTypeUnits are
		/// indexed directly by that same value.
		/// </summary>
		public const int REPEAT_Daily = 0;
		public const int REPEAT_Weekly = 1;
		public const int REPEAT_MonthlyByDate = 2;
		public const int REPEAT_MonthlyByDay = 3;
		public const int REPEAT_Yearly = 4;


		public static int ToStringFormat
		{
			set
			{
				toStringFormat = value;
			}
			get
			{
				return toStringFormat;
			}
		}

		public static bool ShowDateDescription
		{
			set
			{
				showDateDescription = value;
			}
			get
			{
				return showDateDescription;
			}
		}


		/// <summary>
		/// Zero cannot be stored: it becomes 180, the same as the field's starting value.
		/// </summary>
		public static int TestDurationInDays
		{
			set
			{
				int val = value;
				//Check for zero for xml persisience;
				if (val == 0) { val = 180; }
				testDurationInDays = val;
			}
			get
			{
				return testDurationInDays;
			}
		}


		public static List<TimePeriod> TimePeriods
		{
			set
			{
				timePeriods = value;
			}
			get
			{
				return timePeriods;
			}
		}



#endregion


#region "Member Variables"


		private static int toStringFormat = TOSTRING_STARTTIME;
		private static bool showDateDescription = false; //Shows only times if false.

		/// <summary>
		/// A new schedule's window covers today, from midnight to 23:59:59.
		/// </summary>
		private DateTime startDate = DateInfo.Today;
		private DateTime startTime = DateInfo.Today;

		private string id = "";

		private DateTime endDate = DateInfo.Today;
		private DateTime endTime = DateInfo.TodayMidnight;

		private string name = "";

		private string timePeriodId = "";

		private static int testDurationInDays = 180;//Six Months.

		private static List<TimePeriod> timePeriods = new List<TimePeriod>();

		// A dictionary of repeat types and there names would seem to be the best index to
		// the repeat types.

		// 0 Daily
		// 1 Weekly
		// 2 Monthly
		public static string[] scheduleRepeatTypes = { "Daily",
													  "Weekly",
													  "Monthly by Date"
	};

		public static string[] scheduleRepeatTypeUnits = { "days",
													  "weeks",
													  "months"
		};

		private bool enable = true;
		private int repeatType = REPEAT_Daily;
		private int repeatFrequency = 2; // 1 = every unit, 2 = every other unit

		private int id2; //An Int32 version of Id.

		private int timePeriodId2; //An Int32 version of timePeriodId.

		// These flags control how this is used.  In some cases the times themselves
		// will have to speak for how thes are to be used. Certain flags may be
		// mutually exclusive.
		private UInt32 flagsMisc;
		private UInt32 flagsTimerType;

		/// <summary>
		/// GetDescription tests these with SSUtils.IsBitSet against the index positions of
		/// DateInfo.daysOfWeekAbbrevs, monthlyOccurrenceAbbrevs and datesOfMonthStrings
		/// respectively.
		/// </summary>
		public UInt32 flagsDayOfWeek;
		public UInt32 flagsMonthlyOccurrence; //Use UseMonthlyOccurence and monthlyOccurrenceStrings for propper access.
		public UInt32 flagsDatesOfMonth;

#endregion


		public Schedule()
		{
			// A fresh int id and a generated name are assigned per instance; the string Id stays
			// empty until set.
			this.id2 = SSUtils.GetStandardIdInt();
			this.name = "Schedule-" + SSUtils.GetStandardStringIdShort();

		}


		public object Clone()
		{
			// Shallow copy: the clone keeps the same Id2, name and flag values, and since the flag
			// fields are value types, changing them on the clone leaves the original alone.
			return this.MemberwiseClone();
		}


		#region "Public Properties"

		public DateTime StartDate
		{
			set
			{
				startDate = value;

			}
			get
			{
				return startDate;
			}
		}

		public DateTime StartTime
		{
			set
			{
				startTime = value;
			}
			get
			{
				return startTime;
			}
		}

		public string Id
		{
			set
			{
				id = value;
			}
			get
			{
				return id;
			}
		}

		public DateTime EndDate
		{
			set
			{
				endDate = value;
			}
			get
			{
				return endDate;
			}
		}

		public DateTime EndTime
		{
			set
			{
				endTime = value;
			}
			get
			{
				return endTime;
			}
		}

		public int Id2
		{
			set
			{
				id2 = value;
			}
			get
			{
				// Zero counts as unassigned, so the first read of a zero id generates and stores a
				// new one.
				if (id2 == 0)
				{
					id2 = SSUtils.GetStandardIdInt();
				}
				return id2;
			}
		}

		public string Text
		{
			set
			{
				name = value;
			}
			get
			{
				return name;
			}
		}

		public string Name
		{
			set
			{
				name = value;
			}
			get
			{
				return name;
			}
		}


		public int TimePeriodId2
		{
			set
			{
				this.timePeriodId2 = value;
			}
			get
			{
				return timePeriodId2;
			}
		}

		public string TimePeriodId
		{
			set
			{
				this.timePeriodId = value;
			}
			get
			{
				return timePeriodId;
			}
		}

		/// <summary>
		/// Stored as a bit in flagsMisc rather than a field of its own, as are the two flags below.
		/// </summary>
		public bool UsesTimePeriod
		{
			set
			{
				flagsMisc = SSUtils.BitFlagSet(flagsMisc, MASK_UsesTimePeriod, value);
			}
			get
			{
				return SSUtils.IsBitSet(flagsMisc, MASK_UsesTimePeriod);
			}
		}

		public bool UseMonthlyOccurence
		{
			set
			{
				flagsMisc = SSUtils.BitFlagSet(flagsMisc, MASK_UseMonthlyOccurence, value);
			}
			get
			{
				return SSUtils.IsBitSet(flagsMisc, MASK_UseMonthlyOccurence);
			}
		}

		public bool UseRepeatFrequency
		{
			set
			{
				flagsMisc = SSUtils.BitFlagSet(flagsMisc, MASK_UseRepeatFrequency, value);
			}
			get
			{
				return SSUtils.IsBitSet(flagsMisc, MASK_UseRepeatFrequency);
			}
		}

		public bool ApplyDateRange
		{
			set
			{
				flagsTimerType = SSUtils.BitFlagSet(flagsTimerType, MASK_ApplyDateRange, value);
			}
			get
			{
				return SSUtils.IsBitSet(flagsTimerType, MASK_ApplyDateRange);
			}
		}

		public bool ExcludeWeekendDates
		{
			set
			{
				flagsTimerType = SSUtils.BitFlagSet(flagsTimerType, MASK_ExcludeWeekends, value);
			}
			get
			{
				return SSUtils.IsBitSet(flagsTimerType, MASK_ExcludeWeekends);
			}
		}

		//This is a flag
		public bool Enable
		{
			set
			{
				enable = value;
			}
			get
			{
				return enable;
			}
		}

		public int RepeatType
		{
			set
			{
				repeatType = value;
			}
			get
			{
				return repeatType;
			}
		}

		public int RepeatFrequency
		{
			set
			{
				repeatFrequency = value;
			}
			get
			{
				return repeatFrequency;
			}
		}

#endregion

		#region "Public Funtions"

		/// <summary>
		/// Returns the start time of day with seconds, so 21:05 formats as "9:05:00 PM".
		/// </summary>
		public override string ToString()
		{
			string st;

			if (toStringFormat == TOSTRING_STARTTIME)
			{
				st = DateInfo.GetTimeOfDayWithSeconds(startTime);
			}
			else
			{
				st = DateInfo.GetTimeOfDayWithSeconds(startTime);
			}

			return st;
		}

		public void SetTimeRangeToPointInTime()
		{
			// With no shared time period, shrinks the window to half a second from startTime; a
			// schedule that uses a period keeps its endTime.
			if (!this.UsesTimePeriod) { this.endTime = this.startTime.AddMilliseconds(500); }
		}

		public string GetTimeRange()
		{
			string desc = "";


			desc = "*Period-24 Hours";

			// A period id that the lookup cannot find, or a null TimePeriods list, yields an error
			// text instead of throwing.
			if (UsesTimePeriod)
			{
				if (timePeriods != null)
				{
					// Looks up the int id TimePeriodId2, not the string TimePeriodId; a negative
					// index means no match.
					int index = TimePeriod.FindTimePeriodById(this.TimePeriodId2,
																timePeriods);
					if (index > -1)
					{
						desc = "Period-" + timePeriods[index].Name;
					}
					else
					{
						desc = "ERROR, Period Id=" + this.TimePeriodId2.ToString()
																  + ", Not Found. ";
					}
				}
				else
				{
					desc = "ERROR, Period Not Set.";
				}
			}
			else
			{
				// Without a shared period the window is built from this schedule's own start and
				// end times.
				TimePeriod tp = new TimePeriod(startTime, endTime);
				desc = tp.GetRange();
			}

			return desc;
		}

		public string GetDescription()
		{

			// With date descriptions off, only the time window is returned and the repeat and date
			// settings are left out entirely.
			if (!showDateDescription)
			{
				return GetTimeRange();
			}

			// A dictionary of repeat types and there names would seem to be the best index to
			// the repeat types.  See scheduleRepeatTypes above.
			string granPeriod = "Repeats: " + scheduleRepeatTypes[repeatType];


			string meatOfDescription = ""; //The bits computed from flags.
			string dateRangeDescription = "";
			string day = "";
			string date = "";
			string frequency = "";
			string amhmDesc = "";
			string wdDesc = "";

			// Daily adds only a full stop; weekly lists the set weekdays and, when
			// UseMonthlyOccurence is on, the set occurrences; monthly by date lists the set dates,
			// with index 31 reading "Last Day".
			if (this.RepeatType == REPEAT_Daily)
			{

				granPeriod += ".";
			}

			if (this.RepeatType == REPEAT_Weekly)
			{
				meatOfDescription = " on ";

				for (int indx = 0; indx < DateInfo.daysOfWeekAbbrevs.Length; indx++)
				{
					if (SSUtils.IsBitSet(this.flagsDayOfWeek, indx))
					{
						// Each weekday whose index passes IsBitSet is appended with a comma, so
						// Mon and Wed give " on Mon,Wed," and then " on Mon,Wed. " once finished.
						meatOfDescription = meatOfDescription +
											DateInfo.daysOfWeekAbbrevs[indx] + ",";
					}
				}
				//Strip the last comma.
				meatOfDescription = meatOfDescription.Substring(0, meatOfDescription.Length - 1);
				meatOfDescription += ". ";


				if (this.UseMonthlyOccurence)
				{
					amhmDesc += "On ";

					for (int indx = 0; indx < DateInfo.monthlyOccurrenceStrings.Length; indx++)
					{
						if (SSUtils.IsBitSet(this.flagsMonthlyOccurrence, indx))
						{
							amhmDesc = amhmDesc +
												DateInfo.monthlyOccurrenceAbbrevs[indx] + ",";
						}
					}
					//Strip the last comma.
					amhmDesc = amhmDesc.Substring(0, amhmDesc.Length - 1);
					amhmDesc += " Monthly Occurrence. ";
				}

			}

			if (this.RepeatType == REPEAT_MonthlyByDate)
			{
				day = " on day ";
				for (int indx = 0; indx < DateInfo.datesOfMonthStrings.Length; indx++)
				{
					if (SSUtils.IsBitSet(this.flagsDatesOfMonth, indx))
					{
						day = day +
							DateInfo.datesOfMonthStrings[indx] + ",";
					}
				}
				//Strip the last comma.
				day = day.Substring(0, day.Length - 1);
				day += ". ";
			}


			// Dates range section
			if (this.UseRepeatFrequency)
			{
				// For example, repeatFrequency 2 with REPEAT_Weekly gives " Every 2 weeks. ".
				frequency += " Every " + repeatFrequency.ToString() + " " + scheduleRepeatTypeUnits[repeatType] + ". ";
			}


			if (this.ApplyDateRange)
			{
				// Only the date parts are compared, so a range starting and ending on the same day
				// reads "Only on" whatever the times are.
				if (this.startDate.Date == this.endDate.Date)
				{
					//Only one date
					dateRangeDescription = ", Only on ";
					dateRangeDescription += this.startDate.ToShortDateString();
				}
				else
				{
					dateRangeDescription = " From ";
					dateRangeDescription += this.startDate.ToShortDateString() + " to " +
													  this.endDate.ToShortDateString();
				}

			}
			else
			{
				// Without ApplyDateRange the description shows only the start date and marks it as
				// having no end.
				dateRangeDescription = " Starts " + this.startDate.ToShortDateString() +
																" [No end date.]";
			}

			if (this.ExcludeWeekendDates)
			{
				wdDesc += " Exclude Weekends.";
			}

			// The time window always leads, followed by the repeat type, weekday and occurrence
			// lists, dates, frequency, date range and weekend note, each empty when it does not
			// apply.
			return (this.GetTimeRange() + ". " + granPeriod + meatOfDescription + amhmDesc + day +
			   frequency + dateRangeDescription + wdDesc);
		}

#endregion

	}
}
