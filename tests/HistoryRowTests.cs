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
	/// 001_part: HistoryRow, reached through the History panel's copy (Ctrl+C).
	/// </summary>
	[Collection("Windows")]
	public class HistoryRowTests : IDisposable
	{
		readonly string folder = Directory.GetCurrentDirectory();

		public void Dispose()
		{
			Directory.SetCurrentDirectory(folder);
		}

		[Fact]
		public void SiteHistoryRowsCopiedFromThePanelComeOutAsAHeaderAndOneLineEach()
		{
			UiThread.Run(() =>
			{
				var host = new Host();
				Site site = TableTests.Heard(host, 2).System.Sites[1];
				var panel = new Controls.History();
				panel.SetDataSource(site, host);
				host.Theme = new Theme(site.System.Store);
				var form = new Form();
				form.Controls.Add(panel);
				form.Show();
				var grid = panel.Controls.OfType<SourceGrid.DataGrid>().Single();
				Func<int, Types.History> record = i => ((Format.History)grid.DataSource[i]).Bind;
				for (int i = 0; i < 200 && Enumerable.Range(0, 3).Any(r => record(r).Verb == Verbs.Null); i++)
				{
					Application.DoEvents();
					System.Threading.Thread.Sleep(25);
				}
				grid.Selection.EnableMultiSelection = true;
				for (int i = 0; i < 3; i++)
					grid.Selection.SelectRow(grid.FixedRows + i, true);

				typeof(Control).GetMethod("OnKeyDown", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(grid, new object[] { new KeyEventArgs(Keys.Control | Keys.C) });

				string[] lines = Clipboard.GetText().Split(new[] { Environment.NewLine }, StringSplitOptions.RemoveEmptyEntries);
				var expected = new HistoryRow(true, true, '\t', site.System, false);
				Assert.Equal(4, lines.Length);
				Assert.Equal(expected.FormatHeader(), lines[0]);
				for (int i = 0; i < 3; i++)
				{
					expected.Log = record(i);
					Assert.Equal(expected.FormatRow(), lines[i + 1]);
				}
				Assert.Contains(Verbs.GrantGroup.ToString(), lines[1]);
				panel.Close();
				form.Close();
			});
		}
	}
}
