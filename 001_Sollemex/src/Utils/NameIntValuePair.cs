/*
 * Pairs a display name with an int value, for sorting by name and for pulling parallel name and
 * value arrays out of an ArrayList.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Threading;
using System.Windows.Forms;
using Sollemex.UtilsBase;

namespace Sollemex.Utils
{
	[Serializable()]
	public class NameIntValuePair : System.IComparable
	{
		private string name = "New";
		private Int32 intValue;
		private bool useAscendingSort = true;




		public Int32 IntValue
		{
			set
			{
				intValue = value;
			}
			get
			{
				return intValue;
			}
		}

		public string Name
		{
			set
			{
				name = value;
			}
			get
			{
				return name;
			}
		}

		public bool UseAscendingSort
		{
			set
			{
				useAscendingSort = value;
			}
			get
			{
				return useAscendingSort;
			}
		}

		//To be used with Drop downs or filters
		public NameIntValuePair()
		{
		}

		/// <summary>
		/// The name becomes the number's text, so new NameIntValuePair(7) reads as "7, 7" from
		/// ToString.
		/// </summary>
		public NameIntValuePair(Int32 intValueIn)
		{
			this.intValue = intValueIn;
			this.name = this.intValue.ToString();
		}

		public NameIntValuePair(string nameIn, Int32 intValueIn)
		{
			this.name = nameIn;
			this.intValue = intValueIn;
		}

		public override string ToString()
		{
			return (this.name + ", " + this.intValue.ToString());
		}


		#region Implementation of IComparer

		/// <summary>
		/// Compares names with String.Compare and negates the result when this instance's
		/// UseAscendingSort is false, so "b" against "a" is positive ascending and negative
		/// descending; the other object's flag is ignored, and null or any other type throws
		/// ArgumentException.
		/// </summary>
		public int CompareTo(Object obj)
		{
			if (obj is NameIntValuePair)
			{
				NameIntValuePair aps = (NameIntValuePair)obj;
				if (useAscendingSort)
				{
					return String.Compare(this.Name, aps.Name);
				}
				else
				{
					return (String.Compare(this.Name, aps.Name) * (-1));
				}

			}
			else
				throw new ArgumentException("Object is not an ArraySorter -- cannot be sorted. ");
		}


		/// <summary>
		/// Each element is cast to NameIntValuePair in the foreach, so any other element type
		/// throws; the output keeps the list order, as GetIntValueArray does.
		/// </summary>
		public static string[] GetNameArray(ArrayList aList)
		{
			string[] entries;
			entries = new string[aList.Count];
			int indx = 0;
			foreach (NameIntValuePair entry in aList)
			{
				entries[indx] = entry.Name;
				indx++;
			}
			return entries;

		}

		public static Int32[] GetIntValueArray(ArrayList aList)
		{
			Int32[] entries;
			entries = new Int32[aList.Count];
			int indx = 0;
			foreach (NameIntValuePair entry in aList)
			{
				entries[indx] = entry.IntValue;
				indx++;
			}
			return entries;

		}

		/// <summary>
		/// Each entry becomes "value : name" followed by SSUtils.crlf, so an empty list gives an
		/// empty string.
		/// </summary>
		public static string NameIntValuePairArrayListToString(ArrayList aList)
		{
			string st = "";
			foreach (NameIntValuePair val in aList)
			{
				st = st + val.IntValue.ToString() + " : " + val.Name.ToString() + SSUtils.crlf;
			}
			return st;
		}


		#endregion

	}
}
