/*
 * Holds a program's display name, file path and integer id, set together by the constructor and
 * each replaceable afterward through its own property.
 */
using System;

namespace Sollemex.Utils
{
	/// <summary>
	/// A named program that SSUtils.ExternalProgramRun starts from FullPath.
	/// </summary>
	[Serializable()]
	public class ExternalProgram : IIdentify
	{
		private int id2;
		private string name = "";
		private string fullPath = "";

		public ExternalProgram(string nameIn, string fullPathIn, int id2In)
		{
			this.name = nameIn;
			this.fullPath = fullPathIn;
			this.id2 = id2In;
		}

		public int Id2
		{
			set { id2 = value; }
			get { return id2; }
		}

		public string Name
		{
			set { name = value; }
			get { return name; }
		}

		/// <summary>
		/// Text reads and writes the same field as Name, so setting either one renames the program.
		/// </summary>
		public string Text
		{
			set { name = value; }
			get { return name; }
		}

		public string FullPath
		{
			set { fullPath = value; }
			get { return fullPath; }
		}
	}
}
