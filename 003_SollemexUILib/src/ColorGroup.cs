/*
 * Holds a foreground/background color pair, with Color1 applied as ForeColor and Color2 as
 * BackColor, plus a display name and an integer id, and applies the pair to WinForms controls and
 * tool strip buttons. A new group starts at black on white, takes an id from
 * SSUtils.GetStandardIdInt and builds its name from the nearest named colors. Clone gives each
 * copy a fresh id, and ReverseVideo, GetCopyNoAlpha and the alpha setters derive variants from it.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using Sollemex.Utils;
using Sollemex.UtilsBase;

namespace Sollemex.UILib
{
	/// <summary>
	/// is a good class about colors.
	/// </summary>
	[Serializable]
	public class ColorGroup : ICloneable, IIdentify
	{
		public const string defaultName = "ColorGroup";
		static int newObjectCtr = 0;

		#region getters and setters

		public static int NewObjectCtr
		{
			// Post-increment: each read returns the current count and then advances it, so two
			// reads in a row from a fresh start give 0, then 1.
			get { return newObjectCtr++; }
			set { ColorGroup.newObjectCtr = value; }
		}

		public string Text
		{
			// Shares the name field with Name but skips its null fallback, so this can return null
			// after either property is set to null.
			get { return this.name; }
			set { this.name = value; }
		}

		private int id2 = 0;

		public int Id2
		{
			get 
			{
				// Zero means unassigned, so the first read draws an id; setting Id2 to 0 makes the
				// next read draw a new one.
				if (this.id2 == 0)
					this.id2 = SSUtils.GetStandardIdInt();

				return this.id2;
			}
			set { this.id2 = value; }
		}

		private string name = defaultName;

		public string Name
		{
			get 
			{
				if (this.name == null) this.name = defaultName;
				
				return this.name;
			}
			set { this.name = value; }
		}

		private Color color1 = new System.Drawing.Color();

		private Color color2 = new System.Drawing.Color();

		#endregion

		#region constructors

		public ColorGroup()
		{
			this.color1 = Color.Black;
			this.color2 = Color.White;


			this.id2 = SSUtils.GetStandardIdInt();

			this.NameAutoGen();

		}
		#endregion

		public ColorGroup ReverseVideo
		{
			get
			{
				// Clone gives the copy its own id but the same name, so only the swapped colors
				// differ from the original.
				ColorGroup returnColorGroup = (ColorGroup)this.Clone();

				Color col = returnColorGroup.Color1;
				returnColorGroup.Color1 = returnColorGroup.Color2;
				returnColorGroup.Color2 = col;

				return returnColorGroup;
			}
		}//eom

		#region getters and setters

		public Color Color1
		{
			get
			{
				return this.color1;
			}
			set
			{
				this.color1 = value;
			}
		}//eom


		public Color Color2
		{
			get
			{
				return this.color2;
			}
			set
			{
				this.color2 = value;
			}
		}//eom

		public String Color2Hex
		{
			get
			{
				return SSUtils.GetHexStringFromInt(this.Color2.ToArgb());
			}
		}//eom

		public String Color1Hex
		{
			get
			{
				return SSUtils.GetHexStringFromInt(this.Color1.ToArgb());
			}
		}//eom

		public int Color2Alpha
		{
			get { return this.color2.A; }
		}

		public int Color1Alpha
		{
			get { return this.color1.A; }
		}

		public void AlphaAddToColor1(int alpha)
		{
			// Replaces rather than adds: the clipped value becomes Color1's alpha and R, G, B are
			// kept, e.g. 300 gives alpha 255 and -20 gives 0.
			alpha = AlphaClipToValidRange(alpha);
			this.color1 = Color.FromArgb(alpha, this.color1.R, this.color1.G, this.color1.B); 
		}

		public int AlphaClipToValidRange(int alpha)
		{
			if (alpha > 255) alpha = 255;
			if (alpha < 0) alpha = 0;
			return alpha;
		}

		public void AlphaAddToColor2(int alpha)
		{
			alpha = AlphaClipToValidRange(alpha);
			this.color2 = Color.FromArgb(alpha, this.color2.R, this.color2.G, this.color2.B); 
		}

		#endregion

		public ColorGroup GetCopyNoAlpha() 
		{
			// The initializer overwrites the name the constructor generated, and both colors are
			// forced fully opaque, so alpha 128 becomes 255.
			ColorGroup newCG = new ColorGroup() 
			{
				Name = this.Name, 
				Color1 = Color.FromArgb(255, this.color1.R, this.color1.G, this.color1.B),
				Color2 = Color.FromArgb(255, this.color2.R, this.color2.G, this.color2.B)
			};
			return newCG;
		}

		/// <summary>
		/// creates a ColorGroup that reflects the actual system colors. this does not get modified by theme changes.
		/// </summary>
		/// <returns></returns>
		public static ColorGroup GetControlSystemColors()
		{
			ColorGroup newCG = new ColorGroup() 
			{
				Name = "Control System Colors",
				Color1 = SystemColors.ControlText,
				Color2 = SystemColors.Control
			};
			return newCG;
		}

		#region public colorSet(). 

		/// <summary>
		/// sets aControl.ForeColor = Color1; and aControl.BackColor = Color2;
		/// </summary>
		public void SetControlColors(Control aControl)
		{
			aControl.ForeColor = this.color1;
			aControl.BackColor = this.color2;
		}//eom

		public void SetControlColorsReverse(Control aControl)
		{
			aControl.ForeColor = this.color2;
			aControl.BackColor = this.color1;
		}//eom

		#endregion


		/// <summary>
		/// compares Color1 and Color2 of both groups.
		/// </summary>
		/// <param name="aColorGroup"></param>
		/// <returns></returns>
		public bool Equals(ColorGroup aColorGroup)
		{
			bool isEqual = true;

			Color col = aColorGroup.Color1;
			// Only the two colors count, not name or id, and Color.Equals also compares whether a
			// color is a known named color, not just its ARGB value.
			if (col.Equals(color1) == false) isEqual = false;

			if (aColorGroup.Color2.Equals(color2) == false) isEqual = false;


			return isEqual;
		}


		#region Misc.

		/// <param name="aControl"></param>
		public void SetControlColorsOnToolStripButton(ToolStripButton aControl)
		{
			aControl.ForeColor = this.color1;
			aControl.BackColor = this.color2;
		}//eom

		public void SetControlColorsOnToolStripButtonReverse(ToolStripButton aControl)
		{
			aControl.ForeColor = this.color2;
			aControl.BackColor = this.color1;
		}//eom

		#endregion


		public String NameAutoGen()
		{
			String c1 = SSUtils.ColorNearestNamed(color1);
			String c2 = SSUtils.ColorNearestNamed(color2);
			// Overwrites name from the current colors; the constructor calls it before any colors
			// are assigned, so later changes to Color1 or Color2 leave the name as it was.
			this.name = c1 + " on " + c2;
			return name;
		}//eom

		#region ICloneable Members

		/// <summary>
		/// <seealso cref="MemberwiseClone"/>
		/// </summary>
		/// <returns></returns>
		public object Clone()
		{
			// MemberwiseClone copies every field, then the copy gets a new id and colors rebuilt
			// from their ARGB values.
			int c1Argb = Color1.ToArgb();
			int c2Argb = Color2.ToArgb();
			Color c1 = Color.FromArgb(c1Argb);
			Color c2 = Color.FromArgb(c2Argb);
			ColorGroup returnCG = (ColorGroup)this.MemberwiseClone();
			returnCG.Id2 = SSUtils.GetStandardIdInt();
			returnCG.Color1 = c1;
			returnCG.Color2 = c2;

			return returnCG;
		}

		#endregion

		#region Overrides

		public override string ToString()
		{
			return Name;
		}//eom

		#endregion


	}
}
