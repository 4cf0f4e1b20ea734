/*
 * Pairs a display name with a string id; ToString, Text and Name all give the name, so list
 * controls show it directly.
 */
using System;

using System.Windows.Forms;
using System.Drawing;

using Sollemex;
using Sollemex.UtilsBase;

namespace Sollemex.UILib {
	public class NameIdPair : ICloneable, ITextString {

		private string name = "NameIdPair";
		private string id = "****";

		#region Properties
		
		public string Text {
			set { name = value; }
			get { return name; }
		}

		public string Name {
			set { name = value; }
			get { return name; }
		}

		public string Id {
			set { id = value; }
			get { return id; }
		}
	
		#endregion



		#region Constructor and Init

		public NameIdPair() {
			// The default pair gets a random 8-character alphanumeric id and uses it as its name
			// too.
			id = GetNewId();
			name = id;
		}
	
		public NameIdPair(string aName, string anId) {
			id = anId;
			name = aName;
		}

		public static string GetNewId() {
			return SSUtils.GetRandomString(8, SSUtils.STRING_TYPE_ALPHANUMERIC, true);
		}

		#endregion
	
  
		#region ICloneable Members

		/// <summary>
		/// Both fields are strings, so the shallow copy shares nothing that can change.
		/// </summary>
		public object Clone() {
			return this.MemberwiseClone();
		}

		#endregion



		#region Misc Methods
		
		public override string ToString() {
			return this.name;
		}

		#endregion


	} // End class NameIdPair
} // End namespace
