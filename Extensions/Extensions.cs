/*
 * Adds list sorting by a delegate and key-value pair removal as extension methods. Sort wraps the
 * list in an ArrayList adapter and sorts it through a comparer that forwards each comparison to
 * the delegate.
 */
namespace Extensions
{
	public static class Extensions
	{
		public static void Sort<T>(this System.Collections.Generic.IList<T> list, System.Comparison<T> comparison)
		{
			// The cast requires the list to also implement the non-generic IList. The adapter
			// wraps the list without copying it, so the caller's own list is sorted in place.
			SortList(Adapt((System.Collections.IList)list), new ComparisonComparer<T>(comparison));
		}

		public static void Remove<K,V>(this System.Collections.Generic.ICollection<System.Collections.Generic.KeyValuePair<K, V>> hash, K key, V value)
		{
			System.Collections.Generic.KeyValuePair<K,V> pair = new System.Collections.Generic.KeyValuePair<K, V>(key, value);

			hash.Remove(pair);
		}
		internal static System.Collections.ArrayList Adapt(System.Collections.IList list)
		{
			return System.Collections.ArrayList.Adapter(list);
		}
		
		internal static void SortList(System.Collections.ArrayList list,System.Collections.IComparer comparer)
		{
			list.Sort(comparer);
		}
		private class ComparisonComparer<T> : System.Collections.Generic.IComparer<T>, System.Collections.IComparer
		{
			private readonly System.Comparison<T> comparison;
		
			public ComparisonComparer(System.Comparison<T> comparison)
			{
				this.comparison = comparison;
			}
		
			public int Compare(T x,T y)
			{
				return this.comparison(x, y);
			}
		
			public int Compare(object o1,object o2)
			{
				return this.comparison((T)o1, (T)o2);
			}
		}
	}
}
