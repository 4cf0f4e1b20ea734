/*
 * Carries file dialog settings, where only FileName, InitialDirectory, Title and ForceDialog can
 * be changed per instance and the rest keep fixed defaults. Filter starts as a single all-files
 * entry and changes only when BuildFilter runs.
 */
using System;
using System.Collections.Generic;
using System.IO;

namespace Sollemex.Utils
{
	/// <summary>
	/// The settings that UIUtils' open and save helpers hand to the WinForms file dialogs.
	/// Filters are collected with AddFilter("description| *.ext") and joined into Filter by BuildFilter.
	/// </summary>
	public class FileDialogParms
	{
		/// <summary>
		/// Static, so one remembered directory is shared by every instance.
		/// </summary>
		private static string previousOpenedDirectory = "";
		private List<string> filters = new List<string>();
		private string filter = "All files (*.*)|*.*";

		public string FileName { get; set; } = "";
		public string InitialDirectory { get; set; } = "";
		public string Title { get; set; } = "";
		public bool ForceDialog { get; set; }
		public int FilterIndex { get; } = 1;
		public bool RestoreDirectory { get; } = true;
		public string DefaultExt { get; } = "";
		public bool ValidateNames { get; } = true;
		public bool Multiselect { get; } = false;
		public bool AddExtension { get; } = true;
		public bool OverwritePrompt { get; } = true;

		public static string PreviousOpenedDirectory
		{
			set { previousOpenedDirectory = value; }
			get { return previousOpenedDirectory; }
		}

		public string FileNameOnly
		{
			get { return Path.GetFileName(FileName); }
		}

		public string Filter
		{
			get { return filter; }
		}

		public void AddFilter(string aFilter)
		{
			filters.Add(aFilter);
		}

		/// <summary>
		/// Splits each added entry on '|', trims each piece and rejoins them, so "Text files |
		/// *.txt" becomes "Text files|*.txt"; with no entries added the result is an empty string.
		/// </summary>
		public void BuildFilter()
		{
			List<string> parts = new List<string>();
			foreach (string aFilter in filters)
			{
				foreach (string part in aFilter.Split('|'))
				{
					parts.Add(part.Trim());
				}
			}
			filter = String.Join("|", parts);
		}
	}
}
