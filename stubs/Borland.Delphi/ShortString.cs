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
			Units.System.__nf957b88e6f47dace8bdf982e(ref Data, maxLen, s);
		}

		public override string ToString() { return Units.System.__n433a4fb8f6cf7cb9320e9275(Data); }

		public static implicit operator ShortString(string s) { return new ShortString(s); }
	}
}
