// Stand-in for the compiled UnityScript runtime (UnityScript.Lang): the dynamic Array and the
// builtins and runtime services that code converted from UnityScript calls.
using System;
using System.Collections;

namespace UnityScript.Lang
{
	public class Array : ArrayList
	{
		public Array() { }

		public Array(ICollection items) : base(items) { }

		public int length { get { return Count; } }

		public void Push(object item) { Add(item); }

		public void push(object item) { Add(item); }

		/// <summary>A stable insertion sort, so a comparison that is not consistent does no harm.</summary>
		public void sort(Comparison<object> comparison)
		{
			for (int i = 1; i < Count; i++)
			{
				object x = this[i];
				int j = i - 1;
				while (j >= 0 && comparison(this[j], x) > 0)
				{
					this[j + 1] = this[j];
					j--;
				}
				this[j + 1] = x;
			}
		}
	}

	public static class UnityBuiltins
	{
		public static int parseInt(string s) { return int.Parse(s.Trim(), System.Globalization.CultureInfo.InvariantCulture); }
	}

	public static class UnityRuntimeServices
	{
		public static Type GetTypeOf(object o) { return o.GetType(); }

		public static IEnumerator GetEnumerator(object o) { return ((IEnumerable)o).GetEnumerator(); }

		/// <summary>Writes a changed loop variable back into a collection of value types; nothing to do for objects.</summary>
		public static void Update(IEnumerator e, object newValue) { }
	}
}
