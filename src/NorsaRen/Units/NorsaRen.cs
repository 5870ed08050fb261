using System;
using System.Globalization;

namespace NorsaRen.Units
{
	public sealed class NorsaRen
	{
		/// <summary>The grid's row count for Rows rows: at least one row below the HeadRows fixed rows.</summary>
		public static int EnsureMinRowCount(int Rows, int HeadRows)
		{
			return Math.Max(Rows, HeadRows + 1);
		}

		/// <summary>
		/// Reads a decimal integer (blanks and a sign before it allowed) from the 1-based position
		/// Pos of s and moves Pos past it; 0 when there is none.
		/// </summary>
		public static int ScanDecimal(string s, ref int Pos)
		{
			return BelsaRel.Units.BelsaRel.ScanDecimal(s, ref Pos);
		}

		/// <summary>Value in hexadecimal, with leading zeros to at least Digits digits.</summary>
		public static string Hex(int Value, byte Digits)
		{
			return BelsaRel.Units.BelsaRel.Hex(Value, Digits);
		}

		/// <summary>Value in decimal, with leading zeros to at least Digits digits.</summary>
		public static string Decimal(int Value, byte Digits)
		{
			return Value.ToString("D" + Digits);
		}

		/// <summary>
		/// Reads Text as laid out by the Delphi date format Fmt (d, dd, ddd.. day name, m, mm,
		/// mmm.. month name or its first letters (3 or more) in language Lang, yy, yyyy, h, hh, n, nn, s, ss; m right after h is
		/// minutes; letters in any case); other characters of Fmt must appear as they are. Status
		/// is 0, or the 1-based position in Text where reading failed. Missing parts are those of
		/// 30.12.1899 0:00.
		/// </summary>
		public static DateTime ScanDateTime(string Text, string Fmt, BelsaRel.TLanguage Lang, ref int Status)
		{
			string[] cult = { "", "en-US", "de-DE", "fr-FR", "es-ES" };
			DateTimeFormatInfo names = CultureInfo.GetCultureInfo(cult[(int) Lang]).DateTimeFormat;
			int[] v = { 1899, 12, 30, 0, 0, 0 };
			int ti = 0;
			bool afterHour = false;
			string fmt = (Fmt ?? "").ToLowerInvariant();
			Text = Text ?? "";
			Status = 0;
			for (int fi = 0; fi < fmt.Length && Status == 0; )
			{
				char c = fmt[fi];
				int n = 1;
				while (fi + n < fmt.Length && fmt[fi + n] == c)
					n++;
				fi += n;
				int part = "ymdhns".IndexOf(c);
				if (part < 0)
				{
					for (int k = 0; k < n && Status == 0; k++, ti++)
						if (ti >= Text.Length || char.ToLowerInvariant(Text[ti]) != c)
							Status = ti + 1;
					continue;
				}
				if (c == 'm' && afterHour && n <= 2)
					part = 4;
				afterHour = c == 'h';
				int start = ti;
				if (n >= 3 && (c == 'd' || c == 'm'))
				{
					while (ti < Text.Length && char.IsLetter(Text[ti]))
						ti++;
					string word = Text.Substring(start, ti - start);
					if (c == 'm')
					{
						v[1] = 1 + Array.FindIndex(names.MonthNames, x => word.Length >= 3 && x.StartsWith(word, StringComparison.OrdinalIgnoreCase));
						if (v[1] == 0)
							Status = start + 1;
					}
					continue;
				}
				while (ti < Text.Length && char.IsDigit(Text[ti]) && ti - start < (c == 'y' ? 4 : 2))
					ti++;
				if (ti == start)
				{
					Status = ti + 1;
					continue;
				}
				v[part] = int.Parse(Text.Substring(start, ti - start));
				if (c == 'y' && ti - start <= 2)
					v[0] += v[0] < 50 ? 2000 : 1900;
			}
			try
			{
				return new DateTime(v[0], v[1], v[2], v[3], v[4], v[5]);
			}
			catch (ArgumentOutOfRangeException)
			{
				if (Status == 0)
					Status = 1;
				return new DateTime(1899, 12, 30);
			}
		}

		/// <summary>The light edition's lock-out message for routine RName, as the EvreVel unit words it.</summary>
		internal static string GetLightEdMsg(string RName)
		{
			return EvreVel.Units.EvreVel.GetLightEdMsg(RName);
		}
	}
}
