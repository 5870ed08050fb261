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

		/// <summary>ExceptObject: the exception being handled.</summary>
		public static object __n27183e02080b4dd4d85181a9;

		internal static void SetIOError(global::System.Exception e) { if (ioError == null) ioError = e; }

		/// <summary>The {$I+} check after a file operation: raises the pending I/O error, if any.</summary>
		public static void IOTest()
		{
			global::System.Exception e = ioError;
			ioError = null;
			if (e != null) throw new global::System.IO.IOException(e.Message, e);
		}

		public static void __n59b97438b7f5db8dad1b3afd() { IOTest(); }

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

		public static string __n96faef23f3f411bd0cf79c45(string s, int index, int count) { return Copy(s, index, count); }
		public static void __n69a0037439630d3c9fbaef53(ref string s, int index, int count) { Delete(ref s, index, count); }

		/// <summary>s[index] := c, with index counted from 0.</summary>
		public static void __ncafe2d68e7e29d260da0ace1(ref string s, int index, char c)
		{
			var b = new StringBuilder(s ?? "");
			b[index] = c;
			s = b.ToString();
		}

		/// <summary>Ordinal string comparison: negative, 0 or positive.</summary>
		public static int __n5c13c701d68c16d38d30a747(string a, string b) { return string.CompareOrdinal(a ?? "", b ?? ""); }

		public static string __n52585a4b315c98648166f32b(char c) { return c.ToString(); }

		// --- ShortString (length byte, then one byte a character) ---
		public static string __n433a4fb8f6cf7cb9320e9275(byte[] data)
		{
			if (data == null || data.Length == 0) return "";
			var b = new StringBuilder(data[0]);
			for (int i = 1; i <= data[0] && i < data.Length; i++) b.Append((char)data[i]);
			return b.ToString();
		}

		public static void __nf957b88e6f47dace8bdf982e(ref byte[] dest, int maxLen, string s)
		{
			s = s ?? "";
			int n = global::System.Math.Min(global::System.Math.Min(s.Length, maxLen), 255);
			dest = new byte[maxLen + 1];
			dest[0] = (byte)n;
			for (int i = 0; i < n; i++) dest[i + 1] = (byte)s[i];
		}

		public static void __n11de0bb93e63e39de11bec31(ref byte[] dest, byte[] src, int maxLen)
		{
			__nf957b88e6f47dace8bdf982e(ref dest, maxLen, __n433a4fb8f6cf7cb9320e9275(src));
		}

		public static void __n09688b0716ad84475c4fbc4d(ref byte[] dest, byte[] src) { __n11de0bb93e63e39de11bec31(ref dest, src, 255); }

		/// <summary>Copy(src, index, count) into a ShortString of destSize bytes.</summary>
		public static void __nad0af9d5e32e88671d49c42e(ref byte[] dest, int destSize, byte[] src, int index, int count)
		{
			__nf957b88e6f47dace8bdf982e(ref dest, destSize - 1, Copy(__n433a4fb8f6cf7cb9320e9275(src), index, count));
		}

		/// <summary>A ShortString formatted like a string (the format applies to nothing but its text).</summary>
		public static string __nfec5edf5bb838e1b1db4365e(byte[] data, string format, global::System.IFormatProvider provider)
		{
			return string.Format(provider, "{0}", __n433a4fb8f6cf7cb9320e9275(data));
		}

		/// <summary>The 'as' cast of a class helper: an object the helper serves is itself the result.</summary>
		public static object __n9fc26ddb90bb0e00129ae1f8(object o, global::System.Type t)
		{
			if (o == null) return null;
			if (t == typeof(TPersistentHelper)) return o is IPersistent || o is __n55dcf512b8b3d981086a5e3e ? o : null;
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
