using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using ClosedXML.Excel;

namespace Persist
{
	/// <summary>Exports one system's tables to an Excel workbook.</summary>
	public class Excel
	{
		/// <summary>
		/// Writes the sites, channels, groups and users of the system, one worksheet each, to
		/// an .xlsx file in the folder path, named after the protocol and system id.
		/// </summary>
		/// <returns>The name of the file written, or an empty string when it can't be written</returns>
		public static string Export(string path, Types.System system)
		{
			try
			{
				string file = Path.Combine(path, string.Format("{0} {1:X}.xlsx", system.Protocol, system.ID));
				using (XLWorkbook book = new XLWorkbook())
				{
					List<Types.Site> sites = system.Sites.Values.ToList();
					sites.Sort(new Comparison<Types.Site>(Types.Site.Compare));
					Sheet(book, "Sites", new[] { "ID", "Label", "Tag", "Hits", "First", "Last" },
						sites.Select(s => new object[] { (int)s.ID, s.Label, s.Tag, s.Hits, s.First, s.Last }));
					Sheet(book, "Channels", new[] { "Site", "LCN", "Label", "Hertz", "Control", "Hits", "First", "Last" },
						sites.SelectMany(s => s.Channels.Values.OrderBy(c => c.LCN)
							.Select(c => new object[] { (int)s.ID, (int)c.LCN, c.Label, c.Hertz, c.Control, c.Hits, c.First, c.Last })));
					Sheet(book, "Groups", new[] { "ID", "Label", "Tag", "Use", "Hits", "First", "Last" },
						system.Groups.Values.OrderBy(g => g.ID)
							.Select(g => new object[] { (long)g.ID, g.Label, g.Tag, g.Use, g.Hits, g.First, g.Last }));
					Sheet(book, "Users", new[] { "ID", "Label", "Tag", "Use", "Hits", "First", "Last" },
						system.Users.Values.OrderBy(u => u.ID)
							.Select(u => new object[] { (long)u.ID, u.Label, u.Tag, u.Use, u.Hits, u.First, u.Last }));
					book.SaveAs(file);
				}
				return file;
			}
			catch (IOException)
			{
			}
			return string.Empty;
		}

		/// <summary>One worksheet: a header row, then a row per item. Unset dates stay blank.</summary>
		static void Sheet(XLWorkbook book, string name, string[] header, IEnumerable<object[]> rows)
		{
			IXLWorksheet sheet = book.Worksheets.Add(name);
			for (int column = 0; column < header.Length; column++)
				sheet.Cell(1, column + 1).Value = header[column];
			sheet.Row(1).Style.Font.Bold = true;
			int row = 2;
			foreach (object[] values in rows)
			{
				for (int column = 0; column < values.Length; column++)
				{
					object value = values[column];
					if (value is DateTime && (DateTime)value == DateTime.MinValue)
						continue;
					sheet.Cell(row, column + 1).Value = value;
				}
				row++;
			}
			sheet.Columns().AdjustToContents();
		}
	}
}
