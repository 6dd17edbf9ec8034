/*
 * Holds a record's label, notes, tag, color, first and last seen times, hit count and service
 * flags. Setting Service sets a bit in Mask and, for voice-type services, also sets Voice.
 * ApplyHit counts a hit and moves Last. Merge fills empty text from another record and widens the
 * time span. Static comparers order records by time, hits, color or label.
 */
using System;

namespace Types {
	public class Basic {
		public bool Deleted { get; protected set; }
		public string Label { get; set; } = string.Empty;
		public string Notes { get; set; } = string.Empty;
		public string Tag { get; set; } = string.Empty;
		public int Color { get; set; } = 0x00FF00;
		public bool Ignore { get; set; }
		DateTime first = DateTime.MinValue;
		public DateTime First {
			get { return first; }
			set {
				first = value;
				// Setting First past Last pulls Last forward: with Last at 10:00, setting First to
				// 11:00 makes Last 11:00.
				if (last < first) {
					last = first;
				}
			}
		}
		DateTime last = DateTime.MinValue;
		public virtual DateTime Last {
			get { return last; }
			set {
				last = value;
				// MinValue marks an unset time, so the first stamp also seeds First; a later,
				// earlier Last does not lower a First that is already set.
				if (first == DateTime.MinValue) {
					first = value;
				}
			}
		}
		long hits = 0;
		public long Hits {
			get { return hits; }
			set { hits = value; }
		}
		Services service;
		public Services Service {
			get {
				return service;
			}
			set {
				service = value;
				if (value == Services.P25P1 ||
					value == Services.P25P2 ||
					value == Services.P25X2 ||
					value == Services.Analog ||
					value == Services.Encrypted ||
					value == Services.ProVoice) {
					Voice = value;
				}
				// Each service sets the bit at its enum value, and bits accumulate across
				// assignments: value 3 ORs in 0x0008.
				ushort flag = 0x01;
				Mask |= (ushort)(flag << (int)value);
			}
		}
		Services voice = 0;
		public Services Voice {
			get { return voice; }
			private set { voice = value; }
		}
		ushort mask = 0x00;
		public ushort Mask {
			get {
				return mask;
			}
			set {
				mask = value;
			}
		}
		public void ApplyHit(DateTime stamp) {
			Hits++;
			Last = stamp;
		}
		/// <summary>
		/// MinValue counts as missing, so the other time wins; otherwise the earlier time is kept.
		/// </summary>
		static DateTime pickFirst(DateTime x, DateTime y) {
			if (x == DateTime.MinValue) {
				return y;
			}
			if (y == DateTime.MinValue) {
				return x;
			}
			return (x < y) ? x : y;
		}
		/// <summary>
		/// Only x is tested, since a MinValue y always loses the comparison.
		/// </summary>
		static DateTime pickLast(DateTime x, DateTime y) {
			if (x == DateTime.MinValue) {
				return y;
			}
			return (x > y) ? x : y;
		}
		public void Merge(Basic right) {
			if (string.IsNullOrEmpty(Label)) {
				Label = right.Label;
			}
			if (string.IsNullOrEmpty(Notes)) {
				Notes = right.Notes;
			}
			First = pickFirst(First, right.First);
			Last = pickLast(Last, right.Last);
		}
		protected static int compareFirst(Basic left, Basic right) {
			if (left.First > right.First) {
				return 1;
			}
			if (left.First < right.First) {
				return -1;
			}
			return 0;
		}
		protected static int compareLast(Basic left, Basic right) {
			if (left.Last > right.Last) {
				return 1;
			}
			if (left.Last < right.Last) {
				return -1;
			}
			return 0;
		}
		protected static int compareHits(Basic left, Basic right) {
			if (left.Hits > right.Hits) {
				return 1;
			}
			if (left.Hits < right.Hits) {
				return -1;
			}
			return 0;
		}
		protected static int compareColor(Basic left, Basic right) {
			// The top byte is compared first and the low 24 bits break ties: 0x01000000 sorts
			// above 0x00FFFFFF.
			int xs = ((left.Color >> 24) & 0xFF);
			int ys = ((right.Color >> 24) & 0xFF);
			int x = left.Color & 0xFFFFFF;
			int y = right.Color & 0xFFFFFF;
			if (xs == ys && x == y) {
				return 0;
			}
			bool cmp = (x >= y);
			if (xs != ys) {
				cmp = (xs > ys);
			}
			return (cmp) ? 1 : -1;
		}
		protected static int compareLabel(Basic left, Basic right) {
			return left.Label.CompareTo(right.Label);
		}
	}
}
