/*
 * Splits a dotted version string into its first two parts, version and release. If no string is
 * given, it uses the application's product version. Comparisons convert both parts to integers, so
 * "2.10" ranks above "2.9", which a plain text comparison would get wrong.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Threading;
using System.Windows.Forms;
using Sollemex.UtilsBase;

namespace Sollemex.Utils
{
	public class VersionRelease
	{
		private string version;
		private string release;

		public string Version
		{
			get { return version; }
		}
		public int VersionInt
		{
			get
			{
				return SSUtils.ConvertStringToInt(version, false);
			}
		}

		public string Release
		{
			get { return release; }
		}
		public int ReleaseInt
		{
			get
			{
				return SSUtils.ConvertStringToInt(release, false);
			}
		}

		public VersionRelease(string VersionReleaseIn)
		{
			string val;
			if (VersionReleaseIn == null)
			{
				// Passing null means "this application", so the running program's product version
				// is used as the source.
				val = Application.ProductVersion;
			}
			else
			{
				val = VersionReleaseIn;
			}

			string[] splits = val.Split('.');
			version = splits[0];
			release = splits[1];
		}

		public override string ToString()
		{
			return version + "." + release;
		}

#region Implementation of IComparer

		/// <summary>
		/// Release decides only when the versions are equal. A non-VersionRelease argument returns
		/// -999999 from the version step, which skips the release step.
		/// </summary>
		public int CompareTo(Object obj)
		{
			int val;
			val = this.CompareToVersion(obj);
			if (val == 0)
			{
				// Worked example: comparing "2.10" with "2.9" gives 0 on version, then release
				// compares 10 with 9 and returns 1.
				val = this.CompareToRelease(obj);
			}
			return val;
		}

		public int CompareToVersion(Object obj)
		{
			if (obj is VersionRelease)
			{
				VersionRelease vr = (VersionRelease)obj;
				int thisV = this.VersionInt;
				int objV = vr.VersionInt;
				if (thisV > objV)
				{
					return 1;
				}
				else
				{
					if (thisV < objV)
					{
						return -1;
					}
					else
					{
						return 0;
					}
				}
			}
			else
			{
				return -999999;
			}
		}

		public int CompareToRelease(Object obj)
		{
			if (obj is VersionRelease)
			{
				VersionRelease vr = (VersionRelease)obj;
				int thisV = this.ReleaseInt;
				int objV = vr.ReleaseInt;
				if (thisV > objV)
				{
					return 1;
				}
				else
				{
					if (thisV < objV)
					{
						return -1;
					}
					else
					{
						return 0;
					}
				}
			}
			else
			{
				// This sentinel differs from the version one, so callers can tell which comparison
				// rejected the argument.
				return -888888;
			}
		}

#endregion
	}
}
