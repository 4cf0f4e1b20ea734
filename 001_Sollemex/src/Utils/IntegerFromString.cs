/*
 * Parses a string into a 64-bit integer and keeps the outcome: the original text, the parsed
 * value, whether parsing succeeded and a message. Assigning StringValue reparses and replaces all
 * of that state.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Threading;
using System.Windows.Forms;
using Sollemex.UtilsBase;

namespace Sollemex.Utils
{
	public struct IntegerFromString
	{
		private string resultMessage;
		private Int64 intValue;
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

		public Int64 ValueInt64
		{
			get
			{
				return intValue;
			}
		}

		/// <summary>
		/// Narrows the 64-bit value; when it does not fit in an int, zero is returned and
		/// ResultMessage is overwritten with an error, so "3000000000" parses but reads here as 0.
		/// </summary>
		public int ValueInt32
		{
			get
			{
				int intValOut = 0;
				try
				{
					intValOut = Convert.ToInt32(this.intValue);
				}
				catch
				{
					resultMessage = "Error: Value was out of range for 32 bit Integer, zero is returned";
				}
				return intValOut;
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
				ConvertToInt64(value);
			}
			get
			{
				return stringValue;
			}
		}

		public IntegerFromString(string aString)
		{
			intValue = 0;
			hasAValue = true;
			stringValue = aString;
			resultMessage = "The string converted successfully.";
			ConvertToInt64(aString);
		}

		/// <summary>
		/// Resets every field before parsing, so a failed parse leaves the value at zero and
		/// HasValue false; null input also lands in the catch because Int64.Parse throws on it.
		/// </summary>
		private void ConvertToInt64(string aString)
		{
			intValue = 0;
			hasAValue = true;
			stringValue = aString;
			resultMessage = "The string converted successfully.";

			try
			{
				intValue = Int64.Parse(stringValue);
			}
			catch
			{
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
