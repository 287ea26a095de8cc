// Stand-in for Mono.Android's Android.Runtime.JavaList / JavaList<T> / JavaDictionary<K,V>: Java
// collections as managed ones. Handing one to "Java" keeps it under a fake handle, so a callback
// that takes the handle finds the same collection; a handle from nowhere gives null.
using System.Collections;
using Java.Interop;

namespace Android.Runtime
{
	[Register ("java/util/ArrayList", DoNotGenerateAcw = true)]
	public partial class JavaList : Java.Lang.Object, IList
	{
		/// <summary>
		/// Items stay in this managed ArrayList just as they were added. Mono.Android keeps them in
		/// a Java ArrayList and converts them on the way in and out, so here reading an item back
		/// gives the very object that was added.
		/// </summary>
		readonly ArrayList items = new ArrayList ();

		public JavaList (IEnumerable items)
		{
			foreach (var item in items)
				this.items.Add (item);
		}

		public int Count => items.Count;
		public bool IsFixedSize => false;
		public bool IsReadOnly => false;
		public bool IsSynchronized => false;
		public object SyncRoot => items.SyncRoot;
		public object this [int index] { get => items [index]; set => items [index] = value; }
		public int Add (object value) => items.Add (value);
		public void Clear () => items.Clear ();
		public bool Contains (object value) => items.Contains (value);
		public int IndexOf (object value) => items.IndexOf (value);
		public void Insert (int index, object value) => items.Insert (index, value);
		public void Remove (object value) => items.Remove (value);
		public void RemoveAt (int index) => items.RemoveAt (index);
		public void CopyTo (Array array, int index) => items.CopyTo (array, index);
		public IEnumerator GetEnumerator () => items.GetEnumerator ();
	}

	[Register ("java/util/ArrayList", DoNotGenerateAcw = true)]
	public partial class JavaList<T> : JavaList, IList<T>
	{
		public JavaList (IEnumerable<T> items)
			: base (items)
		{
		}

		public new T this [int index] { get => (T) base [index]; set => base [index] = value; }
		public void Add (T item) => base.Add (item);
		public bool Contains (T item) => base.Contains (item);
		public int IndexOf (T item) => base.IndexOf (item);
		public void Insert (int index, T item) => base.Insert (index, item);
		public bool Remove (T item)
		{
			var index = IndexOf (item);
			if (index < 0)
				return false;
			RemoveAt (index);
			return true;
		}
		public void CopyTo (T [] array, int arrayIndex) => base.CopyTo (array, arrayIndex);
		public new IEnumerator<T> GetEnumerator ()
		{
			foreach (var item in (IEnumerable) this)
				yield return (T) item;
		}
		IEnumerator IEnumerable.GetEnumerator () => base.GetEnumerator ();

		public static IList<T> FromJniHandle (IntPtr handle, JniHandleOwnership transfer)
		{
			return JniHandles.Lookup (handle) as IList<T>;
		}

		/// <summary>
		/// A list that is already a JavaList&lt;T&gt; gives its own handle here, where Mono.Android
		/// would make a new local reference to it.
		/// </summary>
		public static IntPtr ToLocalJniHandle (IList<T> items)
		{
			if (items == null)
				return IntPtr.Zero;
			if (items is JavaList<T> list)
				return list.Handle;
			return new JavaList<T> (items).Handle;
		}
	}

	[Register ("java/util/HashMap", DoNotGenerateAcw = true)]
	public partial class JavaDictionary<K, V> : Java.Lang.Object, IDictionary<K, V>
	{
		/// <summary>
		/// The entries live in a managed Dictionary rather than a Java HashMap.
		/// </summary>
		readonly Dictionary<K, V> items = new Dictionary<K, V> ();

		public JavaDictionary (IDictionary<K, V> items)
		{
			foreach (var pair in items)
				this.items [pair.Key] = pair.Value;
		}

		public V this [K key] { get => items [key]; set => items [key] = value; }
		public ICollection<K> Keys => items.Keys;
		public ICollection<V> Values => items.Values;
		public int Count => items.Count;
		public bool IsReadOnly => false;
		public void Add (K key, V value) => items.Add (key, value);
		public void Add (KeyValuePair<K, V> item) => items.Add (item.Key, item.Value);
		public void Clear () => items.Clear ();
		public bool Contains (KeyValuePair<K, V> item) => ((ICollection<KeyValuePair<K, V>>) items).Contains (item);
		public bool ContainsKey (K key) => items.ContainsKey (key);
		public void CopyTo (KeyValuePair<K, V> [] array, int arrayIndex) => ((ICollection<KeyValuePair<K, V>>) items).CopyTo (array, arrayIndex);
		public bool Remove (K key) => items.Remove (key);
		public bool Remove (KeyValuePair<K, V> item) => ((ICollection<KeyValuePair<K, V>>) items).Remove (item);
		public bool TryGetValue (K key, out V value) => items.TryGetValue (key, out value);
		public IEnumerator<KeyValuePair<K, V>> GetEnumerator () => items.GetEnumerator ();
		IEnumerator IEnumerable.GetEnumerator () => items.GetEnumerator ();

		public static IDictionary<K, V> FromJniHandle (IntPtr handle, JniHandleOwnership transfer)
		{
			return JniHandles.Lookup (handle) as IDictionary<K, V>;
		}

		public static IntPtr ToLocalJniHandle (IDictionary<K, V> dictionary)
		{
			if (dictionary == null)
				return IntPtr.Zero;
			if (dictionary is JavaDictionary<K, V> map)
				return map.Handle;
			return new JavaDictionary<K, V> (dictionary).Handle;
		}
	}
}
