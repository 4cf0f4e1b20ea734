/*
 * Tracks elapsed and remaining time against a fixed interval in milliseconds by reading the system
 * clock only when asked, without running a timer of its own. Start moves the checker from Ready to
 * Running, and later calls toggle between Running and Paused. Pause adds the running slice to
 * accumulatedTicks, and Resume computes a new expiry from the time still left. IsExpired, the
 * elapsed and remaining readings, and ToString all go through ElaspedTimeCalc, which uses
 * timerState, accumulatedTicks and lastStartTimeTicks. Reset and ResetFromLastExpireTime both
 * return the state to Ready.
 */
using System;

namespace Sollemex.Utils
{
  /// <summary>Description of TimeIntervalChecker.</summary>
  ///
  public class TimeIntervalChecker
  {
    #region Public Constants
    /// <summary>
    /// The state values double as indexes into timerStateStrings, so their order and that array's
    /// order must match.
    /// </summary>
    public const int STATE_READY = 0;
    public const int STATE_STOPPED = 1;
    public const int STATE_PAUSED = 2;
    public const int STATE_RUNNING = 3;
    #endregion

    #region Private Fields
    private int intervalInMillisecs = 1000;
    private int timerState = STATE_READY;
    private long accumulatedTicks = 0;
    private long lastStartTimeTicks = 0;
    private long expireTimeTicks = 0;
    private DateTime startTime = DateTime.Now;
    private DateTime currTime = DateTime.Now;

    private const long oneMilliSecInSystemTicks = 10000;

    #endregion
   // constructors
    /// <summary>The ctor for TimeIntervalChecker.</summary>
    public TimeIntervalChecker(int intervalInMillisecsIn)
    {
        intervalInMillisecs = intervalInMillisecsIn;
                
        // Reset uses intervalInMillisecs to compute expireTimeTicks, so the interval has to be
        // assigned before this call.
        Reset();
    }
    public static string[] timerStateStrings = { "Ready", "Stopped", "Paused", "Running" };
   

    
      #region Public Properties
    /// <include file='TimeIntervalChecker_doc.xml' path='TimeIntervalChecker/TimerState'/>
    public int TimerState
    {
      set
      {
        timerState = value;
      }
      get
      {
        return timerState;
      }
    }
    /// <include file='TimeIntervalChecker_doc.xml' path='TimeIntervalChecker/TimeIntervalInMilliSecs'/>
    public int IntervalInMillisecs
    {
      set 
      {
        intervalInMillisecs = value;
      }
      get
      {
        return intervalInMillisecs;
      }
    }
    /// <include file='TimeIntervalChecker_doc.xml' path='TimeIntervalChecker/IsExpired'/>
    public bool IsExpired
    {
      get
      {
        bool iStatus = false;

        currTime = System.DateTime.Now;

        // While paused, expiry is judged from the accumulated elapsed time, because the wall clock
        // keeps moving. In every other state, the current tick count is compared with
        // expireTimeTicks.
        if (timerState == STATE_PAUSED)
        {

          if (RemainingTimeCalc() <= 0)
          {
            iStatus = true;
          }
        }
        else
        {
          if (currTime.Ticks >= expireTimeTicks)
          {
            iStatus = true;
          }
        }        
        return iStatus;
      }
    }
    /// <include file='TimeIntervalChecker_doc.xml' path='TimeIntervalChecker/IsPaused'/>
    public bool IsPaused
    {
      get
      {
        bool iStatus = false;
        if (timerState == STATE_PAUSED)
        {
          iStatus = true;
        }
        return iStatus;
      }
    }
    /// <include file='TimeIntervalChecker_doc.xml' path='TimeIntervalChecker/ElaspedTimeInMillisecs'/>
    public int ElaspedTimeInMillisecs
    {
      get
{ 
        int iMiliSec;
        iMiliSec = (ElaspedTimeCalc());
        return iMiliSec;
      }
    }
    /// <include file='TimeIntervalChecker_doc.xml' path='TimeIntervalChecker/ElaspedTime_TimeSpan'/>
    public System.TimeSpan ElaspedTime
    {
      get
      {
        return new TimeSpan(ElaspedTimeCalc() * oneMilliSecInSystemTicks);
      }
    }
    /// <include file='TimeIntervalChecker_doc.xml' path='TimeIntervalChecker/RemainingTimeInMillisecs'/>
    public int RemainingTimeInMillisecs
    {
      get
      {
        int iMiliSec;
        iMiliSec = (RemainingTimeCalc());
        return iMiliSec;
      }
    }
    /// <include file='TimeIntervalChecker_doc.xml' path='TimeIntervalChecker/RemainingTime_TimeSpan'/>
    public System.TimeSpan RemainingTime
    {
      get
      {
        return new TimeSpan(RemainingTimeCalc() * oneMilliSecInSystemTicks);
      }
    }

#endregion



#region Public Methods
    /// <include file='TimeIntervalChecker_doc.xml' path='TimeIntervalChecker/ForceExpiration'/>
    public void ForceExpiration()
    {
        DateTime currentTime = System.DateTime.Now;

        // Expiry becomes the current moment, so IsExpired turns true at once in any state except
        // Paused, where only the remaining time counts.
        expireTimeTicks = currentTime.Ticks;      

    }
    /// <include file='TimeIntervalChecker_doc.xml' path='TimeIntervalChecker/Start'/>
    public void Start() 
{
      // In Ready, the clock restarts before running, and Paused resumes. Running pauses; in
      // Stopped, Pause does nothing, so the state stays Stopped.
      switch (timerState)
      {
          case STATE_READY:
            Reset();
            timerState = STATE_RUNNING;
            break;
          case STATE_PAUSED:  
            Resume();
            break;
          default:
            Pause();
            break;
      }
      
    }
    /// <include file='TimeIntervalChecker_doc.xml' path='TimeIntervalChecker/Pause'/>
    public void Pause()
    {
      if (timerState == STATE_RUNNING)
      {
        DateTime currTime = DateTime.Now;
        // Only the slice since the last start or resume is added, so repeated pause and resume
        // cycles sum correctly.
        accumulatedTicks = accumulatedTicks + (currTime.Ticks - lastStartTimeTicks);
        timerState = STATE_PAUSED;
      }
      
    }
    /// <include file='TimeIntervalChecker_doc.xml' path='TimeIntervalChecker/Resume'/>
    public void Resume()
    {
      if (timerState == STATE_PAUSED)
      {
        DateTime currTime = DateTime.Now;
        lastStartTimeTicks = currTime.Ticks;
        startTime = DateTime.Now;
        // Remaining time is read while the state is still Paused, so it comes from
        // accumulatedTicks alone. Example: with a 1000 ms interval paused after 400 ms, expiry
        // becomes now plus 600 × 10,000 ticks.
        expireTimeTicks = lastStartTimeTicks + (RemainingTimeCalc() * oneMilliSecInSystemTicks);
        timerState = STATE_RUNNING;
      }
    }
    /// <include file='TimeIntervalChecker_doc.xml' path='TimeIntervalChecker/Reset'/>
    public void Reset()
    {
        DateTime currTime = DateTime.Now;
        accumulatedTicks = 0;
        lastStartTimeTicks = currTime.Ticks;
        // oneMilliSecInSystemTicks is a long, so large intervals do not overflow int.
        expireTimeTicks = lastStartTimeTicks + (intervalInMillisecs * oneMilliSecInSystemTicks);
        timerState = STATE_READY;
    }

    /// <include file='TimeIntervalChecker_doc.xml' path='TimeIntervalChecker/ResetFromLastExpireTime'/>
    public void ResetFromLastExpireTime()
    {
      // The next period is measured from the previous expiry rather than from now, so periodic
      // checks do not drift. Example: a 1000 ms interval moves expiry forward by exactly
      // 10,000,000 ticks. accumulatedTicks and lastStartTimeTicks are left unchanged.
      startTime = new DateTime(expireTimeTicks);
      expireTimeTicks = startTime.Ticks + (intervalInMillisecs * oneMilliSecInSystemTicks);
      timerState = STATE_READY;
    }
#endregion

#region Private Methods
    private int ElaspedTimeCalc()
    {
      currTime = System.DateTime.Now;

      int iMiliSec = 0;
      
      // Ready and Stopped both report zero elapsed time. The divisor is TimeSpanMod's static,
      // settable OneMilliSecInSystemTicks. Example: running for 25,000,000 ticks with 12,000,000
      // accumulated gives 3700 ms.
      if (timerState == STATE_PAUSED)
      {
        iMiliSec = (int)(accumulatedTicks / TimeSpanMod.OneMilliSecInSystemTicks);         
      }
      if (timerState == STATE_RUNNING)
      {        
        iMiliSec = (int)(((currTime.Ticks - lastStartTimeTicks) + accumulatedTicks) / TimeSpanMod.OneMilliSecInSystemTicks);         
      }
      return iMiliSec;
    }
    private int RemainingTimeCalc()
    {
      currTime = System.DateTime.Now;
      // The result goes negative once the interval has passed, which the paused branch of
      // IsExpired relies on with its <= 0 check.
      return this.intervalInMillisecs - ElaspedTimeCalc();
        
    }
#endregion

    /// <include file='TimeIntervalChecker_doc.xml' path='TimeIntervalChecker/ToString'/>
public override string ToString()
    {
      return ElaspedTime.ToString();
    }
  }//end class
}//end namespace
