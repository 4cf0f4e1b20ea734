/*
 * Holds a closed double interval whose ends are reordered after the constructor and after either
 * end is set, so Low does not exceed High.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Threading;
using System.Windows.Forms;
using Sollemex.UtilsBase;

namespace Sollemex.Utils
{
	/// <summary>
	/// A range of doubles that is inclusive of both ends.  If the ends are given
	/// in the wrong order they are swapped.
	/// </summary>
	[Serializable()]
	public class RangeDouble
	{
		private double high;

		private double low;

		public double High
		{
			set
			{
				high = value;
				// Setting an end past the other swaps them, so High = 1 on [2 to 5] gives [1 to
				// 2].
				OrderEndPoints();
			}
			get
			{
				return high;
			}
		}

		public double Low
		{
			set
			{
				low = value;
				OrderEndPoints();
			}
			get
			{
				return low;
			}
		}

		public RangeDouble(double rangeLow, double rangehigh)
		{
			low = rangeLow;
			high = rangehigh;
			OrderEndPoints();
		}

		void OrderEndPoints()
		{
			if (low > high)
			{
				double swap = low;
				low = high;
				high = swap;
			}
		}


		/// <summary>
		/// Clamps to the nearer end, so 7 on [2 to 5] gives 5; NaN fails both comparisons and comes
		/// back unchanged.
		/// </summary>
		public double ClosestInRangeValue(double checkValue)
		{
			double returnValue;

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


		public bool IsInRange(double checkValue)
		{
			bool val = false;

			if (checkValue >= low && checkValue <= high)
			{
				val = true;
			}
			return val;
		}


		public override string ToString()
		{
			return "Range [" + this.low.ToString() + " to " + this.high.ToString() + "]";

		}


	}
}
