// Stands in for the GeneXus standard classes: 1-based collections and the SDT base, with JSON through Newtonsoft.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using GeneXus.Application;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace GeneXus.Utils
{
	public interface IGxCollection : IEnumerable
	{
		int Count { get; }
		Type ElementType { get; }
		JToken ToJToken();
		void FromJToken(JToken t);
		string ToJSonString(bool includeState);
		void FromJSonString(string s);
	}

	public class GxSimpleCollection<T> : IGxCollection, IEnumerable<T>
	{
		protected readonly List<T> list = new List<T>();
		public int Count => list.Count;
		public Type ElementType => typeof(T);
		// idx 0 (or past the end) appends; otherwise inserts at that 1-based position.
		public void Add(T item, int idx)
		{
			if (idx <= 0 || idx > list.Count) list.Add(item); else list.Insert(idx - 1, item);
		}
		public object Item(int i) => list[i - 1];
		public short GetNumeric(int i) => Convert.ToInt16(list[i - 1]);
		public void Clear() => list.Clear();
		public virtual JToken ToJToken() => new JArray(list.Select(x => x == null ? JValue.CreateNull() : JToken.FromObject(x)));
		public virtual void FromJToken(JToken t)
		{
			list.Clear();
			if (t is JArray a) foreach (var e in a) list.Add(e.ToObject<T>());
		}
		public string ToJSonString(bool includeState) => ToJToken().ToString(Formatting.None);
		public void FromJSonString(string s)
		{
			if (string.IsNullOrWhiteSpace(s)) list.Clear(); else FromJToken(JToken.Parse(s));
		}
		public IEnumerator<T> GetEnumerator() => list.GetEnumerator();
		IEnumerator IEnumerable.GetEnumerator() => list.GetEnumerator();
	}

	public class GXBaseCollection<T> : GxSimpleCollection<T> where T : GxUserType
	{
		readonly IGxContext context;
		public GXBaseCollection(IGxContext context, string typeName, string nameSpace) { this.context = context; }
		public new T Item(int i) => list[i - 1];
		public override JToken ToJToken() => new JArray(list.Select(x => x.ToJObject()));
		public override void FromJToken(JToken t)
		{
			list.Clear();
			if (!(t is JArray a)) return;
			var withCtx = typeof(T).GetConstructor(new[] { typeof(IGxContext) });
			foreach (var o in a.OfType<JObject>())
			{
				T x = withCtx != null && context != null ? (T)withCtx.Invoke(new object[] { context }) : Activator.CreateInstance<T>();
				x.FromJSON(o);
				list.Add(x);
			}
		}
	}

	// SDT base: each SDT writes and reads its members under their GeneXus names.
	public abstract class GxUserType
	{
		protected IGxContext context;
		public abstract void ToJSON(JObject o);
		public abstract void FromJSON(JObject o);
		public JObject ToJObject() { var o = new JObject(); ToJSON(o); return o; }
		public string ToJSonString(bool includeState) => ToJObject().ToString(Formatting.None);
		public void FromJSonString(string s)
		{
			if (!string.IsNullOrWhiteSpace(s)) FromJSON(JObject.Parse(s));
		}
	}
}
