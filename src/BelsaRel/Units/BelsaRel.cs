using System;
using System.Globalization;
using System.Text;

namespace BelsaRel.Units
{
	/// <summary>
	/// The BelsaRel unit: string scanning routines (positions are 1-based, as in the callers) and the
	/// names the text label writes and reads for its settings.
	/// </summary>
	public sealed class BelsaRel
	{
		/// <summary>
		/// Names by ordinal of TAlignment, TVerticalAlignment, TTxtLblAttachMode and TTxtLblMode;
		/// xmlFontStyle by font style bit 1, 2, 4, 8.
		/// </summary>
		public static readonly string[] xmlAlignment = { "left", "right", "center" };
		public static readonly string[] xmlVerticalAlignment = { "top", "center", "bottom" };
		public static readonly string[] xmlTxtLblAttachMode = { "none", "xonly", "yonly", "both" };
		public static readonly string[] xmlTxtLblMode = { "off", "simple", "box", "underline", "shadow" };
		public static readonly string[] xmlFontStyle = { "bold", "italic", "underline", "strikeout" };

		static readonly string[,] boolNames = { { "false", "true" }, { "no", "yes" }, { "off", "on" }, { "0", "1" } };

		public static string MultiChar(char c, int count)
		{
			return new string(c, Math.Max(0, count));
		}

		/// <summary>
		/// At least Digits hex digits; a negative value gives all eight.
		/// </summary>
		public static string Hex(int value, int Digits)
		{
			return value.ToString("X" + Digits, CultureInfo.InvariantCulture);
		}

		/// <summary>
		/// Mode 0 gives false/true, 1 no/yes, 2 off/on, 3 0/1.
		/// </summary>
		public static string BoolToStr(bool b, int Mode)
		{
			return boolNames[Mode, b ? 1 : 0];
		}

		static char Ch(string s, int pos)
		{
			return (pos >= 1) && (pos <= s.Length) ? s[pos - 1] : '\0';
		}

		static void SkipBlanks(string s, ref int pos)
		{
			while (Ch(s, pos) == ' ') pos++;
		}

		static void Digits(string s, ref int pos, StringBuilder num)
		{
			while ((Ch(s, pos) >= '0') && (Ch(s, pos) <= '9')) num.Append(s[pos++ - 1]);
		}

		/// <summary>
		/// Reads a hex number at CurPos, after blanks and an optional '$', and moves CurPos past it.
		/// </summary>
		public static int ScanHex(string Instring, ref int CurPos)
		{
			Instring = Instring ?? "";
			SkipBlanks(Instring, ref CurPos);
			if (Ch(Instring, CurPos) == '$') CurPos++;
			int result = 0;
			for (; Uri.IsHexDigit(Ch(Instring, CurPos)); CurPos++) result = unchecked(result * 16 + Uri.FromHex(Instring[CurPos - 1]));
			return result;
		}

		/// <summary>
		/// Reads a signed integer at CurPos, after blanks, and moves CurPos past it.
		/// </summary>
		public static int ScanDecimal(string Instring, ref int CurPos)
		{
			Instring = Instring ?? "";
			SkipBlanks(Instring, ref CurPos);
			bool neg = Ch(Instring, CurPos) == '-';
			if (neg || (Ch(Instring, CurPos) == '+')) CurPos++;
			int result = 0;
			for (; (Ch(Instring, CurPos) >= '0') && (Ch(Instring, CurPos) <= '9'); CurPos++) result = unchecked(result * 10 + Instring[CurPos - 1] - '0');
			return neg ? -result : result;
		}

		/// <summary>
		/// Reads a floating-point number at CurPos, after blanks, and moves CurPos past it. DecPSep
		/// picks the decimal separator by TDecPSep ordinal (system, dot, comma, both); AllowExp takes
		/// an exponent such as E+0002.
		/// </summary>
		public static double ScanFPNum(string Instring, bool AllowExp, int DecPSep, ref int CurPos)
		{
			string s = Instring ?? "";
			string seps = DecPSep == 1 ? "." : DecPSep == 2 ? "," : DecPSep == 3 ? ".," : CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator;
			SkipBlanks(s, ref CurPos);
			var num = new StringBuilder();
			if ((Ch(s, CurPos) == '-') || (Ch(s, CurPos) == '+')) num.Append(s[CurPos++ - 1]);
			Digits(s, ref CurPos, num);
			if ((Ch(s, CurPos) != '\0') && (seps.IndexOf(Ch(s, CurPos)) >= 0))
			{
				num.Append('.');
				CurPos++;
				Digits(s, ref CurPos, num);
			}
			int e = CurPos + 1;
			if ((Ch(s, e) == '-') || (Ch(s, e) == '+')) e++;
			if (AllowExp && (char.ToUpperInvariant(Ch(s, CurPos)) == 'E') && (Ch(s, e) >= '0') && (Ch(s, e) <= '9'))
			{
				num.Append('E').Append(s, CurPos, e - CurPos - 1);
				CurPos = e;
				Digits(s, ref CurPos, num);
			}
			double result;
			return double.TryParse(num.ToString(), NumberStyles.Float, CultureInfo.InvariantCulture, out result) ? result : 0;
		}

		/// <summary>
		/// The value of attribute Name in a list such as <c>a=1 b= "x y"</c> (quotes removed); '' when
		/// the list has no such attribute.
		/// </summary>
		public static string ScanForXMLAttrib(string Attributes, string Name)
		{
			string s = Attributes ?? "";
			int pos = 1;
			while (pos <= s.Length)
			{
				SkipBlanks(s, ref pos);
				int start = pos;
				while ((Ch(s, pos) != '\0') && (Ch(s, pos) != '=') && (Ch(s, pos) != ' ')) pos++;
				string id = s.Substring(start - 1, pos - start);
				SkipBlanks(s, ref pos);
				if (Ch(s, pos) != '=') continue;
				pos++;
				SkipBlanks(s, ref pos);
				char stop = Ch(s, pos) == '"' ? '"' : ' ';
				if (stop == '"') pos++;
				start = pos;
				while ((Ch(s, pos) != '\0') && (Ch(s, pos) != stop)) pos++;
				string value = s.Substring(start - 1, pos - start);
				pos++;
				if (string.Equals(id, Name, StringComparison.OrdinalIgnoreCase)) return value;
			}
			return "";
		}

		/// <summary>
		/// 1-based index of s in Table; 0 when it is not there.
		/// </summary>
		public static int StringIx(string s, string[] Table)
		{
			return Array.IndexOf(Table, s) + 1;
		}

		/// <summary>
		/// 1-based position of the N-th SubStr in s counted from StartPos; 0 when s holds fewer.
		/// </summary>
		public static int NumberedPos(string SubStr, string s, int StartPos, int N, bool IgnoreCase)
		{
			s = s ?? "";
			int p = Math.Max(StartPos, 1) - 2;
			for (; N > 0; N--)
			{
				if (p + 1 > s.Length) return 0;
				p = s.IndexOf(SubStr, p + 1, IgnoreCase ? StringComparison.OrdinalIgnoreCase : StringComparison.Ordinal);
				if (p < 0) return 0;
			}
			return p + 1;
		}

		/// <summary>
		/// s without leading and trailing blanks.
		/// </summary>
		public static string StripLTBlanks(string s)
		{
			return (s ?? "").Trim(' ');
		}
	}
}
