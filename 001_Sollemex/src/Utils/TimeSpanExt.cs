using System;
using System.Windows.Forms;

namespace Sollemex.Utils
{
  /// <summary>Description of TimeSpanExt.</summary>
  ///
  /// <remarks>Provides one-way translation from any number of milliseconds</remarks>
  [Serializable]
  public class TimeSpanExt : System.ICloneable
  {
  // Constructors
      public TimeSpanExt() {}
   
    public TimeSpanExt(int setToMillisecs)
    {
      this.SetToMilliseconds(setToMillisecs);
    }

    // variables
    #region Private Constants

    /// <summary>A constant ticksMultiplierHours of type Int32.</summary>
    private static int ticksMultiplierHours = (int)3600E3; 
    /// <summary>A constant ticksMultiplierMinutes of type Int32.</summary>
    private static int ticksMultiplierMinutes = (int)(1E3 * 60); 
    /// <summary>A constant ticksMultiplierSeconds of type Int32.</summary>
    private static int ticksMultiplierSeconds = (int)1E3; 
    /// <summary>A constant ticksMultiplierDays of type Int32.</summary>
    private static int ticksMultiplierDays = (int)(24 * 1E3 * 3600); 
    /// <summary>A constant ticksMultiplierMilliSec of type Int32.</summary>
    private static int ticksMultiplierMilliSec = 1; 
    /// <summary>A constant oneMinuteInSystemTicks of type System.Int32.</summary>
    private static int oneMinuteInSystemTicks = (int)(6E8); 
    /// <summary>A constant oneSececondInSystemTicks of type System.Int32.</summary>
    private static int oneSececondInSystemTicks = (int)(1E7);
    /// <summary>A constant oneMilliSecInSystemTicks of type Int32.</summary>
    private static int oneMilliSecInSystemTicks = (int)(1E4); 
  #endregion


    #region Private Fields

    /// <summary>A variable showDaysAlways of type System.Boolean.</summary>
    private bool showDaysAlways = false;

    /// <summary>A variable showHoursAlways of type System.Boolean.</summary>
    private bool showHoursAlways = false;

    /// <summary>A variable showMilliseconds of type System.Boolean.</summary>
    private bool showMilliseconds = false;

    /// <summary>A variable showMinutesAlways of type System.Boolean.</summary>
    private bool showMinutesAlways = false;
    private bool showSecondsAlways = true;
    private bool alwaysShowSecsColon = true;

    #endregion

    #region Internal Fields

    /// <summary>A variable timeSpanObj of type System.TimeSpan.</summary>
    private System.TimeSpan timeSpanObj = System.DateTime.Now.TimeOfDay;

    #endregion

    //properties
#region Public Properties

    /// <include file='TimeSpanExt_doc.xml' path='TimeSpan/TimeSpanObj'/>
    public TimeSpan TimeSpanObj
    {
      get { return timeSpanObj; }
      set { timeSpanObj = value; }
    }
   
    /// <include file='TimeSpanExt_doc.xml' path='TimeSpan/TicksMultiplierHours'/>
    public static int TicksMultiplierHours
    {
      get { return ticksMultiplierHours; }
    }
    /// <include file='TimeSpanExt_doc.xml' path='TimeSpan/TicksMultiplierMinutes'/>
    public static int TicksMultiplierMinutes
    {
      get { return ticksMultiplierMinutes; }
    }
    /// <include file='TimeSpanExt_doc.xml' path='TimeSpan/TicksMultiplierSeconds'/>
    public static int TicksMultiplierSeconds
    {
      get { return ticksMultiplierSeconds; }
    }
    /// <include file='TimeSpanExt_doc.xml' path='TimeSpan/TicksMultiplierDays'/>
    public static int TicksMultiplierDays
    {
      get { return ticksMultiplierDays; }
    }
    /// <include file='TimeSpanExt_doc.xml' path='TimeSpan/TicksMultiplierMilliSec'/>
    public static int TicksMultiplierMilliSec
    {
      get { return ticksMultiplierMilliSec; }
    }
    /// <include file='TimeSpanExt_doc.xml' path='TimeSpan/OneMinuteInSystemTicks'/>
    public static int OneMinuteInSystemTicks
    {
      get { return oneMinuteInSystemTicks; }
    }
    /// <include file='TimeSpanExt_doc.xml' path='TimeSpan/OneSececondInSystemTicks'/>
    public static int OneSececondInSystemTicks
    {
      get { return oneSececondInSystemTicks; }
    }
    /// <include file='TimeSpanExt_doc.xml' path='TimeSpan/OneMilliSecInSystemTicks'/>
    public static int OneMilliSecInSystemTicks
    {
      get { return oneMilliSecInSystemTicks; }
    }
    /// <include file='TimeSpanExt_doc.xml' path='TimeSpan/ShowDaysAlways'/>
    public bool ShowDaysAlways
    {
      set { showDaysAlways = value; }
      get { return showDaysAlways; }
    }
    /// <include file='TimeSpanExt_doc.xml' path='TimeSpan/ShowHoursAlways'/>
    public bool ShowHoursAlways
    {
      set { showHoursAlways = value; }
      get { return showHoursAlways; }
    }
    /// <include file='TimeSpanExt_doc.xml' path='TimeSpan/ShowMilliseconds'/>
    public bool ShowMilliseconds
    {
      set { showMilliseconds = value; }
      get { return showMilliseconds; }
    }
    /// <include file='TimeSpanExt_doc.xml' path='TimeSpan/ShowMinutesAlways'/>
    public bool ShowMinutesAlways
    {
      set { showMinutesAlways = value; }
      get { return showMinutesAlways; }
    }
    /// <include file='TimeSpanExt_doc.xml' path='TimeSpan/ShowSecondsAlways'/>
    public bool ShowSecondsAlways
    {
      set { showSecondsAlways = value; }
      get { return showSecondsAlways; }
    }
    public bool AlwaysShowSecsColon
    {
      set { alwaysShowSecsColon = value; }
      get { return alwaysShowSecsColon; }
    }

 #endregion

    //method
#region Public Methods

    /// <include file='TimeSpanExt_doc.xml' path='TimeSpan/SetToNow'/>
    public void SetToNow()
    {
      
      this.timeSpanObj = System.DateTime.Now.TimeOfDay;

    }

    /// <include file='TimeSpanExt_doc.xml' path='TimeSpan/GetTicksFromMilliseconds'/>
    public static long GetTicksFromMilliseconds(int milliSecs)
    {
      return (long)milliSecs * oneMilliSecInSystemTicks;
    }
    public static System.TimeSpan GetTimeSpanFromMilliseconds(int milliSecs)
    {
      long sysTicks = (long)milliSecs * oneMilliSecInSystemTicks;
      return new TimeSpan(sysTicks);
    }
    public static DateTime DateTimeRemoveMillisec(DateTime aDateTime)
    {
      // The rebuilt value takes DateTimeKind.Unspecified and drops both the milliseconds and any
      // sub-millisecond ticks.
      DateTime newDateTime = new DateTime(aDateTime.Year,aDateTime.Month,aDateTime.Day,aDateTime.Hour,
        aDateTime.Minute,aDateTime.Second);
      return newDateTime;
    }
   

    /// <include file='TimeSpanExt_doc.xml' path='TimeSpan/SetToMilliseconds'/>
    public void SetToMilliseconds(int milliSecs)
    {
      long sysTicks = (long)milliSecs * oneMilliSecInSystemTicks;
      this.timeSpanObj = new TimeSpan(sysTicks);
    }

    /// <include file='TimeSpanExt_doc.xml' path='TimeSpan/SetToSeconds'/>
    public void SetToSeconds(int secs)
    {
      // This throws if secs is beyond what a TimeSpan can hold.
      this.timeSpanObj = new TimeSpan(0,0,secs);
 
    }
    /// <include file='TimeSpanExt_doc.xml' path='TimeSpan/SetToTimeSpan'/>
    public void SetToTimeSpan(TimeSpan aTimeSpan)
    {
      this.timeSpanObj = new TimeSpan(aTimeSpan.Ticks);

    }

    /// <include file='TimeSpanExt_doc.xml' path='TimeSpan/IsTimeOfDayPassed'/>
    public static bool IsTimeOfDayPassed(long timeOfDayInTicks)
    {
      bool hasPassed = false;
      System.DateTime currentTime = System.DateTime.Now;

      // True once the current time of day has reached the given time of day, both in ticks.
      if (currentTime.TimeOfDay.Ticks >= timeOfDayInTicks)
      {
        hasPassed = true;
      }

      return hasPassed;
    }
    /// <summary>Creates a string representation of a TimeSpan.</summary>
    ///
    /// <remarks></remarks>
    /// <param name="suppressZeroHour">True to suppress zero hours.</param>
    /// <param name="suppressZeroMin">True to suppress zero minutes.</param>
    /// <param name="suppressSecs">True to suppress seconds.</param>
    /// <param name="suppressMilliSecs">True to suppress milli seconds.</param>
    /// <param name="aTimeSpan">The time span.</param>
    /// <returns>A string representation of a TimeSpan.</returns>
    public static string TimeSpanToString(TimeSpan aTimeSpan, bool suppressZeroHour, bool suppressZeroMin,
      bool suppressSecs, bool suppressMilliSecs)
    {
      string hr = "";
      string min = "";
      string sec = "";
      string millisec = "";
      // A zero hour is dropped only when suppression is asked for; nonzero hours always print, and
      // unpadded.
      if (!(suppressZeroHour & (aTimeSpan.Hours == 0)))
      {
        hr = aTimeSpan.Hours.ToString() + ":";
      }
      // Once hours print, minutes always follow, so 1 h 0 min prints "1:00" and not "1:".
      if (hr != "")
      {
        min = aTimeSpan.Minutes.ToString("d2");
      }
      else if (!(suppressZeroMin & (aTimeSpan.Minutes == 0)))
      {
        min = aTimeSpan.Minutes.ToString("d2");
      }
      if (!suppressSecs)
      {
        // Seconds always start with a colon, so with hours and minutes suppressed, 7 s prints
        // ":07".
        sec = ":" + aTimeSpan.Seconds.ToString("d2");
      }
      if (!suppressMilliSecs)
      {
        millisec = "." + aTimeSpan.Milliseconds.ToString("d3");
      }
      return hr + min + sec + millisec;
    }

    private string CreatePrintString()
    {
      string theTimeStr = "";

      bool iHigherLevel = false;

      // The components are taken from the span's magnitude; a negative span gets its one leading
      // minus sign below.
      TimeSpan magnitude = timeSpanObj.Duration();
      int days = magnitude.Days;
      int hours = magnitude.Hours;
      int minutes = magnitude.Minutes;
      int seconds = magnitude.Seconds;
      int milliseconds = magnitude.Milliseconds;

      if ((days > 0) | showDaysAlways)
      {

        theTimeStr = theTimeStr + days.ToString() + ":";
        iHigherLevel = true;
      }

      if ((hours > 0) | iHigherLevel | showHoursAlways)
      {
        theTimeStr = theTimeStr + hours.ToString("d2") + ":";
        iHigherLevel = true;
      }

      if ((minutes > 0) | iHigherLevel | showMinutesAlways)
      {

        theTimeStr = theTimeStr + minutes.ToString("d2");
        iHigherLevel = true;
      }
      // showSecondsAlways starts true in this class, so a zero span prints ":00" by default rather
      // than "0".
      if ((seconds > 0) | iHigherLevel | showSecondsAlways)
      {
        string szSLeadingColon = "";
        if (alwaysShowSecsColon | iHigherLevel)
        {
          szSLeadingColon = ":";
        }
        theTimeStr = theTimeStr + szSLeadingColon + seconds.ToString("d2");
        iHigherLevel = true;
      }

      if ((milliseconds > 0) & showMilliseconds)
      {
        if (theTimeStr == "")
        {
          theTimeStr = "0";
        }
        theTimeStr = theTimeStr + "." + milliseconds.ToString("d3");
        iHigherLevel = true;
      }
      if (theTimeStr == "")
      {
        theTimeStr = "0";
      }
      // The sign comes from the tick count, since each component holds the magnitude.
      if (timeSpanObj.Ticks < 0)
      {
        theTimeStr = "-" + theTimeStr;
      }

      
      return theTimeStr;
    }

    /// <include file='TimeSpanExt_doc.xml' path='TimeSpan/ToString'/>
    public override string ToString()
    {
      return CreatePrintString();
    }
    #endregion

#region Public ICloneable Member

    /// <summary>Implements Cloneable.Clone</summary>
    /// <returns>Returns a new object copying all internal fields from the original.</returns>
    /// <remarks>See .NET doc for ICloneable.</remarks>
 

    public object Clone()
    {
      
      return this.MemberwiseClone();
    }
    #endregion

  }// end class TimeSpanExt

}//end namespace
