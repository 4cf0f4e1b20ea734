using System;
using System.Collections;
using System.Collections.Generic;
using System.Threading;
using System.Windows.Forms;
using Sollemex.UtilsBase;

namespace Sollemex.Utils
{
	/// <summary>
	/// An integer range that is inclusive of both ends.  So the range [0 to 100]
	/// includes 0 and 100 in the range.  If the ends are given in the wrong order
	/// they are swapped.
	/// </summary>
	[Serializable()]
	public struct Range
	{
		private Int64 high;

		private Int64 low;

		public int High
		{
			set
			{
				high = value;
			}
			get
			{
				return (int)high;
			}
		}

		public int Low
		{
			set
			{
				low = value;
			}
			get
			{
				return (int)low;
			}
		}

		public Int64 HighInt64
		{
			set
			{
				high = value;
			}
			get
			{
				return high;
			}
		}

		public Int64 LowInt64
		{
			set
			{
				low = value;
			}
			get
			{
				return low;
			}
		}

		/// <summary>
		/// Only the constructors call this. The High and Low setters assign directly and can leave
		/// low above high, which makes IsInRange false for every value.
		/// </summary>
		void EnsureLowIsLow()
		{
			if (low > high)
			{
				Int64 swap = low;
				low = high;
				high = swap;
			}
		}

		public Range(int rangeLow, int rangehigh)
		{
			low = rangeLow;
			high = rangehigh;
			EnsureLowIsLow();
		}

		public Range(Int64 rangeLow, Int64 rangehigh)
		{
			low = rangeLow;
			high = rangehigh;
			EnsureLowIsLow();
		}

		/// <summary>
		/// Comparing the int argument against Int64 ends needs no cast. The result is cast back to
		/// int, so an end outside int range truncates.
		/// </summary>
		public int ClosestInRangeValue(int checkValue)
		{
			Int64 returnValue;

			returnValue = checkValue;
			if (checkValue < low)
			{
				returnValue = low;
			}

			if (checkValue > high)
			{
				returnValue = high;
			}

			return (int)returnValue;
		}

		public Int64 ClosestInRangeValue(Int64 checkValue)
		{
			Int64 returnValue;

			returnValue = checkValue;
			if (checkValue < low)
			{
				returnValue = low;
			}

			if (checkValue > high)
			{
				returnValue = high;
			}

			return returnValue;
		}



		/// <summary>
		/// This checks if one number is between two other numbers inclusivly.
		/// Note the range where low = 0, high = 7 and checkValue = 0 is valid.
		/// </summary>
		/// <param name="checkValue">A value to see if it is inclusively between two other numbers.</param>
		/// <returns>True or false for if the checkValue is inclusively between two other numbers.</returns>
		public bool IsInRange(int checkValue)
		{
			bool val = false;

			if (checkValue >= low && checkValue <= high)
			{
				val = true;
			}
			return val;
		}


		/// <summary>
		/// See the comment for  this Method: bool IsInRange(int checkValue)
		/// </summary>
		/// <param name="checkValue">A value to see if it is inclusively between two other numbers.</param>
		/// <returns>True or false for if the checkValue is inclusively between two other numbers.</returns>
		public bool IsInRange(Int64 checkValue)
		{
			bool val = false;

			if (checkValue >= low && checkValue <= high)
			{
				val = true;
			}
			return val;
		}



		public static Range GetValidIntegerRange()
		{
			// Int32.MinValue and Int32.MaxValue are widened to Int64 here, so the int High and Low
			// getters of this range round-trip unchanged.
			return new Range(Int32.MinValue, Int32.MaxValue);
		}

		public static Range GetValidPositiveIntegerRange()
		{
			return new Range(0, Int32.MaxValue);
		}

		public static Range GetValidNegativeIntegerRange()
		{
			return new Range(Int32.MinValue, 0);
		}

		public override string ToString()
		{
			return "[" + this.low.ToString() + " to " + this.high.ToString() + "]";

		}

	}
}
