// Stands in for the GeneXus standard classes: text, number and date rules, messages, type constants.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using GeneXus.Application;

namespace GeneXus.Utils
{
	public static class StringUtil
	{
		static readonly CultureInfo Inv = CultureInfo.InvariantCulture;
		public static string RTrim(string s) => (s ?? "").TrimEnd(' ');
		public static string LTrim(string s) => (s ?? "").TrimStart(' ');
		public static string Trim(string s) => (s ?? "").Trim(' ');
		public static string Upper(string s) => (s ?? "").ToUpperInvariant();
		public static string Lower(string s) => (s ?? "").ToLowerInvariant();
		public static int Len(string s) => (s ?? "").Length;
		// Compares as GeneXus does: trailing blanks do not count.
		public static int StrCmp(string a, string b) => Math.Sign(string.CompareOrdinal(RTrim(a), RTrim(b)));
		public static string Concat(string a, string b, string sep) => (a ?? "") + (sep ?? "") + (b ?? "");
		// 1-based start; out-of-range parts are cut, not an error.
		public static string Substring(string s, int from, int len)
		{
			s = s ?? "";
			int start = Math.Max(from, 1) - 1;
			if (start >= s.Length || len <= 0) return "";
			return s.Substring(start, Math.Min(len, s.Length - start));
		}
		public static string PadL(string s, int len, string fill)
		{
			s = s ?? "";
			if (s.Length >= len) return s;
			return s.PadLeft(len, string.IsNullOrEmpty(fill) ? ' ' : fill[0]);
		}
		// Right-aligned in len characters with dec decimals; asterisks when it does not fit.
		public static string Str(decimal n, int len, int dec)
		{
			string s = Math.Round(n, Math.Max(dec, 0), MidpointRounding.AwayFromZero).ToString("F" + Math.Max(dec, 0), Inv);
			return s.Length > len ? new string('*', len) : s.PadLeft(len);
		}
		public static string LTrimStr(decimal n, int len, int dec) => LTrim(Str(n, len, dec));
		public static string NToC(decimal n, int len, int dec, string decSep, string thousandSep) => Str(n, len, dec).Replace(".", decSep ?? ".");
		public static string StringReplace(string s, string from, string to) => string.IsNullOrEmpty(from) ? s ?? "" : (s ?? "").Replace(from, to ?? "");
	}

	public static class NumberUtil
	{
		// Reads the leading number of s (blanks around it allowed); 0 when there is none.
		public static decimal Val(string s, string decSep)
		{
			s = (s ?? "").Trim();
			if (!string.IsNullOrEmpty(decSep) && decSep != ".") s = s.Replace(decSep, ".");
			int i = 0;
			if (i < s.Length && (s[i] == '-' || s[i] == '+')) i++;
			while (i < s.Length && (char.IsDigit(s[i]) || (s[i] == '.' && s.IndexOf('.') == i))) i++;
			decimal v;
			return decimal.TryParse(s.Substring(0, i), NumberStyles.AllowLeadingSign | NumberStyles.AllowDecimalPoint, CultureInfo.InvariantCulture, out v) ? v : 0;
		}
		public static decimal Int(decimal n) => decimal.Truncate(n);
	}

	public static class DateTimeUtil
	{
		public static DateTime ServerNow(IGxContext context, string dataStore) => context.ServerNow();
	}

	public static class GXUtil
	{
		public static void SaveToEventLog(string source, Exception e)
		{
			Trace.TraceError("{0}: {1}", source, e);
			Console.Error.WriteLine(source + ": " + e);
		}
	}

	public static class TypeConstants
	{
		public const int INT = 0, STRING = 1, DATE = 2, DECIMAL = 3, SHORT = 6;
	}

	// Messages of a request (1-based), shown by the page or sent in the Ajax answer.
	public class msglist
	{
		readonly List<Tuple<string, int, string>> items = new List<Tuple<string, int, string>>();
		public int Count => items.Count;
		public void addItem(string text, int type, string att) => items.Add(Tuple.Create(text ?? "", type, att ?? ""));
		public string getItemText(int i) => items[i - 1].Item1;
		public int getItemType(int i) => items[i - 1].Item2;
		public string getItemAtt(int i) => items[i - 1].Item3;
	}
}
