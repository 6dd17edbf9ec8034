using System;

namespace Format {
	/// <summary>
	/// Min max attribute.
	/// </summary>
	[AttributeUsage(global::System.AttributeTargets.Property, AllowMultiple = false)]
	public class MinMaxAttribute : Attribute {
		private decimal min;
		/// <summary>
		/// Minimum value.
		/// </summary>
		public decimal Min { get => min; private set => min = value; }

		private decimal max;
		/// <summary>
		/// Maximum value.
		/// </summary>
		public decimal Max { get => max; private set => max = value; }

		private decimal increment;
		/// <summary>
		/// Increment size.
		/// </summary>
		public decimal Increment { get => increment; private set => increment = value; }

		private int decimalPlaces;
		/// <summary>
		/// Display decimal place.
		/// </summary>
		public int DecimalPlaces { get => decimalPlaces; private set => decimalPlaces = value; }

		/// <summary>
		/// Initializes a new instance of the <see cref="MinMaxAttribute"/> class.
		/// </summary>
		/// <param name="max">Maximum value.</param>
		public MinMaxAttribute(UInt16 max) : this(0.0M, max, 1.0M, 0) { }

		/// <summary>
		/// Initializes a new instance of the <see cref="MinMaxAttribute"/> class.
		/// </summary>
		/// <param name="min">Minimum value.</param>
		/// <param name="max">Maximum value.</param>
		/// <param name="inc">Increment size.</param>
		public MinMaxAttribute(int min, int max, int inc = 1) : this(min, max, inc, 0) { }

		/// <summary>
		/// Initializes a new instance of the <see cref="MinMaxAttribute"/> class.
		/// </summary>
		/// <param name="min">Minimum value.</param>
		/// <param name="max">Maximum value.</param>
		/// <param name="inc">Increment size.</param>
		/// <param name="dec">Display decimal place.</param>
		public MinMaxAttribute(decimal min, decimal max, decimal inc = 1.00M, int dec = 0) {
			Min = min;
			Max = max;
			Increment = inc;
			DecimalPlaces = dec;
		}

		/// <summary>
		/// Condition to check if value is acceptable.
		/// </summary>
		/// <param name="value">Value in question.</param>
		/// <returns>Whether it falls between the allowed range.</returns>
		public bool IsInRange(object value) {
			// Throws if the value cannot be converted to decimal.
			decimal no = (decimal)Convert.ChangeType(value, typeof(decimal));

			// Both ends are inclusive: with range 0 to 10, both 0 and 10 pass.
			if (no <= Max) {
				return no >= Min;
			}

			return false;
		}

		/// <summary>
		/// Checks if the value falls between the specific range and if not, puts it to the allowed values.
		/// </summary>
		/// <param name="value">Value in question.</param>
		/// <returns>A value within the allowed range.</returns>
		public decimal PutInRange(object value) {
			// Values below Min become Min, above Max become Max; for range 1 to 5, 7 gives 5 and
			// -2 gives 1. Min is not checked against Max, so when Min exceeds Max every value
			// below Min returns Min.
			decimal no = (decimal)Convert.ChangeType(value, typeof(decimal));
			if (no < Min) {
				no = Min;
			} else if (no > Max) {
				no = Max;
			}

			return no;
		}
	}
}
