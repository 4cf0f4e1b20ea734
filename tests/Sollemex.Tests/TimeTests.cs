/*
 * Exercises the timing types. TimeSpanMod and TimeSpanExt hold millisecond durations and format
 * them, StopWatchTimer runs a count-down or count-up clock with tick and expiry callbacks, and
 * TimeIntervalChecker measures an interval that can be paused. The count-down test pumps Windows
 * messages with Application.DoEvents until expiry or a five-second limit, so the timer's callbacks
 * can run while the test thread waits.
 */
using System;
using System.Threading;
using System.Windows.Forms;
using Sollemex.Utils;
using Sollemex.UtilsBase;
using Xunit;

namespace Sollemex.Tests
{
    public class TimeTests
    {
        [Fact]
        public void TimeValuesHoldSetAndFormat()
        {
            TimeSpanMod span = new TimeSpanMod(0);
            span.SetTime(83000);
            // 83,000 ms is 1 minute 23 seconds, shown as "01:23"; hours appear only when
            // ShowHoursAlways is set.
            Assert.Equal("01:23", span.ToString());
            span.ShowHoursAlways = true;
            Assert.Equal("00:01:23", span.ToString());
            // Setting a component rebuilds the total and keeps its sign: +5 ms gives 83,005, and
            // after Negate, Seconds = 24 gives -(60,000 + 24,000 + 5).
            span.Milliseconds = 5;
            Assert.Equal(83005, span.TotalTicksInMilliseconds);
            span.Negate();
            span.Seconds = 24;
            Assert.Equal(-84005, span.TotalTicks);
            // 30 days plus 61 s splits into Days 30 and Seconds 1; setting Days rewrites only the
            // day part.
            span.SetTime(30L * 86400000 + 61000);
            Assert.Equal(30, span.Days);
            Assert.Equal(1, span.Seconds);
            span.Days = 40;
            Assert.Equal(40L * 86400000 + 61000, span.TotalTicks);
            // ResetToNow holds the current time of day with Days 0, so the total equals the sum of
            // its components.
            span.ResetToNow();
            Assert.Equal(span.TotalTicks, span.Hours * 3600000L + span.Minutes * 60000 + span.Seconds * 1000 + span.Milliseconds);
            Assert.Equal(0, span.Days);

            // 3,723,004 ms is 1 h 2 min 3 s 4 ms. A negative span is prefixed with "-" and drops
            // zero hours. IsTimeOfDayPassed takes ticks: 0 has passed, a full day has not.
            TimeSpanExt ext = new TimeSpanExt(3723004);
            Assert.Equal("01:02:03", ext.ToString());
            ext.ShowMilliseconds = true;
            Assert.Equal("01:02:03.004", ext.ToString());
            ext.TimeSpanObj = new TimeSpan(0, 0, 5);
            Assert.Equal(5000, ext.TimeSpanObj.TotalMilliseconds);
            ext.TimeSpanObj = TimeSpan.FromSeconds(-65);
            Assert.Equal("-01:05", ext.ToString());
            Assert.True(TimeSpanExt.IsTimeOfDayPassed(0));
            Assert.False(TimeSpanExt.IsTimeOfDayPassed(TimeSpan.TicksPerDay));

            Assert.Equal("00:01:23", SSUtils.GetFormattedTime(83000, 0, 3));
            Assert.Equal("01:23", SSUtils.TimeTextGet(83000, false));
            Assert.Equal("00:00", SSUtils.TimeTextGet(0, false));
        }

        [Fact]
        public void StopWatchCountsDownAndExpires()
        {
            StopWatchTimer timer = new StopWatchTimer(0);
            timer.Interval = 20;
            timer.IsCountDownTimer = true;
            // The reset gives 5,000 ms and AddSeconds(2) makes 7,000. AdjustClockTime then sets
            // 3,000 remaining, shown as ":03".
            timer.TimerResetValueInMilliSecs = 5000;
            timer.Reset();
            timer.AddSeconds(2);
            Assert.Equal(7000, timer.TicksRemainingInMilliSecs);
            timer.AdjustClockTime(3000);
            Assert.Equal(3000, timer.TicksRemainingInMilliSecs);
            Assert.Equal(":03", timer.ToString());

            int ticks = 0;
            bool expired = false;
            // 100 ms left with a 20 ms interval, so expiry comes within a few ticks; expiry stops
            // the timer and leaves under a second remaining.
            timer.AdjustClockTime(100);
            timer.IntervalTickCallback = t => ticks++;
            timer.CountDownExpiredCallback = t => expired = true;
            timer.Start();
            Assert.True(timer.TimerIsRunning);
            DateTime giveUp = DateTime.Now.AddSeconds(5);
            while (!expired && DateTime.Now < giveUp)
            {
                Application.DoEvents();
                Thread.Sleep(5);
            }
            Assert.True(expired);
            Assert.True(timer.TimerExpired);
            Assert.False(timer.TimerIsRunning);
            Assert.True(ticks > 0);
            Assert.Equal(0, timer.TicksRemainingInMilliSecs / 1000);
        }

        [Fact]
        public void StopWatchCountsUpAndStops()
        {
            StopWatchTimer timer = new StopWatchTimer(0);
            timer.IsCountDownTimer = false;
            timer.TimerResetValueInSeconds = 60;
            // For a count-up timer, Reset starts from zero rather than the 60 s value: +65 s shows
            // "1:05", -5 s leaves 60 s, and about 50 ms of running lands within the asserted
            // range.
            timer.Reset();
            timer.AddSeconds(65);
            Assert.Equal("1:05", timer.ToString());
            timer.AddSeconds(-5);
            timer.Start();
            Thread.Sleep(50);
            timer.Stop();
            Assert.False(timer.TimerIsRunning);
            Assert.InRange(timer.TotalTicksInMilliSeconds, 60040, 61000);
        }

        [Fact]
        public void TimeIntervalCheckerPausesAndResumes()
        {
            // A 150 ms interval: 50 ms pass, then the 200 ms pause is not counted. After Resume
            // about 100 ms remain, so the 150 ms sleep expires it. Reset returns the checker to
            // STATE_READY.
            TimeIntervalChecker checker = new TimeIntervalChecker(150);
            checker.Start();
            Assert.False(checker.IsExpired);
            Thread.Sleep(50);
            checker.Pause();
            Assert.True(checker.IsPaused);
            Thread.Sleep(200);
            Assert.False(checker.IsExpired);
            checker.Resume();
            Assert.False(checker.IsExpired);
            Thread.Sleep(150);
            Assert.True(checker.IsExpired);
            checker.Reset();
            Assert.Equal(TimeIntervalChecker.STATE_READY, checker.TimerState);
            Assert.False(checker.IsExpired);
        }
    }
}
