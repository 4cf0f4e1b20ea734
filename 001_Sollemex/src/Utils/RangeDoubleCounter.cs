using System;
using System.Collections;
using System.Collections.Generic;
using System.Threading;
using System.Windows.Forms;
using Sollemex.UtilsBase;

namespace Sollemex.Utils
{
	[Serializable()]
	public class RangeDoubleCounter
	{
		public const int BUMP_METHOD_CONTINUOUS = 0;
		public const int BUMP_METHOD_STOP_AT_LIMITS = 1;
		public const int BUMP_METHOD_AUTOREV_LIMITS = 2;

		private RangeDouble range;
		//
		// limit point 1 must be the lower point, or is ordered as so.
		//
		private double limitPoint1;

		private int bumpMethod = BUMP_METHOD_STOP_AT_LIMITS;

		public const double NEGATIVE1 = -1;
		private double limitPoint2 = 1;

		private double bumpIncrement = 1;

		//
		//the current value.
		//
		private double value;

		public RangeDouble Range
		{
			set
			{
				range = value;
			}
			get
			{
				return range;
			}
		}

		public int BumpMethod
		{
			set
			{
				bumpMethod = value;
			}
			get
			{
				return bumpMethod;
			}
		}

		public double LimitPoint1
		{
			set
			{
				limitPoint1 = value;
			}
			get
			{
				return limitPoint1;
			}
		}

		public double LimitPoint2
		{
			set
			{
				limitPoint2 = value;
			}
			get
			{
				return limitPoint2;
			}
		}

		public double BumpIncrement
		{
			set
			{
				bumpIncrement = value;
			}
			get
			{
				return bumpIncrement;
			}
		}

		public double Value
		{
			set
			{
				// Value is set by adding to zero, so an out of window value is folded or clamped
				// by the bump method just as a bump would be. With AUTOREV_LIMITS, such an
				// assignment can also flip the increment's sign.
				this.value = 0.0;
				this.AddToValue(value);
			}
			get
			{
				return value;
			}
		}

		public double High
		{
			set
			{
				// This changes the range without moving the limit points or the value, so both can
				// end up outside the new range until LimitPointsResetToFullRange is called.
				range.High = value;

			}
			get
			{
				return range.High;
			}
		}

		public double Low
		{
			set
			{
				range.Low = value;

			}
			get
			{
				return range.Low;
			}
		}

		public RangeDoubleCounter(double rangeLow, double rangeHigh)
		{
			range = new RangeDouble(rangeLow, rangeHigh);
			value = range.Low;
			// The limits start at the range ends, so the counter uses the whole range until
			// LimitPoint1 and LimitPoint2 are narrowed.
			LimitPointsResetToFullRange();
		}

		public double BumpValue()
		{
			AddToValue(bumpIncrement);
			return value;
		}

		public void LimitPointsResetToFullRange()
		{
			limitPoint1 = range.Low;
			limitPoint2 = range.High;
			OrderLimitPoints();
		}

		/// <summary>
		/// Keeps limitPoint1 at or below limitPoint2, which ValueAdjustForLimitCrossed relies on.
		/// The LimitPoint setters do not call this, so callers who set both points must call it
		/// themselves.
		/// </summary>
		public void OrderLimitPoints()
		{
			if (limitPoint1 > limitPoint2)
			{
				double swap = limitPoint1;
				limitPoint1 = limitPoint2;
				limitPoint2 = swap;

			}

		}



		//Needs to call ValueAdjustForLimitCrossed()
		public double AddToValue(double addValue)
		{
			double newValue = value + addValue;

			// bump method will have been changed toward the end of the range values.
			newValue = ValueAdjustForLimitCrossed(newValue);

			value = newValue;
			return newValue;
		}

		/// <summary>
		/// The limit points make a window inside the range. CONTINUOUS carries the overshoot
		/// around, STOP_AT_LIMITS clamps, and AUTOREV_LIMITS clamps and reverses direction. Example
		/// with limits [0, 10], value 9 and increment 3: CONTINUOUS gives 2, STOP gives 10, and
		/// AUTOREV gives 10 with the increment now -3.
		/// </summary>
		double ValueAdjustForLimitCrossed(double newValue)
		{
			double difference;

			if (newValue < limitPoint1)
			{
				switch (bumpMethod)
				{
					//------------------------------------
					case BUMP_METHOD_CONTINUOUS:
						// The difference is not reduced modulo the window width. A step larger
						// than the window can land outside the window, and the final range check
						// below catches that.
						difference = limitPoint1 - newValue;
						newValue = limitPoint2 - difference;
						break;

					//------------------------------------
					case BUMP_METHOD_STOP_AT_LIMITS:
						newValue = limitPoint1;
						break;

					//------------------------------------
					case BUMP_METHOD_AUTOREV_LIMITS:
						newValue = limitPoint1;
						// Flipping the sign is a side effect on the counter. After this, later
						// calls to BumpValue move in the other direction until the opposite limit
						// flips it back.
						bumpIncrement = this.bumpIncrement * NEGATIVE1;
						break;
					//------------------------------------
					default:     //case BUMP_METHOD_STOP_AT_LIMITS:
						newValue = limitPoint1;
						break;
						//------------------------------------
				}
			}
			else if (newValue > limitPoint2)
			{
				switch (bumpMethod)
				{
					//------------------------------------
					case BUMP_METHOD_CONTINUOUS:
						difference = newValue - limitPoint2;
						newValue = limitPoint1 + difference;
						break;

					//------------------------------------
					case BUMP_METHOD_STOP_AT_LIMITS:
						newValue = limitPoint2;
						break;

					//------------------------------------
					case BUMP_METHOD_AUTOREV_LIMITS:
						newValue = limitPoint2;
						bumpIncrement = this.bumpIncrement * NEGATIVE1;
						break;

					//------------------------------------
					default:    //case BUMP_METHOD_STOP_AT_LIMITS:
						newValue = limitPoint2;
						break;
						//------------------------------------
				}
			}
			// Last of all it needs to be checked that it is in range.
			// Newvalue isnt in the range [0,1] we know it must not
			// have exceeded a limit point in the form [0.1, .9] so we
			// can just set newValue to the lower limit point without
			// having the limit points outside the range-end points.
			if (!IsInRange(newValue))
			{
				newValue = limitPoint1;
			}

			return newValue;
		}


		public bool IsInRange(double checkValue)
		{
			return range.IsInRange(checkValue);
		}

		public override string ToString()
		{
			return range.ToString();
		}

	}
}
