// Stand-in for the Borland VCL.NET runtime (Borland.Delphi): ShortString, a string of at most 255
// one-byte characters held as a length byte followed by the characters.
namespace Borland.Delphi
{
	public struct ShortString
	{
		/// <summary>Data[0] is the length, Data[1..] the characters; null is the empty string.</summary>
		public byte[] Data;

		public ShortString(string s, int maxLen = 255)
		{
			Data = null;
			Units.System.StringToShortString(ref Data, maxLen, s);
		}

		public override string ToString() { return Units.System.ShortStringToString(Data); }

		public static implicit operator ShortString(string s) { return new ShortString(s); }
	}
}
