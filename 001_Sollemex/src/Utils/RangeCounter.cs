/*
 * Steps a 64-bit value through a Range by a fixed increment in either direction and wraps to the
 * opposite end when it leaves the range. The int properties are casts of the same 64-bit fields,
 * and Reset jumps back to a stored reset value.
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
	public struct RangeCounter
	{
		private Range range;
		private Int64 bumpIncrement;

		private Int64 resetValue;

		private Int64 currentValue;

		public Range Range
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

		public Int64 BumpIncrementInt64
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

		public int BumpIncrement
		{
			set
			{
				bumpIncrement = value;

			}
			get
			{
				return (int)bumpIncrement;
			}
		}

		public int ResetValue
		{
			set
			{
				resetValue = value;
			}
			get
			{
				return (int)resetValue;
			}
		}

		public Int64 ResetValueInt64
		{
			set
			{
				resetValue = value;
			}
			get
			{
				return resetValue;
			}
		}

		public Int64 MaxValueInt64
		{
			get
			{
				return this.range.High;
			}
		}

		public Int64 MinValueInt64
		{
			get
			{
				return this.range.Low;
			}
		}

		public int MaxValue
		{
			get
			{
				return this.range.High;
			}
		}

		public int MinValue
		{
			get
			{
				return this.range.Low;
			}
		}

		public int Value
		{
			set
			{
				currentValue = value;
				// An assigned value outside the range is replaced by the opposite end, so 12 in [0
				// to 9] becomes 0 and -1 becomes 9.
				currentValue = FindWrapAroundValue();
			}
			get
			{
				return (int)currentValue;
			}
		}

		public Int64 ValueInt64
		{
			set
			{
				currentValue = value;
				currentValue = FindWrapAroundValue();
			}
			get
			{
				return currentValue;
			}
		}

		public RangeCounter(int rangeLowIn, int rangehighIn, int resetValueIn, int bumpIncrementIn,
																			 int currentValueIn)
		{
			range = new Range(rangeLowIn, rangehighIn);
			resetValue = resetValueIn;
			bumpIncrement = bumpIncrementIn;
			// Neither the reset value nor the current value is checked against the range here.
			currentValue = currentValueIn;
		}

		public RangeCounter(Int64 rangeLowIn, Int64 rangehighIn, Int64 resetValueIn,
										Int64 bumpIncrementIn, Int64 currentValueIn)
		{
			range = new Range(rangeLowIn, rangehighIn);
			resetValue = resetValueIn;
			bumpIncrement = bumpIncrementIn;
			currentValue = currentValueIn;
		}

		/// <summary>
		/// Uses rangeLowIn as both the start and reset value and counts by 1; if the ends are
		/// passed swapped, Range orders them but rangeLowIn is still used as given.
		/// </summary>
		public RangeCounter(int rangeLowIn, int rangehighIn)
		{
			range = new Range(rangeLowIn, rangehighIn);
			resetValue = rangeLowIn;
			bumpIncrement = 1;
			currentValue = rangeLowIn;
		}

		/// <summary>
		/// Wrapping jumps to the far end rather than carrying the remainder: in [0 to 9] with
		/// increment 3, 8 bumps to 11 and lands on 0, not 1.
		/// </summary>
		Int64 FindWrapAroundValue()
		{
			Int64 val = currentValue;

			if (val > range.HighInt64)
			{
				val = range.LowInt64;
			}
			if (val < range.LowInt64)
			{
				val = range.HighInt64;
			}

			return val;
		}

		public int BumpInReverse()
		{
			currentValue -= bumpIncrement;
			if (!range.IsInRange(currentValue))
			{
				currentValue = this.FindWrapAroundValue();
			}
			return (int)currentValue;
		}

		public int Bump()
		{
			currentValue += bumpIncrement;
			if (!range.IsInRange(currentValue))
			{
				currentValue = this.FindWrapAroundValue();
			}
			return (int)currentValue;
		}


		/// <summary>
		/// Sets the stored reset value as it is, with no wrap into the range.
		/// </summary>
		public void Reset()
		{
			currentValue = resetValue;

		}

		public override string ToString()
		{
			return this.currentValue.ToString();

		}

	}
}
