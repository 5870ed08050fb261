namespace EvraNix.Units
{
	[Borland.Delphi.TUnitName("EvraNix")]
	public sealed class EvraNix
	{
		/// <summary>
		/// Reads the hex number at the 1-based position pos of s (blanks before it are skipped) and
		/// returns its value; pos ends on the first character after the digits. Without digits the
		/// result is 0.
		/// </summary>
		public static int ScanHex(string s, ref int pos)
		{
			int result = 0, d;
			s = s ?? "";
			while (pos >= 1 && pos <= s.Length && s[pos - 1] == ' ')
				pos++;
			while (pos >= 1 && pos <= s.Length && (d = System.Uri.IsHexDigit(s[pos - 1]) ? System.Uri.FromHex(s[pos - 1]) : -1) >= 0)
			{
				result = result * 16 + d;
				pos++;
			}
			return result;
		}

		/// <summary>s with c at its end: c is appended unless s already ends with it.</summary>
		public static string EnsureTrailingChar(char c, string s)
		{
			return s != null && s.Length > 0 && s[s.Length - 1] == c ? s : s + c;
		}

		/// <summary>v as Str(v:Width:Decimals) writes it: Decimals places, right-aligned in Width characters.</summary>
		public static string strff(double v, int Width, int Decimals)
		{
			return v.ToString("F" + Decimals, System.Globalization.CultureInfo.InvariantCulture).PadLeft(Width);
		}
	}
}
