using System;

namespace Sollemex.Utils
{
	/// <summary>
	/// Calendar names and date helpers used by Schedule, TimePeriod and the schedule checks in SSUtils.
	/// The day arrays are in DayOfWeek order, so a day's bit index is (int)DayOfWeek.
	/// </summary>
	public static class DateInfo
	{
		public const int DoW_Sun = (int)DayOfWeek.Sunday;
		public const int DoW_Sat = (int)DayOfWeek.Saturday;

		public static string[] daysOfWeekStrings = { "Sunday", "Monday", "Tuesday", "Wednesday", "Thursday", "Friday", "Saturday" };
		public static string[] daysOfWeekAbbrevs = { "Sun", "Mon", "Tue", "Wed", "Thu", "Fri", "Sat" };

		// Index i is the (i+1)th occurrence of a weekday in its month, as GetDayOfWeekOccurrences returns them.
		public static string[] monthlyOccurrenceStrings = { "First", "Second", "Third", "Fourth", "Fifth" };
		public static string[] monthlyOccurrenceAbbrevs = { "1st", "2nd", "3rd", "4th", "5th" };

		// Index 0 to 30 are the days 1 to 31; index 31 is the last day of any month.
		public static string[] datesOfMonthStrings = BuildDatesOfMonthStrings();

		private static readonly DateTime millenniumStart = new DateTime(1000, 1, 1);

		public static DateTime Today
		{
			get { return DateTime.Today; }
		}

		public static DateTime TodayNoon
		{
			get { return DateTime.Today.AddHours(12); }
		}

		/// <summary>
		/// The last second of today, 23:59:59.
		/// </summary>
		public static DateTime TodayMidnight
		{
			get { return DateTime.Today.AddDays(1).AddSeconds(-1); }
		}

		public static string GetTimeOfDayWithSeconds(DateTime aDateTime)
		{
			return aDateTime.ToString("h:mm:ss tt");
		}

		public static DateTime GetDateWithNewYear(DateTime aDateTime, int year)
		{
			int day = Math.Min(aDateTime.Day, DateTime.DaysInMonth(year, aDateTime.Month));
			return new DateTime(year, aDateTime.Month, day).Add(aDateTime.TimeOfDay);
		}

		/// <summary>
		/// The date of dateSource with the time of day of timeSource.
		/// </summary>
		public static DateTime InsertNewTimeIntoDate(DateTime dateSource, DateTime timeSource)
		{
			return dateSource.Date.Add(timeSource.TimeOfDay);
		}

		/// <summary>
		/// The days of the month on which aDate's weekday falls, first occurrence first; 0 where a
		/// month has no fifth occurrence.
		/// </summary>
		public static int[] GetDayOfWeekOccurrences(DateTime aDate)
		{
			int[] occurrences = new int[monthlyOccurrenceStrings.Length];
			int daysInMonth = DateTime.DaysInMonth(aDate.Year, aDate.Month);
			int day = ((aDate.Day - 1) % 7) + 1;
			for (int i = 0; i < occurrences.Length && day <= daysInMonth; i++, day += 7)
			{
				occurrences[i] = day;
			}
			return occurrences;
		}

		/// <summary>
		/// Days since 01-Jan-1000.
		/// </summary>
		public static int GetMillenniumDay(DateTime aDate)
		{
			return (aDate.Date - millenniumStart).Days;
		}

		/// <summary>
		/// Months since January 1000.
		/// </summary>
		public static int GetMillenniumMonth(DateTime aDate)
		{
			return (aDate.Year - millenniumStart.Year) * 12 + aDate.Month - 1;
		}

		private static string[] BuildDatesOfMonthStrings()
		{
			string[] dates = new string[32];
			for (int i = 0; i < 31; i++)
			{
				dates[i] = (i + 1).ToString();
			}
			dates[31] = "Last Day";
			return dates;
		}
	}
}
