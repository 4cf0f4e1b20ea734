/*
 * A named saved preset that pairs a TimeControl with a GameTypeInfo. Name and Text both read and
 * write the same field, and ToString returns it, so a list that shows ITextString items always
 * displays the current name.
 */
using System;
using Sollemex.UILib;
using Sollemex.UtilsBase;

namespace Sollemex.TempoLib
{
	[Serializable()]
	public class Favorite2 : ITextString
	{
		private string name = "a Favorite";
		/// <summary>
		/// Both objects are null until a caller assigns them through their properties.
		/// </summary>
		private TimeControl timeControlObj;
		private GameTypeInfo gameTypeInfoObj;

		public string Name {get{return name;} set{name=value;}}

		// imp for ITextString interface
		public string Text {get{return name;} set{name=value;}}

		public TimeControl TimeControlObj {get{return timeControlObj;} set{timeControlObj=value;}}
		public GameTypeInfo GameTypeInfoObj {get{return gameTypeInfoObj;} set{gameTypeInfoObj=value;}}		

		public Favorite2()
		{
			// The default name is replaced by "Favorite " followed by the value of
			// SSUtils.GetRandomInt(1000), for example "Favorite 42".
			name = "Favorite " + SSUtils.GetRandomInt(1000).ToString();
		}

		public override string ToString()
		{
			return name;
		}
	}
}
