using Borland.Delphi;
namespace EvraNix
{
  public partial class TGrep
  {
    // The token table (64 entries) and the number of tokens the last compile produced.
    internal TGrepToken[] FregExp;
    internal int FLengRegExp;
    internal int FError;
    internal bool FIgnoreCase;
    internal bool FStopOnError;
    internal string FRegExpStr;
    internal int FMatchStartPos;
    internal int FMatchEndPos;
    internal int FSrcStartPos;
    private bool Disposed_;

    /// <summary>States of the pattern parser in CompileRegExp.</summary>
    internal enum ParseState : byte
    {
      phStart, phNormal, phFirstSet, phSet, phAfterSet, phGroup, phAfterGrp, phEnd
    }
  }

  /// <summary>
  /// One compiled token. Params holds the characters of a literal in 1..NumChars, or, for a set,
  /// '*' at the code of each member over 0..0xff.
  /// </summary>
  [TUnitName("EvraNix")]
  public struct TGrepToken
  {
    public TGrepTokenAct Action;
    public int NumChars;
    public int ValidFrom;
    public char[] Params; // 0..255
    public void __Initialize__()
    {
      Params = new char[256];
    }
    /// <summary>Gives this copy its own Params, so changing it leaves the token table alone.</summary>
    public void CloneParams()
    {
      Params = (char[])Params.Clone();
    }
  }
}
