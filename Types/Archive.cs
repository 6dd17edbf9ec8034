/*
 * Wraps a file together with an integer revision and supplies static comparison functions suitable
 * as sort comparers. The single-argument constructor takes the revision from the file's extension,
 * so a file ending in ".12" gets revision 12 and a non-numeric extension gets 0.
 */
using System.IO;

namespace Types {
	public class Archive {
    #region Properties
		public FileInfo Info { get; private set; }
		public int Revision { get; private set; }
    #endregion
		public Archive(FileInfo data, int revision) {
			Info = data;
			Revision = revision;
		}
		public Archive(FileInfo data) {
			int revision;
      Info = data;
      if (!int.TryParse(data.Extension.TrimStart('.'), out revision))
        revision = 0;
			Revision = revision;
		}
    #region Sorting Helpers
		public static int Compare(Archive left, Archive right) {
			if (left.Revision > right.Revision)
				return 1;
			if (left.Revision < right.Revision)
				return -1;

			return 0;
		}
		public static int CompareSize(Archive left, Archive right) {
			if (left.Info.Length > right.Info.Length)
				return 1;
			if (left.Info.Length < right.Info.Length)
				return -1;

			// Equal sizes fall back to revision order.
			return Archive.Compare(left, right);
		}
		/// <summary>
		/// Orders by last write time only, with no revision tie-break.
		/// </summary>
		public static int CompareLast(Archive left, Archive right) {
			if (left.Info.LastWriteTime > right.Info.LastWriteTime)
				return 1;
			if (left.Info.LastWriteTime < right.Info.LastWriteTime)
				return -1;

			return 0;
		}
    #endregion
	}
}
