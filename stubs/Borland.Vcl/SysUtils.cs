// Stand-in for the Borland VCL.NET runtime (Borland.Vcl.Units.SysUtils): the SysUtils routines the
// compiled units call.
using System.Globalization;

namespace Borland.Vcl.Units
{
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
	}
}
