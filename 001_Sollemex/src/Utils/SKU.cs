using System;
using System.Collections;
using System.Collections.Generic;
using System.Threading;
using System.Windows.Forms;
using Sollemex.UtilsBase;

namespace Sollemex.Utils
{
	/// <summary>
	/// The SKU structure represents a product size, or type.
	/// Each member is a component of the SKU. The SKU is
	/// persisted in the following form:
	///
	/// A.B.C.D
	///
	/// Where:
	/// A is the product Id.
	/// B is the product Edition.
	/// C is the product Version.
	/// D is the product Release.
	///
	/// The SKU properties have their values stored as strings
	/// for heigened portability.
	///
	/// As of this writing a typical SKU looks like this:
	/// 1.1.1.1
	/// </summary>
	[Serializable()]
	public struct SKU
	{
		private bool isValid;
		private string productId;
		private string edition;
		private string version;
		private string release;

		/// <summary>
		/// Returns true if the string from whence this SKU came, was in a valid SKU format.
		/// </summary>
		public bool IsValid
		{
			get { return isValid; }
		}

		public string ProductId
		{
			set
			{
				productId = value;

			}
			get
			{
				return productId;
			}
		}
		public int ProductIdInt
		{
			set
			{
				productId = value.ToString();
			}
			get
			{
				int id = 0;
				id = SSUtils.ConvertStringToInt(productId, false);
				return id;
			}
		}

		public string Edition
		{
			set
			{
				edition = value;

			}
			get
			{
				return edition;
			}
		}

		public string EditionName
		{
			get { return GetEditionName(); }
		}

		public int EditionInt
		{
			set
			{
				edition = value.ToString();
			}
			get
			{
				int id = 0;
				id = SSUtils.ConvertStringToInt(edition, false);
				return id;
			}
		}

		public string Version
		{
			set
			{
				version = value;

			}
			get
			{
				return version;
			}
		}

		public int VersionInt
		{
			set
			{
				version = value.ToString();
			}
			get
			{
				int id = 0;
				id = SSUtils.ConvertStringToInt(version, false);
				return id;
			}
		}

		public string Release
		{
			set
			{
				release = value;

			}
			get
			{
				return release;
			}
		}

		public int ReleaseInt
		{
			set
			{
				release = value.ToString();
			}
			get
			{
				int id = 0;
				id = SSUtils.ConvertStringToInt(release, false);
				return id;
			}
		}

		/// <summary>
		/// Creates an SKU from a string in the form 1.1.1.1.  Each part is trimmed of spaces,
		/// and the SKU is valid only when there are four parts and each is an integer.
		/// </summary>
		/// <param name="skuIn">Any string, usually a SKU in the form: 1.1.1.1</param>
		public SKU(string skuIn)
		{
			productId = "0";
			edition = "0";
			version = "0";
			release = "0";
			isValid = false;
			// Split on '.' needs exactly four parts. "1.1.1" or "1.1.1.1.1" leaves every part "0"
			// and IsValid false. A null skuIn throws before any check.
			string[] splits = skuIn.Split('.');
			if (splits.Length == 4)
			{


				productId = splits[0].Trim();
				edition = splits[1].Trim();
				version = splits[2].Trim();
				release = splits[3].Trim();
				// The parts are kept as written even if a later check fails, so an invalid SKU
				// such as "1.x.1.1" still echoes its text through ToString.
				isValid = true;

				//Make sure the SKU has all legal integer formats
				for (int i = 0; i < splits.Length; i++)
				{
					// Int64.Parse accepts values beyond Int32, so "1.1.1.99999999999" is marked
					// valid while the Int getters still go through ConvertStringToInt.
					IntegerFromString ifs = new IntegerFromString(splits[i].Trim());
					if (!ifs.HasValue)
					{
						isValid = false;
						break;
					}
				}
			}
		}


		public override string ToString()
		{
			return productId + "." + edition + "." + version + "." + release;
		}

		/// <summary>
		/// The edition number is used as a position in the names of the Edition enum, in
		/// declaration order, not as an enum value. An edition beyond the number of names throws
		/// IndexOutOfRangeException.
		/// </summary>
		private string GetEditionName()
		{
			Type itsType = typeof(Edition);
			string[] names = Enum.GetNames(itsType);
			// This calls the single-argument overload, unlike the Int getters, which pass false.
			int eds = SSUtils.ConvertStringToInt(edition);
			return names[eds];
		}


#region Implementation of IComparer

		public int CompareTo(Object obj)
		{
			if (obj is SKU)
			{
				SKU vr = (SKU)obj;
				if (this.VersionInt > vr.VersionInt)
				{
					return 1;
				}
				else if (this.VersionInt < vr.VersionInt)
				{
					return -1;
				}
				else
				{
					if (this.ReleaseInt > vr.ReleaseInt)
					{
						return 1;
					}
					else
					{
						if (this.ReleaseInt == vr.ReleaseInt)
						{
							return 0;
						}
						else
						{
							return -1;
						}
					}
				}
			}
			else
				return -999999;
		}

#endregion
	}
}
