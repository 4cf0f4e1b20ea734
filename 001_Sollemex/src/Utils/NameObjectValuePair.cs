/*
 * Holds a display name paired with any object, for lists that show the name but carry the object.
 * Instances sort by Name through CompareTo. The receiving instance's own UseAscendingSort flag
 * picks the direction.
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
	public class NameObjectValuePair : System.IComparable
	{
		/// <summary>
		/// Starts as a fresh object rather than null, so ToString works on an instance built with
		/// the parameterless constructor.
		/// </summary>
		private object valueObject = new object();
		private string name = "New";
		private bool useAscendingSort = true;

		public object ValueObject
		{
			set
			{
				valueObject = value;
			}
			get
			{
				return valueObject;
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
		public NameObjectValuePair()
		{
		}



		public NameObjectValuePair(string nameIn, object valueObjectIn)
		{
			this.name = nameIn;
			this.valueObject = valueObjectIn;

		}

		public override string ToString()
		{
			// valueObject can be set to null, and ToString then throws.
			return (this.name + ", " + this.valueObject.ToString());
		}


		#region Implementation of IComparer

		public int CompareTo(Object obj)
		{
			if (obj is NameObjectValuePair)
			{
				NameObjectValuePair aps = (NameObjectValuePair)obj;
				if (useAscendingSort)
				{

					return String.Compare(this.Name, aps.Name);
				}
				else
				{

					// Negating flips the order. For example, "A" compared with "B" is negative
					// when ascending and positive here.
					return (String.Compare(this.Name, aps.Name) * (-1));
				}

			}
			else
				throw new ArgumentException("Object is not an ArraySorter -- cannot be sorted. ");
		}

		#endregion
	}
}
