/*
 * A named container for four string arrays that start empty, listed through ITextString. Name and
 * Text share one field, and the constructor replaces the initial "NLT" with a numbered name.
 */
using System;
using Sollemex.UILib;
using Sollemex.UtilsBase;

namespace Sollemex.TempoLib
{
	[Serializable()]
	public class Translation : ITextString
	{
		private string name = "NLT";	// not language translated
		/// <summary>
		/// Each array starts empty rather than null, so callers can read Length or iterate without
		/// checking for null.
		/// </summary>
		public string[] stringArray1 = new string[0];
		public string[] stringArray2 = new string[0];
		public string[] stringArray3 = new string[0];
		public string[] stringArray4 = new string[0];

		public string Name {get{return name;} set{name=value;}}

		// imp for ITextString interface
		public string Text {get{return name;} set{name=value;}}

		public Translation()
		{
			// Every new instance overwrites the "NLT" initializer with "Translation " followed by
			// the value of SSUtils.GetRandomInt(1000).
			name = "Translation " + SSUtils.GetRandomInt(1000).ToString();
		}

		public override string ToString()
		{
			return name;
		}
	}
 }
