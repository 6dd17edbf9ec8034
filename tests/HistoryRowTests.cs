using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Types;
using Xunit;

namespace Tests
{
	/// <summary>
	/// HistoryRow, reached through the History panel's copy (Ctrl+C).
	/// </summary>
	[Collection("Windows")]
	public class HistoryRowTests : IDisposable
	{
		readonly string folder = Directory.GetCurrentDirectory();

		public void Dispose()
		{
			Directory.SetCurrentDirectory(folder);
		}

		/// <summary>
		/// The history is longer than the panel's page (500 rows), so its first rows are not loaded.
		/// </summary>
		[Fact]
		public void SiteHistoryRowsCopiedFromThePanelComeOutAsAHeaderAndOneLineEach()
		{
			UiThread.Run(() =>
			{
				var host = new Host();
				Site site = TableTests.Heard(host, 600).System.Sites[1];
				var panel = new Controls.History();
				panel.SetDataSource(site, host);
				host.Theme = new Theme(site.System.Store);
				var form = new Form();
				form.Controls.Add(panel);
				form.Show();
				var grid = panel.Controls.OfType<SourceGrid.DataGrid>().Single();
				Assert.Equal(602, grid.DataSource.Count);
				grid.Selection.EnableMultiSelection = true;
				for (int i = 0; i < 602; i++)
					grid.Selection.SelectRow(grid.FixedRows + i, true);
				Clipboard.Clear();
				// The records as the history engine reads them, to check each copied line against.
				System.Collections.Generic.List<History> records = null;
				site.View.Read(site.System.Store.Past.GetPrimary(site.System), new Span(site.Span) { Page = 0 }, 0, (span, cursor) => records = span.History);

				typeof(Control).GetMethod("OnKeyDown", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(grid, new object[] { new KeyEventArgs(Keys.Control | Keys.C) });
				for (int i = 0; i < 200 && (records == null || !Clipboard.ContainsText()); i++)
				{
					Application.DoEvents();
					System.Threading.Thread.Sleep(25);
				}

				string[] lines = Clipboard.GetText().Split(new[] { Environment.NewLine }, StringSplitOptions.RemoveEmptyEntries);
				var expected = new HistoryRow(true, true, '\t', site.System, false);
				Assert.Equal(603, lines.Length);
				Assert.Equal(expected.FormatHeader(), lines[0]);
				// Each group call has its own LCN, so each row's record is told apart from the others.
				for (int i = 0; i < 602; i++)
				{
					expected.Log = records[i];
					Assert.Equal(i < 600 ? Verbs.GrantGroup : i == 600 ? Verbs.GrantUser : Verbs.Joins, records[i].Verb);
					Assert.Equal(i < 600 ? 200 + i : i == 600 ? 250 : 100, records[i].LCN);
					Assert.Equal(expected.FormatRow(), lines[i + 1]);
				}
				panel.Close();
				form.Close();
			});
		}
	}
}
