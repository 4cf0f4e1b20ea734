using System;
using System.Windows.Forms;
using System.Drawing;
using System.IO;

using Sollemex.UtilsBase;
using Sollemex.UILib;
using Sollemex.Utils;

namespace Sollemex.TempoLib
{
	/// <summary>
	/// Represents a persona (human or bot) in a game.
	/// Was later used to describe a participant in a game.
	/// </summary>
	[Serializable]
    public class Persona: System.ICloneable, IIdentify
	{
        // How many default names are there?
        // If this is a higher number than that, we'll mod it, thus allowing for a repeat of made-up names.
        private static int screenNameCounter = 1;

        // Array that contains state of default names. We must get the total.
        // We would like to make the game more fun by avoiding repeats.
        private static string[] defaultNames = null;

        // Original screen name is e.g "Dana" or "Mikey24"
        private string screenName="Persona";

        // Bot owner or human person contact...we need a name
        private string name="Unknown";

        private string description= "";

        private string rating = "1200";
		private int id2=0;
        private int id = 0;
		
		private string avatarFile = "";
		private int standardAvatarIndex = 0;   // 0 to 7

		public static int ScreenNameCounter
		{
			get{return screenNameCounter;}
			set{screenNameCounter= value;}
		}
		
		public string ScreenName
		{
			get{return screenName;}
			set{screenName= value;}
		}

        public string Text
        {
            get { return name; }
            set { name = value; }
        }

		public string Name
		{
			get{return name;}
			set{name= value;}
		}

		// Do not confuse with TEMPO_ID which persists as a decision maker.
		public int Id2
		{
			get{return id2;}
			set{id2= value;}
		}

        public int Id
        {
            get { return id; }
            set { id = value; }
        }

		public string Description
		{
			get{return description;}
			set{description= value;}
		}
		
		public string Rating
		{
			get{return rating;}
			set{rating= value;}
		}

		public int StandardAvatarIndex
		{
			get{return standardAvatarIndex;}
			set{standardAvatarIndex = value;}
		}

        public string AvatarFile
        {
            get { return avatarFile; }
            set { avatarFile = value; }
        }

        public Persona()
        {
			screenName = "Persona " + ScreenNameCounter.ToString();
			
            string exePath = System.Windows.Forms.Application.ExecutablePath;
            exePath = Path.GetDirectoryName(exePath);

			// The avatar index cycles 0 to 7 from the shared counter. For example, counter 10
			// gives avatar 2. The same index picks the default name, so the default name list
			// needs at least 8 entries.
			int avatarIdx = ScreenNameCounter%8;
            int randNumber = SSUtils.GetRandomInt(999);
            standardAvatarIndex = avatarIdx;
            if (defaultNames != null)
                screenName = defaultNames[avatarIdx] + " " + randNumber.ToString();
            name = screenName;
			Id2 = SSUtils.GetStandardIdInt();
			// The counter is static and is bumped on every construction, so it is shared by all
			// personas.
			ScreenNameCounter++;
        }

        public object Clone()
        {
            // The clone is shallow. All fields are strings or ints, so the copy shares no mutable
            // state.
            return this.MemberwiseClone();
        }

        public static void SetDefaultNames(string[] defaultNamesIn)
        {
            defaultNames = defaultNamesIn;
        }

        public static Bitmap StandardAvatarGetBitMap(int avatarIndex)
        {
            // Any index outside 0 to 7 falls back to 0, so the later modulo check never changes
            // anything.
            if (avatarIndex < 0)
                avatarIndex = 0;
			
			if(avatarIndex > 7)
				avatarIndex = 0;
			
            if (avatarIndex < 0 | avatarIndex > 7)     // clip to Person1-8 range
                avatarIndex = avatarIndex % 8;

            // Picks files Person1.png through Person8.png from the executable folder.
            string pngName = SSUtils.appExecutablePath + @"\Person" + (avatarIndex+1) + ".png";
            return UIUtils.OpenBitMap(pngName);
        }

        public override string ToString()
        {
            return screenName;
        }
	}
}
