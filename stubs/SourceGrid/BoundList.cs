// Stand-in for the bound lists of the SourceGrid/DevAge grid library (DevAge.ComponentModel), which
// no registry serves. Written from the program's callers: the Table lists derive from BoundList<T>,
// and Table.History implements IBoundList itself.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;

namespace DevAge.ComponentModel
{
	/// <summary>A list that a DataGrid shows: rows by index, columns by property.</summary>
	public interface IBoundList
	{
		bool AllowDelete { get; set; }
		bool AllowEdit { get; set; }
		bool AllowNew { get; set; }
		bool AllowSort { get; set; }
		int Count { get; }
		object this[int index] { get; }
		object EditedObject { get; }

		event ListChangedEventHandler ListChanged;
		event EventHandler ListCleared;
		event ItemDeletedEventHandler ItemDeleted;

		void ApplySort(ListSortDescriptionCollection sorts);
		int BeginAddNew();
		void BeginEdit(int index);
		void EndEdit(bool cancel);
		PropertyDescriptorCollection GetItemProperties();
		PropertyDescriptor GetItemProperty(string name, StringComparison comparison);
		object GetItemValue(int index, PropertyDescriptor property);
		int IndexOf(object item);
		void RemoveAt(int index);
		void SetEditValue(PropertyDescriptor property, object value);
	}

	public delegate void ItemDeletedEventHandler(object sender, ItemDeletedEventArgs e);

	public class ItemDeletedEventArgs : EventArgs
	{
		public ItemDeletedEventArgs(object item) { Item = item; }

		/// <summary>The item that was removed.</summary>
		public object Item { get; }
	}

	/// <summary>
	/// A list of T for a DataGrid. Derived lists fill mList themselves and report their changes
	/// through RowAdded, RowChanged, RemoveAt and OnListChanged.
	/// </summary>
	public class BoundList<T> : IBoundList
	{
		protected List<T> mList;

		List<KeyValuePair<PropertyDescriptor, object>> mEdits = new List<KeyValuePair<PropertyDescriptor, object>>();

		public BoundList(IList<T> list)
		{
			mList = list as List<T> ?? new List<T>(list);
		}

		public bool AllowDelete { get; set; }

		public bool AllowEdit { get; set; } = true;

		public bool AllowNew { get; set; } = true;

		public bool AllowSort { get; set; } = true;

		public int Count => mList.Count;

		public object this[int index] => mList[index];

		/// <summary>The item between BeginEdit and EndEdit, else null.</summary>
		public object EditedObject { get; private set; }

		public event ListChangedEventHandler ListChanged;

		// Nothing here empties the list through the interface; derived lists clear mList directly.
#pragma warning disable 67
		public event EventHandler ListCleared;
#pragma warning restore 67

		public event ItemDeletedEventHandler ItemDeleted;

		/// <summary>
		/// Sorts by one property, named as the grid layouts store it. A name that no property of T
		/// has (such as the empty name of a layout that was never sorted) leaves the order as it is.
		/// </summary>
		public void ApplySort(string property, bool ascending)
		{
			PropertyDescriptor descriptor = property == null ? null : GetItemProperty(property, StringComparison.Ordinal);

			if (descriptor == null)
				return;

			ListSortDescription sort = new ListSortDescription(descriptor, ascending ? ListSortDirection.Ascending : ListSortDirection.Descending);

			ApplySort(new ListSortDescriptionCollection(new ListSortDescription[] { sort }));
		}

		/// <summary>
		/// Sorts by the property values, key after key; rows that tie on every key keep their order.
		/// Lists with their own comparers override this.
		/// </summary>
		public virtual void ApplySort(ListSortDescriptionCollection sorts)
		{
			T[] items = mList.ToArray();
			int[] order = new int[items.Length];

			for (int i = 0; i < order.Length; i++)
				order[i] = i;

			Array.Sort(order, delegate (int a, int b)
			{
				foreach (ListSortDescription sort in sorts)
				{
					int result = Compare(sort.PropertyDescriptor.GetValue(items[a]), sort.PropertyDescriptor.GetValue(items[b]));

					if (result != 0)
						return sort.SortDirection == ListSortDirection.Ascending ? result : -result;
				}

				return a.CompareTo(b);
			});

			mList.Clear();

			foreach (int i in order)
				mList.Add(items[i]);

			OnListChanged(new ListChangedEventArgs(ListChangedType.Reset, -1));
		}

		static int Compare(object x, object y)
		{
			// Values of one comparable type compare as themselves, anything else by its text.
			if (x is IComparable && (y == null || x.GetType() == y.GetType()))
				return Comparer.Default.Compare(x, y);

			if (x == null && y is IComparable)
				return -1;

			return string.Compare(x?.ToString(), y?.ToString(), StringComparison.CurrentCulture);
		}

		public int BeginAddNew()
		{
			// Every list of the program sets AllowNew to false, and the grid adds no rows.
			throw new NotSupportedException();
		}

		public void BeginEdit(int index)
		{
			EditedObject = mList[index];
			mEdits.Clear();
		}

		public void SetEditValue(PropertyDescriptor property, object value)
		{
			mEdits.Add(new KeyValuePair<PropertyDescriptor, object>(property, value));
		}

		/// <summary>Writes the values set since BeginEdit into the item, unless cancelled.</summary>
		public void EndEdit(bool cancel)
		{
			if (!cancel && EditedObject != null)
				foreach (KeyValuePair<PropertyDescriptor, object> edit in mEdits)
					edit.Key.SetValue(EditedObject, edit.Value);

			EditedObject = null;
			mEdits.Clear();
		}

		public PropertyDescriptorCollection GetItemProperties()
		{
			return TypeDescriptor.GetProperties(typeof(T), new Attribute[] { new BrowsableAttribute(true) });
		}

		public PropertyDescriptor GetItemProperty(string name, StringComparison comparison)
		{
			foreach (PropertyDescriptor property in TypeDescriptor.GetProperties(typeof(T)))
				if (string.Compare(property.Name, name, comparison) == 0)
					return property;

			return null;
		}

		public object GetItemValue(int index, PropertyDescriptor property)
		{
			return property.GetValue(mList[index]);
		}

		public int IndexOf(object item)
		{
			return item is T ? mList.IndexOf((T)item) : -1;
		}

		/// <summary>Removes the row and reports it. An index of -1 (an item already gone) does nothing.</summary>
		public void RemoveAt(int index)
		{
			if (index < 0)
				return;

			T item = mList[index];

			mList.RemoveAt(index);

			ItemDeleted?.Invoke(this, new ItemDeletedEventArgs(item));
			OnListChanged(new ListChangedEventArgs(ListChangedType.ItemDeleted, index));
		}

		protected void OnListChanged(ListChangedEventArgs e)
		{
			ListChanged?.Invoke(this, e);
		}

		/// <summary>Reports a row that the derived list has just put at index.</summary>
		protected void RowAdded(int index)
		{
			OnListChanged(new ListChangedEventArgs(ListChangedType.ItemAdded, index));
		}

		/// <summary>Reports a row that the derived list has just put into mList.</summary>
		protected void RowAdded(T item)
		{
			RowAdded(IndexOf(item));
		}

		/// <summary>Reports a changed row. An item not in the list (or null) reports nothing.</summary>
		protected void RowChanged(T item)
		{
			int index = IndexOf(item);

			if (index >= 0)
				OnListChanged(new ListChangedEventArgs(ListChangedType.ItemChanged, index));
		}
	}
}
