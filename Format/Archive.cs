/*
 * Wraps a Types.Archive as a row of file details that are read from Bind.Info on every access, so
 * nothing is cached here. Revision is derived from the file extension, and Choose maps a column
 * name to a Types.Archive comparison.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using DevAge.Text.FixedLength;
using IO = System.IO;
using ContentAlignment = DevAge.Drawing.ContentAlignment;


namespace Format {
	public class Archive {
		[Browsable(false)]
		public Types.Archive Bind { get; private set; }

		[Description("Time stamp")]
		[Width(128)]
		[Alignment(ContentAlignment.MiddleCenter)]
		[ReadOnly(true)]
		[DisplayName("Stamp")]
		[Category("Archive")]
		public DateTime Stamp { get => Bind.Info.LastWriteTime; }

		[Width(64)]
		[Description("File size in bytes")]
		[Alignment(ContentAlignment.MiddleCenter)]
		[ReadOnly(true)]
		[DisplayName("Size")]
		[Category("Archive")]
		public long Size { get => Bind.Info.Length; }

		[Width(64)]
		[Description("Revision number")]
		[Alignment(ContentAlignment.MiddleCenter)]
		[ReadOnly(true)]
		[DisplayName("Revision")]
		[Category("Archive")]
		public string Revision {
			get {
				// Extension includes the leading dot, which is trimmed; an empty extension gives "".
				var x = Bind.Info.Extension.TrimStart('.');
				// The extension "rfw" is reported as revision "2.0"; any other extension passes
				// through as written, so ".12" gives "12" and "RFW" stays "RFW", because the test
				// is case-sensitive.
				if (x == "rfw") return "2.0";
				return x;
			}
		}

		[Alignment(ContentAlignment.MiddleCenter)]
		[DisplayName("Read Only")]
		[Description("Read Only")]
		[Width(64)]
		[Category("Archive")]
		public bool ReadOnly {
			get => Bind.Info.IsReadOnly;
			set => Bind.Info.IsReadOnly = value;
		}

		public Archive(Types.Archive bind) {
			Bind = bind;
		}

		public void Dissolve() {
		}

		public static Comparison<Types.Archive> Choose(string column) {
			if (column == "Revision") return new Comparison<Types.Archive>(Types.Archive.CompareLast);
			if (column == "Size") return new Comparison<Types.Archive>(Types.Archive.CompareSize);
			// Any other column name, including Stamp, ReadOnly or null, falls back to
			// Types.Archive.Compare.
			return new Comparison<Types.Archive>(Types.Archive.Compare);
		}
	}
}
