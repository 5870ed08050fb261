// Stand-in for the Borland VCL.NET runtime (Borland.Delphi.Units.System): Delphi's System unit as
// the compiled units call it: 1-based string routines, ShortString helpers, text-file routines with
// the I/O check, and the maths the units use.
using System.Text;
using Borland.Vcl;

namespace Borland.Delphi.Units
{
	public static class System
	{
		static global::System.Exception ioError;

		/// <summary>The exception being handled.</summary>
		public static object ExceptObject;

		internal static void SetIOError(global::System.Exception e) { if (ioError == null) ioError = e; }

		/// <summary>The {$I+} check after a file operation: raises the pending I/O error, if any.</summary>
		public static void IOTest()
		{
			global::System.Exception e = ioError;
			ioError = null;
			if (e != null) throw new global::System.IO.IOException(e.Message, e);
		}

		// --- text files ---
		public static void AssignFile(ref Text t, string fileName) { t = new Text(fileName); }

		public static void Rewrite(Text t) { Try(() => t.OpenWrite(false)); }
		public static void Reset(Text t) { Try(t.OpenRead); }
		public static void CloseFile(Text t) { Try(t.Close); }

		static void Try(global::System.Action a)
		{
			try { a(); }
			catch (global::System.Exception e) { SetIOError(e); }
		}

		// --- strings (1-based) ---
		public static int Pos(string sub, string s)
		{
			if (string.IsNullOrEmpty(sub) || string.IsNullOrEmpty(s)) return 0;
			return s.IndexOf(sub, global::System.StringComparison.Ordinal) + 1;
		}

		public static string Copy(string s, int index, int count)
		{
			s = s ?? "";
			if (index < 1) index = 1;
			if (index > s.Length || count <= 0) return "";
			return s.Substring(index - 1, global::System.Math.Min(count, s.Length - index + 1));
		}

		public static void Delete(ref string s, int index, int count)
		{
			s = s ?? "";
			if (index < 1 || index > s.Length || count <= 0) return;
			s = s.Remove(index - 1, global::System.Math.Min(count, s.Length - index + 1));
		}

		public static void Insert(string source, ref string s, int index)
		{
			s = s ?? "";
			if (index < 1) index = 1;
			if (index > s.Length + 1) index = s.Length + 1;
			s = s.Insert(index - 1, source ?? "");
		}

		public static int Ord(char c) { return c; }
		public static string ChrW(int code) { return ((char)code).ToString(); }

		/// <summary>s[index] := c, with index counted from 0.</summary>
		public static void SetChar(ref string s, int index, char c)
		{
			var b = new StringBuilder(s ?? "");
			b[index] = c;
			s = b.ToString();
		}

		/// <summary>Ordinal string comparison: negative, 0 or positive.</summary>
		public static int CompareStr(string a, string b) { return string.CompareOrdinal(a ?? "", b ?? ""); }

		public static string CharToStr(char c) { return c.ToString(); }

		// --- ShortString (length byte, then one byte a character) ---
		public static string ShortStringToString(byte[] data)
		{
			if (data == null || data.Length == 0) return "";
			var b = new StringBuilder(data[0]);
			for (int i = 1; i <= data[0] && i < data.Length; i++) b.Append((char)data[i]);
			return b.ToString();
		}

		public static void StringToShortString(ref byte[] dest, int maxLen, string s)
		{
			s = s ?? "";
			int n = global::System.Math.Min(global::System.Math.Min(s.Length, maxLen), 255);
			dest = new byte[maxLen + 1];
			dest[0] = (byte)n;
			for (int i = 0; i < n; i++) dest[i + 1] = (byte)s[i];
		}

		public static void AssignShortString(ref byte[] dest, byte[] src, int maxLen)
		{
			StringToShortString(ref dest, maxLen, ShortStringToString(src));
		}

		public static void AssignShortString(ref byte[] dest, byte[] src) { AssignShortString(ref dest, src, 255); }

		/// <summary>Copy(src, index, count) into a ShortString of destSize bytes.</summary>
		public static void CopyShortString(ref byte[] dest, int destSize, byte[] src, int index, int count)
		{
			StringToShortString(ref dest, destSize - 1, Copy(ShortStringToString(src), index, count));
		}

		/// <summary>A ShortString formatted like a string (the format applies to nothing but its text).</summary>
		public static string FormatShortString(byte[] data, string format, global::System.IFormatProvider provider)
		{
			return string.Format(provider, "{0}", ShortStringToString(data));
		}

		/// <summary>The 'as' cast of a class helper: an object the helper serves is itself the result.</summary>
		public static object AsHelper(object o, global::System.Type t)
		{
			if (o == null) return null;
			if (t == typeof(TPersistentHelper)) return o is IPersistent ? o : null;
			if (t == typeof(TComponentHelper)) return o as global::System.ComponentModel.Component;
			return t.IsInstanceOfType(o) ? o : null;
		}

		// --- maths ---
		public static double Sqrt(double x) { return global::System.Math.Sqrt(x); }
		public static double Sin(double x) { return global::System.Math.Sin(x); }
		public static double Cos(double x) { return global::System.Math.Cos(x); }
		public static double Frac(double x) { return x - global::System.Math.Truncate(x); }
	}
}
