/*
 * Wraps a string with the double parsed from it, a flag for whether parsing worked, and a message
 * describing the result. Building the struct with a string, or assigning StringValue, reruns the
 * parse and resets all four fields together. Setting DoubleValue directly changes only the number
 * and leaves the string, flag and message as they were.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Threading;
using System.Windows.Forms;
using Sollemex.UtilsBase;

namespace Sollemex.Utils
{
//=====================================================================================

	public struct DoubleFromString
	{
		private string resultMessage;
		private double doubleValue;
		private bool hasAValue;
		private string stringValue;

		public string ResultMessage
		{
			set
			{
				resultMessage = value;
			}
			get
			{
				return resultMessage;
			}
		}

		public double DoubleValue
		{
			set
			{
				doubleValue = value;
			}
			get
			{
				return doubleValue;
			}
		}

		public bool HasValue
		{
			get
			{
				return hasAValue;
			}
		}

		public string StringValue
		{
			set
			{
				ConvertToDouble(value);
			}
			get
			{
				return stringValue;
			}
		}

		public DoubleFromString(string aString)
		{
			// A struct constructor must assign every field before it may call an instance method,
			// so these lines repeat the resets that ConvertToDouble performs.
			doubleValue = 0.0;
			hasAValue = true;
			stringValue = aString;
			resultMessage = "The string converted successfully.";
			ConvertToDouble(aString);
		}

		private void ConvertToDouble(string aString)
		{
			doubleValue = 0.0;
			hasAValue = true;
			stringValue = aString;
			resultMessage = "The string converted successfully.";

			try
			{
				// Like the integer version, this parses in the current culture, so the decimal
				// separator depends on the machine's settings.
				doubleValue = double.Parse(stringValue);
			}
			catch
			{
				// On failure doubleValue stays 0.0, so callers must check HasValue. A null string
				// also ends up here, because double.Parse throws on null.
				hasAValue = false;
				resultMessage = "Error: Either a non numeric character was encountered " +
												"or the number is too large in string '" + stringValue + "'";
			}
		}

		public override string ToString()
		{
			return stringValue;
		}
	}
}
