// Stand-in for the Borland VCL.NET runtime (Borland.Vcl.Units.SysUtils): the SysUtils routines the
// compiled units call.
using System;
using System.Globalization;

namespace Borland.Vcl.Units
{
	/// <summary>
	/// Rebuilds the few SysUtils routines the units call on top of .NET, and FormatDateTime takes
	/// its day and month names, designators, patterns and separators from the current .NET culture.
	/// </summary>
	public static class SysUtils
	{
		/// <summary>Lower-cases A..Z only, as Delphi's LowerCase; nil gives ''.</summary>
		public static string LowerCase(string s)
		{
			if (s == null) return "";
			char[] c = s.ToCharArray();
			for (int i = 0; i < c.Length; i++) if (c[i] >= 'A' && c[i] <= 'Z') c[i] = (char)(c[i] + 32);
			return new string(c);
		}

		public static string IntToStr(int value) { return value.ToString(CultureInfo.InvariantCulture); }

		/// <summary>The part of a path after its last '\', '/' or ':'.</summary>
		public static string ExtractFileName(string FileName) { string f = FileName ?? ""; return f.Substring(f.LastIndexOfAny(new[] { '\\', '/', ':' }) + 1); }

		/// <summary>Delphi's FormatDateTime: d/dd/ddd/dddd/ddddd/dddddd, m/mm/mmm/mmmm (minutes right
		/// after h or hh), yy/yyyy, h/hh, n/nn, s/ss, z/zzz, t/tt, c, am/pm, a/p, ampm, / and :, quoted
		/// text; letters in either case (am/pm and a/p keep theirs), anything else as written; '' is c.</summary>
		public static string FormatDateTime(string Format, DateTime DateTime)
		{
			var fi = CultureInfo.CurrentCulture.DateTimeFormat;
			string f = string.IsNullOrEmpty(Format) ? "c" : Format, lf = f.ToLowerInvariant();
			var sb = new System.Text.StringBuilder();
			bool twelve = lf.Contains("am/pm") || lf.Contains("a/p") || lf.Contains("ampm"), afterHour = false;
			int hour = twelve ? (DateTime.Hour + 11) % 12 + 1 : DateTime.Hour;
			for (int i = 0; i < f.Length; )
			{
				char c = lf[i];
				int n = 1;
				while (i + n < f.Length && lf[i + n] == c) n++;
				if (c == '"' || c == '\'')
				{
					int e = f.IndexOf(f[i], i + 1);
					if (e < 0) e = f.Length;
					sb.Append(f, i + 1, e - i - 1);
					i = e + 1;
					continue;
				}
				if (lf.Substring(i).StartsWith("am/pm")) { sb.Append(f, DateTime.Hour < 12 ? i : i + 3, 2); i += 5; continue; }
				if (lf.Substring(i).StartsWith("a/p")) { sb.Append(f[DateTime.Hour < 12 ? i : i + 2]); i += 3; continue; }
				if (lf.Substring(i).StartsWith("ampm")) { sb.Append(DateTime.Hour < 12 ? fi.AMDesignator : fi.PMDesignator); i += 4; continue; }
				string s;
				switch (c)
				{
					case 'd':
						s = n == 1 ? DateTime.Day.ToString() : n == 2 ? DateTime.Day.ToString("00") : n == 3 ? fi.AbbreviatedDayNames[(int) DateTime.DayOfWeek]
							: n == 4 ? fi.DayNames[(int) DateTime.DayOfWeek] : n == 5 ? DateTime.ToString(fi.ShortDatePattern) : DateTime.ToString(fi.LongDatePattern);
						break;
					case 'm':
						if (afterHour && n <= 2) s = n == 1 ? DateTime.Minute.ToString() : DateTime.Minute.ToString("00");
						else s = n == 1 ? DateTime.Month.ToString() : n == 2 ? DateTime.Month.ToString("00") : n == 3 ? fi.AbbreviatedMonthNames[DateTime.Month - 1] : fi.MonthNames[DateTime.Month - 1];
						break;
					case 'y': s = n <= 2 ? (DateTime.Year % 100).ToString("00") : DateTime.Year.ToString("0000"); break;
					case 'h': s = n == 1 ? hour.ToString() : hour.ToString("00"); break;
					case 'n': s = n == 1 ? DateTime.Minute.ToString() : DateTime.Minute.ToString("00"); break;
					case 's': s = n == 1 ? DateTime.Second.ToString() : DateTime.Second.ToString("00"); break;
					case 'z': s = n < 3 ? DateTime.Millisecond.ToString() : DateTime.Millisecond.ToString("000"); break;
					case 't': s = DateTime.ToString(n == 1 ? fi.ShortTimePattern : fi.LongTimePattern); break;
					case 'c': s = DateTime.ToString(fi.ShortDatePattern) + (DateTime.TimeOfDay.Ticks != 0 ? " " + DateTime.ToString(fi.LongTimePattern) : ""); break;
					case '/': s = fi.DateSeparator; n = 1; break;
					case ':': s = fi.TimeSeparator; n = 1; break;
					default: s = f.Substring(i, n); break;
				}
				if ("dmyhnsztc".IndexOf(c) >= 0) afterHour = c == 'h';
				sb.Append(s);
				i += n;
			}
			return sb.ToString();
		}
	}
}
