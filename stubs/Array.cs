// Stand-in for UnityScript's runtime list UnityScript.Lang.Array (Boo.Lang is served by no registry): own code.
using System.Collections;
using System.Collections.Generic;

namespace UnityScript.Lang
{
	public class Array : IEnumerable
	{
		List<object> items = new List<object> ();
		public Array () { }
		public Array (IEnumerable collection) { foreach (object o in collection) items.Add (o); }
		public Array (params object[] items) { this.items.AddRange (items); }
		public int length {
			get { return items.Count; }
			set { while (items.Count < value) items.Add (null); items.RemoveRange (value, items.Count - value); }
		}
		public object this [int index] { get { return items [index]; } set { items [index] = value; } }
		public Array Concat (IEnumerable other) { var a = new Array (items); foreach (object o in other) a.items.Add (o); return a; }
		public System.Array ToBuiltin (System.Type type)
		{
			System.Array a = System.Array.CreateInstance (type, items.Count);
			for (int i = 0; i < items.Count; i++) a.SetValue (items [i], i);
			return a;
		}
		public IEnumerator GetEnumerator () { return items.GetEnumerator (); }
	}
}
