/*
 * Names a list of ColorGroup pairs as a theme. A new theme gets a random four-character
 * alphanumeric suffix and one black-on-white group. Clone copies it under a numbered name with a
 * cloned group list.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Sollemex.UtilsBase;

namespace Sollemex.UILib
{
	/// <summary>
	/// ColorTheme is a pallette of color pairs. It has a name.
	/// </summary>
	[Serializable]
	public class ColorTheme : ICloneable
	{

		#region static stuff
		public static int classCtr = 1;
		#endregion

		#region getters and setters

		public string Name { get { return name; } set { name = value; } }

		private string name = "Color Theme";

		#endregion

		#region constructors
		public ColorTheme()
		{
			this.name = NewNameGet();

			ColorGroup cg = new ColorGroup();
			this.colorGroupList.Add(cg);
		}

		private string NewNameGet()
		{
			return "Color Theme-" + SSUtils.GetRandomString(4, SSUtils.STRING_TYPE_ALPHANUMERIC, true);
		}//eom
		#endregion


		#region Var decs
		/// <summary>
		/// The Colorgroups in this theme.
		/// </summary>
		public List<ColorGroup> colorGroupList = new List<ColorGroup>() ;
		#endregion

		#region ICloneable Members

		public object Clone()
		{
			ColorTheme copy = (ColorTheme)this.MemberwiseClone();
			// classCtr is static and shared by every theme, so successive clones of themes named
			// "Dark" become "Dark1" and then "Dark2", whichever theme each came from.
			copy.name = this.name + classCtr.ToString();
			classCtr++;


			// Replaces the list reference that MemberwiseClone shared with the original by the
			// list from SSUtils.CloneGenericList.
			List<ColorGroup> newStyle = SSUtils.CloneGenericList<ColorGroup>(this.colorGroupList);
			copy.colorGroupList = newStyle;

			return copy;

		}

		#endregion

		#region Overrides

		public override string ToString()
		{
			return name;
		}//eom

		#endregion

	}//class
}
