/*
 * Compiles a small regular-expression syntax into a fixed array of 64 tokens and searches strings
 * for it with a recursive backtracking matcher, packaged as a VCL-style component. Assigning
 * RegExp or IgnoreCase runs CompileRegExp, which fills FregExp and FLengRegExp and leaves an error
 * code in FError. MatchString then drives MatchToken over those tokens from SearchStartPos and
 * records 1-based match bounds in FMatchStartPos and FMatchEndPos. A pattern has to be compiled
 * before matching, and matching writes a ValidFrom position back into each token it passes. The
 * remaining members hand component, persistence and class-reference work to helper classes, and
 * TGrepFactory creates instances through a class reference.
 */
using System;
using System.ComponentModel;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Vcl;
using Borland.Vcl.Units;
using EvraNix.Units;
using static Borland.Delphi.Units.System;
using static Borland.Vcl.Units.SysUtils;
using static EvraNix.Units.EvraNix;
namespace EvraNix
{
  [TUnitName("EvraNix")]
  public partial class TGrep : Component, IDisposable, IVclComponent, IPersistent
  {
    /// <summary>
    /// Turns the pattern into tokens FregExp[0..FLengRegExp-1] with a state machine over ParseState
    /// and returns the error code it also leaves in FError, 0 when the whole pattern compiled. A
    /// taNormal token keeps a literal in Params[1..NumChars]. A taSet token marks member codes
    /// 0..255 with '*' and all other codes with ' ', and has NumChars -1. taMult0, taMult1 and
    /// taOpti reuse these layouts: NumChars below zero means a set, zero means any character, and
    /// above zero means a literal.
    /// </summary>
    internal Int32 CompileRegExp(String regexp)
    {
      Int32 HexScanPos = default(Int32);
      Char HexCh = default(Char);
      // CRPhase is the state chosen while reading a character, and PrevCRPhase is the state that
      // character was read in. The switch dispatches on PrevCRPhase and copies CRPhase into it
      // after each character, so a case that leaves CRPhase untouched keeps the parser in the same
      // state.
      ParseState CRPhase = default(ParseState), PrevCRPhase = default(ParseState);

      Int32 PatPos = default(Int32);
      Boolean SetNot = default(Boolean);
      // LastCh is the latest set member or escaped character and is the start of a set range.
      // SetNot records a ^ at the start of a set until its closing ].
      Char LastCh = default(Char), RangeEnd = default(Char), SwapCh = default(Char);
      Int32 i = default(Int32);

      FError = 0;
      // This pairs with MatchString lowercasing the input, so both sides are compared in lower
      // case. It runs before the \# escapes below are decoded, so a character produced by such an
      // escape keeps its case.
      if (FIgnoreCase)
        { regexp = LowerCase(regexp); };
      // Replaces each \# escape with one character: the two characters after the # are read by
      // ScanHex, and those four characters are swapped for the result. For example, an escape at
      // position 2 becomes a single character at position 2 and the pattern shrinks by three. The
      // 1-based position i serves as IndexOf's 0-based start, so each search resumes one character
      // past the backslash just handled.
      do
      {
        i = (regexp ?? "").IndexOf("\\#", i, StringComparison.Ordinal) + 1;
        // A \# whose backslash follows another backslash is left in place. At the first position
        // there is no earlier character to test.
        if (i > 0)
          if (i <= 1 || regexp[i - 1 - 1] != '\\')
            {
              // ScanHex reads from HexScanPos, which is reset to 1 so it starts at the first of
              // the two copied characters.
              HexScanPos = 1;
              HexCh = (Char)ScanHex(Copy(regexp,i + 2 ,2 ),ref HexScanPos);
              Delete(ref regexp,i,4 );
              Insert(ChrW(Ord(HexCh)),ref regexp,i);
            };
      } while (i > 0);
      // Parsing starts in phStart at pattern index 1 with no tokens.
      PrevCRPhase = ParseState.phStart;
      CRPhase = ParseState.phStart;
      PatPos = 1;
      FLengRegExp = 0;
      SetNot = false;
      LastCh = 'A';
      // Clears NumChars and ValidFrom of all 64 tokens. Action is assigned only when a token is
      // created, so only the first FLengRegExp tokens mean anything after compiling.
      for (i = 1; i <= 64; i++)
      {
        FregExp[i - 1].NumChars = 0;
        FregExp[i - 1].ValidFrom = 0;
      };
      Char CurCh;
      // The loop ends at the end of the pattern or at the first error; a character after $ is error 3.
      while (PatPos <= (regexp?.Length ?? 0) && FError == 0)
      {
        CurCh = regexp[PatPos - 1];
        // Appending a backslash gives the escape branches a character to read when they step
        // PatPos onto the escaped position.
        if (CurCh == '\\' && PatPos == regexp.Length) regexp += "\\"; // a trailing \ stands for itself
        // Each branch handles the character at PatPos. Branches that consume an escaped character
        // or a range end advance PatPos once themselves, and the PatPos++ at the bottom of the
        // loop then moves past it.
        switch (PrevCRPhase)
        {
          // phStart handles the first character. $ and the quantifiers are rejected here because
          // there is no token for them to act on. A - or a plain character opens a one-character
          // taNormal run that later literal characters extend.
          case ParseState.phStart:
            switch (CurCh)
            {
              case '^':
                CRPhase = ParseState.phNormal;
                FLengRegExp++;
                FregExp[FLengRegExp - 1].Action = TGrepTokenAct.taBol;
                break;
              case '.':
                CRPhase = ParseState.phNormal;
                FLengRegExp++;
                FregExp[FLengRegExp - 1].Action = TGrepTokenAct.taAnyByte;
                break;
              case '$':
                FError = 1;
                break;
              // A new set starts with all 256 entries cleared to ' '. phFirstSet and phSet then
              // mark its members with '*'.
              case '[':
                CRPhase = ParseState.phFirstSet;
                FLengRegExp++;
                FregExp[FLengRegExp - 1].Action = TGrepTokenAct.taSet;
                FregExp[FLengRegExp - 1].NumChars = -1;
                for (i = 0; i <= 0xff; i++)
                    FregExp[FLengRegExp - 1].Params[i] = ' ';
                break;
              case ']':
                FError = 6;
                break;
              case '*':
              case '+':
              case '?':
                FError = 1;
                break;
              // A group opens an empty taNormal token. phGroup appends the characters up to ) to
              // it literally.
              case '(':
                CRPhase = ParseState.phGroup;
                FLengRegExp++;
                FregExp[FLengRegExp - 1].Action = TGrepTokenAct.taNormal;
                FregExp[FLengRegExp - 1].NumChars = 0;
                break;
              case ')':
                FError = 8;
                break;
              // The escaped character is taken literally, even a metacharacter. PatPos is stepped
              // onto it so the loop does not read it again.
              case '\\':
                CRPhase = ParseState.phNormal;
                FLengRegExp++;
                FregExp[FLengRegExp - 1].Action = TGrepTokenAct.taNormal;
                FregExp[FLengRegExp - 1].NumChars = 1;
                PatPos++;
                FregExp[FLengRegExp - 1].Params[1] = regexp[PatPos - 1];
                break;
              case '-':
                CRPhase = ParseState.phNormal;
                FLengRegExp++;
                FregExp[FLengRegExp - 1].Action = TGrepTokenAct.taNormal;
                FregExp[FLengRegExp - 1].NumChars = 1;
                FregExp[FLengRegExp - 1].Params[1] = CurCh;
                break;
              default:
                CRPhase = ParseState.phNormal;
                FLengRegExp++;
                FregExp[FLengRegExp - 1].Action = TGrepTokenAct.taNormal;
                FregExp[FLengRegExp - 1].NumChars = 1;
                FregExp[FLengRegExp - 1].Params[1] = CurCh;
                break;
            }
            break;
          // A plain or escaped character extends the last token when that token is taNormal, so
          // "abc" compiles to one taNormal token holding three characters. After any other kind of
          // token, a new run is opened.
          case ParseState.phNormal:
            switch (CurCh)
            {
              case '^':
                FError = 2;
                break;
              case '.':
                FLengRegExp++;
                FregExp[FLengRegExp - 1].Action = TGrepTokenAct.taAnyByte;
                break;
              // $ adds taEol and moves to phEnd, where any further character is rejected, so taEol
              // can only be the final token.
              case '$':
                CRPhase = ParseState.phEnd;
                FLengRegExp++;
                FregExp[FLengRegExp - 1].Action = TGrepTokenAct.taEol;
                break;
              case '[':
                CRPhase = ParseState.phFirstSet;
                FLengRegExp++;
                FregExp[FLengRegExp - 1].NumChars = -1;
                FregExp[FLengRegExp - 1].Action = TGrepTokenAct.taSet;
                for (i = 0; i <= 0xff; i++)
                  FregExp[FLengRegExp - 1].Params[i] = ' ';
                break;
              case ']':
                FError = 6;
                break;
              // A quantifier after a literal run applies only to its last character, which is
              // split off into a token of its own. For example, "abc*" first holds taNormal "abc";
              // the * shortens it to "ab" (NumChars 2) and adds taMult0 with NumChars 1 holding
              // 'c'. After a set or a . the token itself becomes the quantified one. After
              // anything else, such as ^ or another quantifier, the result is error 9.
              case '*':
                if (FregExp[FLengRegExp - 1].Action == TGrepTokenAct.taNormal)
                  {
                    if (FregExp[FLengRegExp - 1].NumChars == 1)
                      FregExp[FLengRegExp - 1].Action = TGrepTokenAct.taMult0;
                    else
                      {
                        FregExp[FLengRegExp - 1].NumChars--;
                        FLengRegExp++;
                        FregExp[FLengRegExp - 1].Action = TGrepTokenAct.taMult0;
                        FregExp[FLengRegExp - 1].NumChars = 1;
                        // After the decrement, Params[NumChars + 1] of the previous token is the
                        // character just cut off. It stays in that token's Params but now lies
                        // past its NumChars.
                        FregExp[FLengRegExp - 1].Params[1] = FregExp[FLengRegExp - 1 - 1].Params[FregExp[FLengRegExp - 1 - 1].NumChars + 1];
                      }
                  }
                else if (FregExp[FLengRegExp - 1].Action == TGrepTokenAct.taSet)
                  {
                    // The member marks built by the set stay in Params. NumChars -1 tells the
                    // matcher to read them as a set.
                    FregExp[FLengRegExp - 1].Action = TGrepTokenAct.taMult0;
                    FregExp[FLengRegExp - 1].NumChars = -1;
                  }
                else if (FregExp[FLengRegExp - 1].Action == TGrepTokenAct.taAnyByte)
                  {
                    // NumChars 0 marks "any character" in a quantified token.
                    FregExp[FLengRegExp - 1].Action = TGrepTokenAct.taMult0;
                    FregExp[FLengRegExp - 1].NumChars = 0;
                  }
                else
                  FError = 9;
                break;
              // ? and + follow the same rules as *, producing taOpti and taMult1.
              case '?':
                if (FregExp[FLengRegExp - 1].Action == TGrepTokenAct.taNormal)
                  {
                    if (FregExp[FLengRegExp - 1].NumChars == 1)
                      FregExp[FLengRegExp - 1].Action = TGrepTokenAct.taOpti;
                    else
                      {
                        FregExp[FLengRegExp - 1].NumChars--;
                        FLengRegExp++;
                        FregExp[FLengRegExp - 1].Action = TGrepTokenAct.taOpti;
                        FregExp[FLengRegExp - 1].NumChars = 1;
                        FregExp[FLengRegExp - 1].Params[1] = FregExp[FLengRegExp - 1 - 1].Params[FregExp[FLengRegExp - 1 - 1].NumChars + 1];
                      }
                  }
                else if (FregExp[FLengRegExp - 1].Action == TGrepTokenAct.taSet)
                  {
                    FregExp[FLengRegExp - 1].Action = TGrepTokenAct.taOpti;
                    FregExp[FLengRegExp - 1].NumChars = -1;
                  }
                else if (FregExp[FLengRegExp - 1].Action == TGrepTokenAct.taAnyByte)
                  {
                    FregExp[FLengRegExp - 1].Action = TGrepTokenAct.taOpti;
                    FregExp[FLengRegExp - 1].NumChars = 0;
                  }
                else
                  FError = 9;
                break;
              // "ab+" becomes taNormal "a" followed by taMult1 "b".
              case '+':
                if (FregExp[FLengRegExp - 1].Action == TGrepTokenAct.taNormal)
                  {
                    if (FregExp[FLengRegExp - 1].NumChars == 1)
                      FregExp[FLengRegExp - 1].Action = TGrepTokenAct.taMult1;
                    else
                      {
                        FregExp[FLengRegExp - 1].NumChars--;
                        FLengRegExp++;
                        FregExp[FLengRegExp - 1].Action = TGrepTokenAct.taMult1;
                        FregExp[FLengRegExp - 1].NumChars = 1;
                        FregExp[FLengRegExp - 1].Params[1] = FregExp[FLengRegExp - 1 - 1].Params[FregExp[FLengRegExp - 1 - 1].NumChars + 1];
                      }
                  }
                else if (FregExp[FLengRegExp - 1].Action == TGrepTokenAct.taSet)
                  {
                    FregExp[FLengRegExp - 1].Action = TGrepTokenAct.taMult1;
                    FregExp[FLengRegExp - 1].NumChars = -1;
                  }
                else if (FregExp[FLengRegExp - 1].Action == TGrepTokenAct.taAnyByte)
                  {
                    FregExp[FLengRegExp - 1].Action = TGrepTokenAct.taMult1;
                    FregExp[FLengRegExp - 1].NumChars = 0;
                  }
                else
                  FError = 9;
                break;
              // A group always opens a new token, even right after a literal run. So "a(bc)*"
              // gives taNormal "a" and taMult0 "bc", not one run.
              case '(':
                CRPhase = ParseState.phGroup;
                FLengRegExp++;
                FregExp[FLengRegExp - 1].NumChars = 0;
                FregExp[FLengRegExp - 1].Action = TGrepTokenAct.taNormal;
                break;
              case ')':
                FError = 8;
                break;
              // An escaped character joins the current literal run just like a plain one, opening
              // a new run if the last token is not taNormal. It also becomes LastCh.
              case '\\':
                if (FregExp[FLengRegExp - 1].Action != TGrepTokenAct.taNormal)
                {
                  FLengRegExp++;
                  FregExp[FLengRegExp - 1].NumChars = 0;
                  FregExp[FLengRegExp - 1].Action = TGrepTokenAct.taNormal;
                }
                FregExp[FLengRegExp - 1].NumChars++;
                PatPos++;
                FregExp[FLengRegExp - 1].Params[FregExp[FLengRegExp - 1].NumChars] = regexp[PatPos - 1];
                LastCh = regexp[PatPos - 1];
                break;
              default:
                if (FregExp[FLengRegExp - 1].Action != TGrepTokenAct.taNormal)
                {
                  FLengRegExp++;
                  FregExp[FLengRegExp - 1].NumChars = 0;
                  FregExp[FLengRegExp - 1].Action = TGrepTokenAct.taNormal;
                }
                FregExp[FLengRegExp - 1].NumChars++;
                FregExp[FLengRegExp - 1].Params[FregExp[FLengRegExp - 1].NumChars] = regexp[PatPos - 1];
                break;
            }
            break;
          // The first character after [ has a few special meanings. Whatever it is, the next
          // character is read in phSet.
          case ParseState.phFirstSet:
            CRPhase = ParseState.phSet;
            switch (CurCh)
            {
              // "[-" is error 7 and "[]" is error 4, so ] cannot be the first member unless
              // escaped.
              case '-':
                FError = 7;
                break;
              case '\\':
                PatPos++;
                FregExp[FLengRegExp - 1].Params[regexp[PatPos - 1]] = '*';
                LastCh = regexp[PatPos - 1];
                break;
              case ']':
                FError = 4;
                break;
              // After ^ the phase is phSet, so "[^]" closes at once and the inversion marks all
              // 256 codes. A range right after "[^" starts from whatever LastCh still holds, which
              // is 'A' if nothing earlier in the pattern set it.
              case '^':
                SetNot = true;
                break;
              // Params is indexed directly by the character code.
              default:
                FregExp[FLengRegExp - 1].Params[CurCh] = '*';
                LastCh = CurCh;
                break;
            }
            break;
          case ParseState.phSet:
            switch (CurCh)
            {
              // A range takes the character after - as its end and marks every code from the
              // previous member up to it. A reversed range is swapped, so "[z-a]" equals "[a-z]".
              // The range end is read literally, with no escape handling. A - that ends the
              // pattern has no range end and gives error 7.
              case '-':
                PatPos++;
                if (PatPos > regexp.Length)
                  {
                    FError = 7;
                    break;
                  };
                RangeEnd = regexp[PatPos - 1];
                if (RangeEnd < LastCh)
                  {
                    SwapCh = LastCh;
                    LastCh = RangeEnd;
                    RangeEnd = SwapCh;
                  };
                // LastCh is not moved to the range end, so a following - extends from the same
                // start. For example, "[a-c-e]" marks a through c and then a through e. A reversed
                // range leaves LastCh at its lower end.
                for (i = LastCh; i <= RangeEnd; i++)
                    FregExp[FLengRegExp - 1].Params[i] = '*';
                break;
              // ] closes the set and moves to phAfterSet, where a quantifier may apply to it. With
              // negation on, every entry is flipped, so "[^0-9]" ends with every code marked
              // except the ten digits. Clearing SetNot lets a later set start without negation.
              case ']':
                CRPhase = ParseState.phAfterSet;
                if (SetNot)
                  {
                    for (i = 0; i <= 0xff; i++)
                      {
                        if (FregExp[FLengRegExp - 1].Params[i] != '*')
                            FregExp[FLengRegExp - 1].Params[i] = '*';
                        else
                            FregExp[FLengRegExp - 1].Params[i] = ' ';
                      };
                  }
                SetNot = false;
                break;
              // Escaping is how ], ^ and - become members anywhere after the [. Unescaped, ]
              // closes the set, ^ is error 5 and - starts a range.
              case '\\':
                PatPos++;
                FregExp[FLengRegExp - 1].Params[regexp[PatPos - 1]] = '*';
                LastCh = regexp[PatPos - 1];
                break;
              case '^':
                FError = 5;
                break;
              default:
                FregExp[FLengRegExp - 1].Params[CurCh] = '*';
                LastCh = CurCh;
                break;
            }
            break;
          // phAfterSet follows a closing ]. A quantifier here leaves the phase unchanged, so a
          // second quantifier finds an already quantified token and gives error 9. A - is error 7,
          // and a literal or escape opens a new one-character run.
          case ParseState.phAfterSet:
            switch (CurCh)
            {
              case '^':
                FError = 2;
                break;
              case '.':
                CRPhase = ParseState.phNormal;
                FLengRegExp++;
                FregExp[FLengRegExp - 1].Action = TGrepTokenAct.taAnyByte;
                break;
              case '$':
                CRPhase = ParseState.phEnd;
                FLengRegExp++;
                FregExp[FLengRegExp - 1].Action = TGrepTokenAct.taEol;
                break;
              case '[':
                CRPhase = ParseState.phFirstSet;
                FLengRegExp++;
                FregExp[FLengRegExp - 1].Action = TGrepTokenAct.taSet;
                FregExp[FLengRegExp - 1].NumChars = -1;
                for (i = 0; i <= 0xff; i++)
                    FregExp[FLengRegExp - 1].Params[i] = ' ';
                break;
              case ']':
                FError = 6;
                break;
              // Here a taNormal token is quantified whole, with no character split off.
              case '*':
                if (FregExp[FLengRegExp - 1].Action == TGrepTokenAct.taNormal)
                  FregExp[FLengRegExp - 1].Action = TGrepTokenAct.taMult0;
                else if (FregExp[FLengRegExp - 1].Action == TGrepTokenAct.taSet)
                  {
                    FregExp[FLengRegExp - 1].Action = TGrepTokenAct.taMult0;
                    FregExp[FLengRegExp - 1].NumChars = -1;
                  }
                else
                  FError = 9;
                break;
              case '?':
                if (FregExp[FLengRegExp - 1].Action == TGrepTokenAct.taNormal)
                  FregExp[FLengRegExp - 1].Action = TGrepTokenAct.taOpti;
                else if (FregExp[FLengRegExp - 1].Action == TGrepTokenAct.taSet)
                  {
                    FregExp[FLengRegExp - 1].Action = TGrepTokenAct.taOpti;
                    FregExp[FLengRegExp - 1].NumChars = -1;
                  }
                else
                  FError = 9;
                break;
              case '+':
                if (FregExp[FLengRegExp - 1].Action == TGrepTokenAct.taNormal)
                  FregExp[FLengRegExp - 1].Action = TGrepTokenAct.taMult1;
                else if (FregExp[FLengRegExp - 1].Action == TGrepTokenAct.taSet)
                  {
                    FregExp[FLengRegExp - 1].Action = TGrepTokenAct.taMult1;
                    FregExp[FLengRegExp - 1].NumChars = -1;
                  }
                else
                  FError = 9;
                break;
              // A group after a set opens its own token, as in phNormal.
              case '(':
                CRPhase = ParseState.phGroup;
                FLengRegExp++;
                FregExp[FLengRegExp - 1].Action = TGrepTokenAct.taNormal;
                FregExp[FLengRegExp - 1].NumChars = 0;
                break;
              case ')':
                FError = 8;
                break;
              // Moving to phNormal lets the literal characters that follow extend this new run.
              case '\\':
                CRPhase = ParseState.phNormal;
                FLengRegExp++;
                FregExp[FLengRegExp - 1].Action = TGrepTokenAct.taNormal;
                FregExp[FLengRegExp - 1].NumChars = 1;
                PatPos++;
                FregExp[FLengRegExp - 1].Params[1] = regexp[PatPos - 1];
                LastCh = regexp[PatPos - 1];
                break;
              case '-':
                FError = 7;
                break;
              default:
                CRPhase = ParseState.phNormal;
                FLengRegExp++;
                FregExp[FLengRegExp - 1].Action = TGrepTokenAct.taNormal;
                FregExp[FLengRegExp - 1].NumChars = 1;
                FregExp[FLengRegExp - 1].Params[1] = CurCh;
                LastCh = CurCh;
                break;
            }
            break;
          // Inside a group every character except ^, ) and \ is appended literally, metacharacters
          // included, so "(a.b)" holds the three characters a, . and b. A group that is never
          // closed leaves the loop still in phGroup with no error, and its characters stand as a
          // literal run.
          case ParseState.phGroup:
            switch (CurCh)
            {
              case '^':
                FError = 2;
                break;
              case '$':
              case '(':
              case '*':
              case '+':
              case '-':
              case '.':
              case '?':
              case '[':
              case ']':
                FregExp[FLengRegExp - 1].NumChars++;
                FregExp[FLengRegExp - 1].Params[FregExp[FLengRegExp - 1].NumChars] = CurCh;
                break;
              // ) adds nothing; the group token just stops growing.
              case ')':
                CRPhase = ParseState.phAfterGrp;
                break;
              // The escaped character is appended like any other, and PatPos is stepped past it.
              case '\\':
                FregExp[FLengRegExp - 1].NumChars++;
                PatPos++;
                FregExp[FLengRegExp - 1].Params[FregExp[FLengRegExp - 1].NumChars] = regexp[PatPos - 1];
                break;
              default:
                FregExp[FLengRegExp - 1].NumChars++;
                FregExp[FLengRegExp - 1].Params[FregExp[FLengRegExp - 1].NumChars] = CurCh;
                break;
            }
            break;
          // After a group, a quantifier applies to the whole group text with no splitting, so
          // "(ab)+" gives taMult1 with NumChars 2.
          case ParseState.phAfterGrp:
            switch (CurCh)
            {
              case '^':
                FError = 2;
                break;
              case '.':
                CRPhase = ParseState.phNormal;
                FLengRegExp++;
                FregExp[FLengRegExp - 1].Action = TGrepTokenAct.taAnyByte;
                break;
              case '$':
                CRPhase = ParseState.phEnd;
                FLengRegExp++;
                FregExp[FLengRegExp - 1].Action = TGrepTokenAct.taEol;
                break;
              case '[':
                CRPhase = ParseState.phFirstSet;
                FLengRegExp++;
                FregExp[FLengRegExp - 1].Action = TGrepTokenAct.taSet;
                FregExp[FLengRegExp - 1].NumChars = -1;
                for (i = 0; i <= 0xff; i++)
                    FregExp[FLengRegExp - 1].Params[i] = ' ';
                break;
              case ']':
                FError = 6;
                break;
              case '*':
                if (FregExp[FLengRegExp - 1].Action == TGrepTokenAct.taNormal)
                  FregExp[FLengRegExp - 1].Action = TGrepTokenAct.taMult0;
                else if (FregExp[FLengRegExp - 1].Action == TGrepTokenAct.taSet)
                  {
                    FregExp[FLengRegExp - 1].Action = TGrepTokenAct.taMult0;
                    FregExp[FLengRegExp - 1].NumChars = -1;
                  }
                else
                  FError = 9;
                break;
              case '?':
                if (FregExp[FLengRegExp - 1].Action == TGrepTokenAct.taNormal)
                  FregExp[FLengRegExp - 1].Action = TGrepTokenAct.taOpti;
                else if (FregExp[FLengRegExp - 1].Action == TGrepTokenAct.taSet)
                  {
                    FregExp[FLengRegExp - 1].Action = TGrepTokenAct.taOpti;
                    FregExp[FLengRegExp - 1].NumChars = -1;
                  }
                else
                  FError = 9;
                break;
              case '+':
                if (FregExp[FLengRegExp - 1].Action == TGrepTokenAct.taNormal)
                  FregExp[FLengRegExp - 1].Action = TGrepTokenAct.taMult1;
                else if (FregExp[FLengRegExp - 1].Action == TGrepTokenAct.taSet)
                  {
                    FregExp[FLengRegExp - 1].Action = TGrepTokenAct.taMult1;
                    FregExp[FLengRegExp - 1].NumChars = -1;
                  }
                else
                  FError = 9;
                break;
              // A ( right after a group, or after a quantifier on it, reopens phGroup without a
              // new token, so its characters are appended to the same token. For example,
              // "(ab)(cd)" compiles to one taNormal "abcd", and "(ab)*(cd)" to one taMult0 holding
              // "abcd".
              case '(':
                CRPhase = ParseState.phGroup;
                break;
              case ')':
                FError = 8;
                break;
              // An escape after a group starts a new one-character run, and phNormal lets later
              // literals extend it.
              case '\\':
                CRPhase = ParseState.phNormal;
                FLengRegExp++;
                FregExp[FLengRegExp - 1].Action = TGrepTokenAct.taNormal;
                FregExp[FLengRegExp - 1].NumChars = 1;
                PatPos++;
                FregExp[FLengRegExp - 1].Params[1] = regexp[PatPos - 1];
                break;
              case '-':
                CRPhase = ParseState.phNormal;
                FLengRegExp++;
                FregExp[FLengRegExp - 1].Action = TGrepTokenAct.taNormal;
                FregExp[FLengRegExp - 1].NumChars = 1;
                FregExp[FLengRegExp - 1].Params[1] = CurCh;
                break;
              default:
                CRPhase = ParseState.phNormal;
                FLengRegExp++;
                FregExp[FLengRegExp - 1].Action = TGrepTokenAct.taNormal;
                FregExp[FLengRegExp - 1].NumChars = 1;
                FregExp[FLengRegExp - 1].Params[1] = CurCh;
                break;
            }
            break;
          case ParseState.phEnd:
            FError = 3;
            break;
        }
        // The state chosen for this character becomes the state for the next one.
        PrevCRPhase = CRPhase;
        PatPos++;
      }
      // On an error, the tokens compiled before it stay in FregExp, and FLengRegExp counts them.
      return FError;
    }

    /// <summary>
    /// Stores the text and compiles it; the text is kept even when compiling fails. With
    /// StopOnError set, an error raises EEvraNixError with the message for its code. Without it,
    /// the caller has to read LastError.
    /// </summary>
    internal void SetRegExp(String regexp)
    {
      FRegExpStr = regexp;
      Int32 err = CompileRegExp(FRegExpStr);
      String error = default(String);
      if (FStopOnError && err > 0)
        {
          // These texts are the same ones PrintRegExp writes for the same codes.
          switch (err)
            {
              case 1:
                error = "reg.exp. must not start with $, *, ?, or +";
                break;
              case 2:
                error = "circumflex not allowed here";
                break;
              case 3:
                error = "no character allowed after end of line";
                break;
              case 4:
                error = "empty set";
                break;
              case 5:
                error = "circumflex has to be quoted in set";
                break;
              case 6:
                error = "mismatch of set brackets";
                break;
              case 7:
                error = "minus not allowed here";
                break;
              case 8:
                error = "mismatch of group brackets";
                break;
              case 9:
                error = "*, ?, + have to be applied to groups or sets only";
                break;
            };
          error = "error in regular expression - " + error;
          // The message is prefixed with the component's Name.
          throw new EEvraNixError("Component \"" + Name + "\": " + error);
        };
    }

    /// <summary>
    /// Recompiles the stored pattern so the lowercasing in CompileRegExp follows the new setting.
    /// The returned code is not checked here, so a bad pattern does not raise EEvraNixError; the
    /// code is still left in LastError.
    /// </summary>
    internal void SetIgnoreCase(Boolean ic)
    {
      FIgnoreCase = ic;
      CompileRegExp(FRegExpStr);
    }

    /// <summary>
    /// Returns the token at a 1-based index clamped into 1..FLengRegExp. With three tokens, index 0
    /// gives token 1 and index 9 gives token 3. With no tokens, both clamps leave index 1, and the
    /// first array entry is returned.
    /// </summary>
    internal TGrepToken GetRegExpToken(Int32 regix)
    {
      TGrepToken result = default(TGrepToken);
      if (regix > FLengRegExp)
          regix = FLengRegExp;
      if (regix < 1)
          regix = 1;
      result = FregExp[regix - 1];
      result.CloneParams();
      return result;
    }

    /// <summary>
    /// Allocates all 64 tokens before the component helper runs, then sets the defaults:
    /// case-sensitive, StopOnError on, no match recorded, searching from position 1. No pattern is
    /// compiled here, so NrOfRegExpTokens is 0 until RegExp is assigned.
    /// </summary>
    public TGrep(Component AOwner)
    {
      TGrepToken[] Tokens = new TGrepToken[64];
      for (Int32 i = 0; i <= 63; i++)
          Tokens[i].__Initialize__();
      FregExp = Tokens;
      TComponentHelper.Create(this, AOwner);
      FIgnoreCase = false;
      FStopOnError = true;
      FMatchEndPos = 0;
      FMatchStartPos = 0;
      FSrcStartPos = 1;
    }

    /// <summary>
    /// Disposed_ ensures that only the first call reaches base.Dispose.
    /// </summary>
    public virtual void Dispose()
    {
      if (!Disposed_)
        {
          base.Dispose();
          Disposed_ = true;
        }
    }

    /// <summary>
    /// Writes a readable listing of the compiled tokens to the file FName, which Rewrite creates or
    /// overwrites. The file gets one line per token, then a line for the current error code. Labels
    /// are padded to eleven characters so the token contents line up, and each file operation is
    /// followed by IOTest.
    /// </summary>
    public void PrintRegExp(String FName)
    {
      Int32 i = default(Int32), j = default(Int32);
      Char CurCrCh = default(Char);
      Text f = default(Text);

      AssignFile(ref f,FName);
      Rewrite(f);
      IOTest();
      for (i = 1; i <= FLengRegExp; i++)
        {
          switch (FregExp[i - 1].Action)
          {
            // A literal run prints Params[1..NumChars] in order.
            case TGrepTokenAct.taNormal:
              f.WriteWideString(" taNormal: ", 0).Flush();
              IOTest();
              for (j = 1; j <= FregExp[i - 1].NumChars; j++)
                {
                  CurCrCh = FregExp[i - 1].Params[j];
                  f.WriteWideChar(CurCrCh, 0).Flush();
                  IOTest();
                };
              f.WriteLn();
              IOTest();
              break;
            case TGrepTokenAct.taAnyByte:
              f.WriteWideString("taAnyByte: ", 0).WriteLn();
              IOTest();
              break;
            case TGrepTokenAct.taEol:
              f.WriteWideString("    taEol: ", 0).WriteLn();
              IOTest();
              break;
            case TGrepTokenAct.taBol:
              f.WriteWideString("    taBol: ", 0).WriteLn();
              IOTest();
              break;
            // A set prints its members in code order, so "[ca]" lists a and then c.
            case TGrepTokenAct.taSet:
              f.WriteWideString("    taSet: ", 0).Flush();
              IOTest();
              for (j = 0; j <= 0xff; j++)
                if (FregExp[i - 1].Params[j] == '*')
                  {
                    CurCrCh = (char)j;
                    f.WriteWideChar(CurCrCh, 0).Flush();
                    IOTest();
                  };
              f.WriteLn();
              IOTest();
              break;
            // Quantified tokens print "(set)", "(anychar)" or "(string)" according to the sign of
            // NumChars, followed by the members or characters. taMult1 and taOpti use the same
            // layout.
            case TGrepTokenAct.taMult0:
              f.WriteWideString("  taMult0: ", 0).Flush();
              IOTest();
              if (FregExp[i - 1].NumChars < 0)
                {
                  f.WriteWideString("(set) ", 0).Flush();
                  IOTest();
                  for (j = 0; j <= 0xff; j++)
                    if (FregExp[i - 1].Params[j] == '*')
                      {
                        CurCrCh = (char)j;
                        f.WriteWideChar(CurCrCh, 0).Flush();
                        IOTest();
                      };
                }
              else if (FregExp[i - 1].NumChars == 0)
                {
                  f.WriteWideString("(anychar) ", 0).Flush();
                  IOTest();
                }
              else
                {
                  f.WriteWideString("(string) ", 0).Flush();
                  IOTest();
                  for (j = 1; j <= FregExp[i - 1].NumChars; j++)
                    {
                      CurCrCh = FregExp[i - 1].Params[j];
                      f.WriteWideChar(CurCrCh, 0).Flush();
                      IOTest();
                    };
                };
              f.WriteLn();
              IOTest();
              break;
            case TGrepTokenAct.taMult1:
              f.WriteWideString("  taMult1: ", 0).Flush();
              IOTest();
              if (FregExp[i - 1].NumChars < 0)
                {
                  f.WriteWideString("(set) ", 0).Flush();
                  IOTest();
                  for (j = 0; j <= 0xff; j++)
                    if (FregExp[i - 1].Params[j] == '*')
                      {
                        CurCrCh = (char)j;
                        f.WriteWideChar(CurCrCh, 0).Flush();
                        IOTest();
                      };
                }
              else if (FregExp[i - 1].NumChars == 0)
                {
                  f.WriteWideString("(anychar) ", 0).Flush();
                  IOTest();
                }
              else
                {
                  f.WriteWideString("(string) ", 0).Flush();
                  IOTest();
                  for (j = 1; j <= FregExp[i - 1].NumChars; j++)
                    {
                      CurCrCh = FregExp[i - 1].Params[j];
                      f.WriteWideChar(CurCrCh, 0).Flush();
                      IOTest();
                    };
                };
              f.WriteLn();
              IOTest();
              break;
            case TGrepTokenAct.taOpti:
              f.WriteWideString("   taOpti: ", 0).Flush();
              IOTest();
              if (FregExp[i - 1].NumChars < 0)
                {
                  f.WriteWideString("(set) ", 0).Flush();
                  IOTest();
                  for (j = 0; j <= 0xff; j++)
                    if (FregExp[i - 1].Params[j] == '*')
                      {
                        CurCrCh = (char)j;
                        f.WriteWideChar(CurCrCh, 0).Flush();
                        IOTest();
                      };
                }
              else if (FregExp[i - 1].NumChars == 0)
                {
                  f.WriteWideString("(anychar) ", 0).Flush();
                  IOTest();
                }
              else
                {
                  f.WriteWideString("(string) ", 0).Flush();
                  IOTest();
                  for (j = 1; j <= FregExp[i - 1].NumChars; j++)
                    {
                      CurCrCh = FregExp[i - 1].Params[j];
                      f.WriteWideChar(CurCrCh, 0).Flush();
                      IOTest();
                    };
                };
              f.WriteLn();
              IOTest();
              break;
          }
        };
      // The text is chosen from FError as the last compile left it, the same compile the token
      // list above comes from.
      switch (FError)
      {
        case 0:
          f.WriteWideString("no errors", 0).WriteLn();
          IOTest();
          break;
        case 1:
          f.WriteWideString("reg.exp. must not start with $, *, ?, or +", 0).WriteLn();
          IOTest();
          break;
        case 2:
          f.WriteWideString("circumflex not allowed here", 0).WriteLn();
          IOTest();
          break;
        case 3:
          f.WriteWideString("no character allowed after end of line", 0).WriteLn();
          IOTest();
          break;
        case 4:
          f.WriteWideString("empty set", 0).WriteLn();
          IOTest();
          break;
        case 5:
          f.WriteWideString("circumflex has to be quoted in set", 0).WriteLn();
          IOTest();
          break;
        case 6:
          f.WriteWideString("mismatch of set brackets", 0).WriteLn();
          IOTest();
          break;
        case 7:
          f.WriteWideString("minus not allowed here", 0).WriteLn();
          IOTest();
          break;
        case 8:
          f.WriteWideString("mismatch of group brackets", 0).WriteLn();
          IOTest();
          break;
        case 9:
          f.WriteWideString("*, ?, + have to be applied to groups or sets only", 0).WriteLn();
          IOTest();
          break;
      }
      CloseFile(f);
      IOTest();
    }
    /// <summary>
    /// Searches Instring for the compiled pattern from SearchStartPos and returns whether it
    /// matched. On success, MatchPos and MatchStartPos hold the 1-based start and MatchEndPos holds
    /// the position of the last matched character. Example: "b+c" compiles to taMult1 'b' and
    /// taNormal "c". In "abbc" the attempt at 1 fails on 'a', and the attempt at 2 takes both b's
    /// and finds c at 4, giving start 2 and end 4.
    /// </summary>
    public bool MatchString(string Instring,ref Int32 MatchPos)
    {
      bool result = default(bool);

      Int32 i = default(Int32);
      // The string is held in a holder passed by reference through the recursion. Lowercasing
      // below replaces the holder's string, not the caller's.
      InputStringHolder input = new InputStringHolder();
      input.Instring = Instring;
      // A pattern made of one taMult0 token can match zero characters anywhere, so the whole
      // string is reported without calling MatchToken, whatever the token repeats. An empty string
      // always matches here with end 0; a non-empty one fails only when SearchStartPos is past its
      // end.
      if (FLengRegExp == 1 && FregExp[0].Action == TGrepTokenAct.taMult0)
        {
          if ((FSrcStartPos > (input.Instring?.Length ?? 0)) && ((input.Instring?.Length ?? 0) > 0))
            {
              result = false;
            }
          else
            {
              result = true;
              FMatchEndPos = input.Instring?.Length ?? 0;
              FMatchStartPos = 1;
              MatchPos = 1;
              FregExp[0].ValidFrom = 1;
            };
        }
      else
        {
          // Mirrors the lowercasing CompileRegExp applied to the pattern.
          if (FIgnoreCase)
            { input.Instring = LowerCase(input.Instring); };
          i = FSrcStartPos;
          result = MatchToken(ref input,this,i,1);
          // A pattern anchored with ^ gets a single attempt, which succeeds only when
          // SearchStartPos is 1. Otherwise each later position is tried in turn. The loop stops
          // after the attempt at the last character of the string, or after one extra position
          // when the start was already at or past it.
          if (!(result) && FregExp[0].Action != TGrepTokenAct.taBol)
            {
              while (true)
                {
                  i++;
                  result = MatchToken(ref input,this,i,1);
                  if (result)
                    {
                      break;
                    };
                  if (!(i < (input.Instring?.Length ?? 0)))
                      break;
                };
            };
          // Token 1's ValidFrom is where its own check last passed, which after a match is the
          // start of the match. After a failed search it holds whatever a passing check of token 1
          // last wrote, or 0 after a fresh compile, so MatchPos is only meaningful when the result
          // is true. MatchString never changes SearchStartPos, so a later match is only found by
          // setting it further on.
          MatchPos = FregExp[0].ValidFrom;
          FMatchStartPos = FregExp[0].ValidFrom;
        };
      return result;
    }
    /// <summary>
    /// Indexer over the compiled tokens, exposed under the name RegExpToken. It applies the
    /// clamping of GetRegExpToken and calls CloneParams on the result once more.
    /// </summary>
    [System.Runtime.CompilerServices.IndexerName("RegExpToken")][Browsable(false)]
    public TGrepToken this[Int32 regix]
    {get {
      TGrepToken Result = GetRegExpToken(regix);
      Result.CloneParams();
      return Result;
    }
    }


    /// <summary>
    /// Can be one less than MatchStartPos when the match ends in an empty repetition. For example,
    /// "[a]?" against "b" reports start 1 and end 0.
    /// </summary>
    [Browsable(false)]
    public Int32 MatchEndPos
    {get {
      return FMatchEndPos;
    }
    }


    [Browsable(false)]
    public Int32 MatchStartPos
    {get {
      return FMatchStartPos;
    }
    }


    /// <summary>
    /// Counts the tokens from the last compile, including a compile that stopped at an error.
    /// </summary>
    [Browsable(false)]
    public Int32 NrOfRegExpTokens
    {get {
      return FLengRegExp;
    }
    }


    /// <summary>
    /// 0 after a successful compile, otherwise one of the codes 1 to 9 whose texts SetRegExp lists.
    /// </summary>
    [Browsable(false)]
    public Int32 LastError
    {get {
      return FError;
    }
    }

    /// <summary>
    /// Setting this recompiles the current pattern.
    /// </summary>
    [Browsable(true)]
    public Boolean IgnoreCase { get { return FIgnoreCase; } set { SetIgnoreCase(value); } }


    /// <summary>
    /// Setting this compiles at once and throws on a bad pattern when StopOnError is set.
    /// </summary>
    [Browsable(true)]
    public String RegExp { get { return FRegExpStr; } set { SetRegExp(value); } }


    /// <summary>
    /// 1-based. MatchString reads it but never updates it.
    /// </summary>
    [Browsable(true)]
    public Int32 SearchStartPos { get { return FSrcStartPos; } set { FSrcStartPos = value; } }


    /// <summary>
    /// Consulted only when RegExp is assigned, so changing it does not re-check a pattern that is
    /// already compiled.
    /// </summary>
    [Browsable(true)]
    public Boolean StopOnError { get { return FStopOnError; } set { FStopOnError = value; } }


    [return: TComponentName]
    protected internal string GetName() {
      return TComponentHelper.GetName(this);
    }


    /// <summary>
    /// Name goes through the overridable GetName and SetName, which hand the work to
    /// TComponentHelper.
    /// </summary>
    public string Name
    {
      [return: TComponentName]
      get {
        return GetName();
      }
      [param: In, TComponentName]
      set {
        SetName(value);
      }
    }

    protected internal virtual void SetName([In]  [TComponentName]  string NewName) {
      TComponentHelper.SetName(this, NewName);
    }


    /// <summary>
    /// Explicit interface members like this one forward to the protected virtual methods, so
    /// overrides in derived classes also take effect when called through IVclComponent or
    /// IPersistent.
    /// </summary>
    void IVclComponent.SetName(string NewName)
    {
      this.SetName(NewName);
    }
    
    public bool stored_Name() {
      return TComponentHelper.stored_Name(this);
    }


    [return: Variant]
    protected internal object GetTag()  {
      return TComponentHelper.GetTag(this);
    }


    [Browsable(true)][Variant]
    public object Tag
    {
    [return: Variant]
    get {
      return GetTag();
    }
    [param: Variant]
    set {
      SetTag(value);
    }
    }

    
    protected internal void SetTag([Variant]  object Value)  {
      TComponentHelper.SetTag(this, Value);
    }


    protected internal void ChangeName([In]  [TComponentName]  string NewName)  {
      TComponentHelper.ChangeName(this, NewName);
    }


    protected internal virtual void DefineProperties(TFiler Filer)  {
      TComponentHelper.DefineProperties(this, Filer);
    }


    void IPersistent.DefineProperties(TFiler Filer)
    {
      this.DefineProperties(Filer);
    }
    
    protected internal virtual void GetChildren(TGetChildProc Proc, Component Root)  {
      TComponentHelper.GetChildren(this, Proc, Root);
    }


    void IVclComponent.GetChildren(TGetChildProc Proc, Component Root)
    {
      this.GetChildren(Proc, Root);
    }
    
    protected internal virtual Component GetChildOwner()  {
      return TComponentHelper.GetChildOwner(this);
    }


    Component IVclComponent.GetChildOwner()
    {
      return this.GetChildOwner();
    }
    
    protected internal virtual Component GetChildParent()  {
      return TComponentHelper.GetChildParent(this);
    }


    Component IVclComponent.GetChildParent()
    {
      return this.GetChildParent();
    }
    
    protected internal virtual MarshalByRefObject GetOwner() {
      return TComponentHelper.GetOwner(this);
    }


    MarshalByRefObject IPersistent.GetOwner()
    {
      return this.GetOwner();
    }
    
    protected internal TComponentSite GetSiteObject() {
      return TComponentHelper.GetSiteObject(this);
    }


    protected internal void HandleDisposed(object Sender, EventArgs Args)  {
      TComponentHelper.HandleDisposed(this, Sender, Args);
    }


    protected internal virtual void Loaded()  {
      TComponentHelper.Loaded(this);
    }


    void IVclComponent.Loaded()
    {
      this.Loaded();
    }
    
    protected internal virtual void Notification(Component AComponent, TOperation Operation)  {
      TComponentHelper.Notification(this, AComponent, Operation);
    }


    void IVclComponent.Notification(Component AComponent, TOperation Operation)
    {
      this.Notification(AComponent, Operation);
    }
    
    protected internal virtual void PaletteCreated()  {
      TComponentHelper.PaletteCreated(this);
    }


    void IVclComponent.PaletteCreated()
    {
      this.PaletteCreated();
    }
    
    protected internal virtual void ReadState(TReader Reader)  {
      TComponentHelper.ReadState(this, Reader);
    }


    void IVclComponent.ReadState(TReader Reader)
    {
      this.ReadState(Reader);
    }
    
    protected internal void SetAncestor(bool Value) {
      TComponentHelper.SetAncestor(this, Value);
    }


    /// <summary>
    /// SetChildren defaults to true.
    /// </summary>
    protected internal void SetDesigning(bool Value, [DefaultParameterValue(true)]  bool SetChildren)
      {
      TComponentHelper.SetDesigning(this, Value, SetChildren);
    }


    protected internal void SetInline(bool Value) {
      TComponentHelper.SetInline(this, Value);
    }


    protected internal void SetDesignInstance(bool Value) {
      TComponentHelper.SetDesignInstance(this, Value);
    }


    protected internal virtual void SetChildOrder(Component Child, Int32 Order)  {
      TComponentHelper.SetChildOrder(this, Child, Order);
    }


    void IVclComponent.SetChildOrder(Component Child, Int32 Order)
    {
      this.SetChildOrder(Child, Order);
    }
    
    protected internal virtual void Updating()  {
      TComponentHelper.Updating(this);
    }


    void IVclComponent.Updating()
    {
      this.Updating();
    }
    
    protected internal virtual void Updated()  {
      TComponentHelper.Updated(this);
    }


    void IVclComponent.Updated()
    {
      this.Updated();
    }
    
    protected internal virtual void ValidateRename(Component AComponent, [In]  string CurName, [In]  string NewName)  {
      TComponentHelper.ValidateRename(this, AComponent, CurName, NewName);
    }


    void IVclComponent.ValidateRename(Component AComponent, string CurName, string NewName)
    {
      this.ValidateRename(AComponent, CurName, NewName);
    }
    
    protected internal virtual void ValidateContainer(Component AComponent)  {
      TComponentHelper.ValidateContainer(this, AComponent);
    }


    void IVclComponent.ValidateContainer(Component AComponent)
    {
      this.ValidateContainer(AComponent);
    }
    
    protected internal virtual void ValidateInsert(Component AComponent)  {
      TComponentHelper.ValidateInsert(this, AComponent);
    }


    void IVclComponent.ValidateInsert(Component AComponent)
    {
      this.ValidateInsert(AComponent);
    }
    
    protected internal virtual void WriteState(TWriter Writer)  {
      TComponentHelper.WriteState(this, Writer);
    }


    void IVclComponent.WriteState(TWriter Writer)
    {
      this.WriteState(Writer);
    }
    
    public void DestroyComponents() {
      TComponentHelper.DestroyComponents(this);
    }


    public void Destroying() {
      TComponentHelper.Destroying(this);
    }


    public virtual bool ExecuteAction(TBasicAction Action)  {
      return TComponentHelper.ExecuteAction(this, Action);
    }


    public Component FindComponent([In]  string AName) {
      return TComponentHelper.FindComponent(this, AName);
    }


    public void FreeNotification(Component AComponent) {
      TComponentHelper.FreeNotification(this, AComponent);
    }


    public void RemoveFreeNotification(Component AComponent)  {
      TComponentHelper.RemoveFreeNotification(this, AComponent);
    }


    public TComponentEnumerator GetEnumerator()  {
      return TComponentHelper.GetEnumerator(this);
    }


    public virtual Component GetParentComponent() {
      return TComponentHelper.GetParentComponent(this);
    }


    public virtual string GetNamePath() {
      return TComponentHelper.GetNamePath(this);
    }


    public virtual bool HasParent() {
      return TComponentHelper.HasParent(this);
    }


    public void InsertComponent(Component AComponent) {
      TComponentHelper.InsertComponent(this, AComponent);
    }


    public void RemoveComponent(Component AComponent) {
      TComponentHelper.RemoveComponent(this, AComponent);
    }


    public virtual void SetParentComponent(Component Value)  {
      TComponentHelper.SetParentComponent(this, Value);
    }


    public void SetSubComponent(bool IsSubComponent)  {
      TComponentHelper.SetSubComponent(this, IsSubComponent);
    }


    public virtual bool UpdateAction(TBasicAction Action)  {
      return TComponentHelper.UpdateAction(this, Action);
    }


    public bool IsImplementorOf([In] [IInterface] object I) {
      return TComponentHelper.IsImplementorOf(this, I);
    }


    public bool ReferenceInterface([In] [IInterface] object I, TOperation Operation)
      {
      return TComponentHelper.ReferenceInterface(this, I, Operation);
    }


    public static void ChangeComponentName(Component Instance, [In]  string NewName) {
      TComponentHelper.ChangeComponentName(Instance, NewName);
    }


    public static void SetComponentParent(Component Instance, Component Parent) {
      TComponentHelper.SetComponentParent(Instance, Parent);
    }


    protected internal virtual void AssignTo(MarshalByRefObject Dest)  {
      TPersistentHelper.AssignTo(this, Dest);
    }


    void IPersistent.AssignTo(MarshalByRefObject Dest)
    {
      this.AssignTo(Dest);
    }
    
    public virtual void Assign(MarshalByRefObject Source)  {
      TPersistentHelper.Assign(this, Source);
    }


    public virtual IDesignerNotify GetRootDesigner()  {
      return TPersistentHelper.GetRootDesigner(this);
    }


    public void Free() {
      TObjectHelper.Free(this);
    }


    [return: TAliasType(typeof(ClassReference))]
    public ClassReference ClassType() {
      return TObjectHelper.ClassType(this);
    }

    /// <summary>
    /// These class-level methods take the TGrepFactory class reference as Self instead of an
    /// instance and pass it on to TObjectHelper.
    /// </summary>
    [TMethod(4u)]
    public static string ClassName(TGrepFactory Self) {
      return TObjectHelper.ClassName(Self);
    }

    [TMethod(4u)]
    public static bool ClassNameIs(TGrepFactory Self, [In]  string Name) {
      return TObjectHelper.ClassNameIs(Self, Name);
    }

    [TMethod(4u)]
    [return: TAliasType(typeof(ClassReference))]
    public static ClassReference ClassParent(TGrepFactory Self)  {
      return TObjectHelper.ClassParent(Self);
    }

    [TMethod(4u)]
    public static Type ClassInfo(TGrepFactory Self) {
      return TObjectHelper.ClassInfo(Self);
    }

    [TMethod(4u)]
    public static bool InheritsFrom(TGrepFactory Self, ClassReference AClass)  {
      return TObjectHelper.InheritsFrom(Self, AClass);
    }

    [TMethod(4u)]
    public static MemberInfo MethodAddress(TGrepFactory Self, [In]  string AName) {
      return TObjectHelper.MethodAddress(Self, AName);
    }

    [TMethod(4u)]
    public static string MethodName(TGrepFactory Self, MemberInfo ACode) {
      return TObjectHelper.MethodName(Self, ACode);
    }


    public object FieldAddress([In]  string AName) {
      return TObjectHelper.FieldAddress(this, AName);
    }


    public void Dispatch(ref object Message) {
      TObjectHelper.Dispatch(this, ref Message);
    }

    /// <summary>
    /// Class reference for TGrep. Its static constructor creates the shared FactoryInstance and
    /// runs TGrep's static constructor, its constructor records TGrep's type handle, and
    /// CreateInstance builds a new TGrep for an owner.
    /// </summary>
    [ComVisible(false)][CLSCompliant(false)]
    public class TGrepFactory : ClassReference
    {
      
      static TGrepFactory()
      {
        FactoryInstance = new TGrepFactory();
        RuntimeHelpers.RunClassConstructor(typeof(TGrep).TypeHandle);
      }

      public TGrepFactory() : base() {
        FInstanceTypeHandle = typeof(TGrep).TypeHandle;
      }


      public virtual object CreateInstance(Component AOwner)
      {
        return new TGrep(AOwner);
      }
      
      
      protected internal virtual void UpdateRegistry(bool Register, [In]  string ClassID, [In]  string ProgID)
      {
        TComponentHelper.UpdateRegistry(this, Register, ClassID, ProgID);
      }
    }
    
    /// <summary>
    /// Assigned once, by TGrepFactory's static constructor.
    /// </summary>
    [ComVisible(false)][CLSCompliant(false)][EditorBrowsable(EditorBrowsableState.Never)]
    internal static TGrepFactory FactoryInstance;

    /// <summary>
    /// Runs the EvraNix unit's class constructor before TGrep is first used.
    /// </summary>
    static TGrep()
    {
      RuntimeHelpers.RunClassConstructor(typeof(EvraNix.Units.EvraNix).TypeHandle);
    }

    /// <summary>
    /// Checks token RegPoi at 1-based position StartPos. When it passes, recurses into the next
    /// token at each position where the current token could end, and returns true only when every
    /// remaining token matched. Self supplies the token array and match fields that are read and
    /// written. A passing check stores StartPos in the token's ValidFrom, and when the last token
    /// passes, FMatchEndPos is set here. Because no call follows a final success, each token's
    /// ValidFrom then describes the path that matched.
    /// </summary>
    private static bool MatchToken([In] ref InputStringHolder Input, [In] TGrep Self, Int32 StartPos, Int32 RegPoi)
    {
      // Result starts true, and the checks below only ever clear it.
      bool Result = true;
      Int32 k = default(Int32), TokCharPos = default(Int32);
      Boolean CMtch = default(Boolean);
      
      // This first step checks only the token itself at StartPos. taOpti has no case here, so
      // Result stays true for it at any StartPos, even past the end of the string.
      switch (Self.FregExp[RegPoi - 1].Action)
      {
        // Any character needs StartPos to lie inside the string.
        case TGrepTokenAct.taAnyByte:
          if (StartPos > (Input.Instring?.Length ?? 0))
              Result = false;
          break;
        // $ passes only just past the end of the string and only as the last token; for "ab" it
        // passes at 3.
        case TGrepTokenAct.taEol:
          if (StartPos <= (Input.Instring?.Length ?? 0))
              Result = false;
          else if (RegPoi != Self.FLengRegExp)
              Result = false;
          break;
        // ^ consumes nothing and passes only at position 1.
        case TGrepTokenAct.taBol:
          if (StartPos != 1)
              Result = false;
          break;
        // Zero repetitions are allowed, so the only check here is that StartPos is at most just
        // past the end of the string.
        case TGrepTokenAct.taMult0:
          if (StartPos > (Input.Instring?.Length ?? 0) + 1)
              Result = false;
          break;
        // One or more: the first repetition is checked here. With NumChars 0 (any character) any
        // position inside the string passes. The recursive part below therefore starts by stepping over one
        // repetition.
        case TGrepTokenAct.taMult1:
          if (StartPos > (Input.Instring?.Length ?? 0))
              Result = false;
          else if (Self.FregExp[RegPoi - 1].NumChars != 0)
            {
              // The first repetition of a set needs a marked character at StartPos.
              if (Self.FregExp[RegPoi - 1].NumChars < 0)
                {
                  if (StartPos > (Input.Instring?.Length ?? 0))
                      Result = false;
                  else if (Self.FregExp[RegPoi - 1].Params[Input.Instring[StartPos - 1]] != '*')
                      Result = false;
                }
              else
                {
                  // The literal must fit in the rest of the string. The loop then compares its
                  // characters in order until one differs or all NumChars have been checked.
                  if (StartPos + Self.FregExp[RegPoi - 1].NumChars - 1 > (Input.Instring?.Length ?? 0))
                      Result = false;
                  else
                    {
                      TokCharPos = 1;
                      k = StartPos;
                      while (true)
                        {
                          if (Input.Instring[k - 1] != Self.FregExp[RegPoi - 1].Params[TokCharPos])
                              Result = false;
                          TokCharPos++;
                          k++;
                          if (TokCharPos > Self.FregExp[RegPoi - 1].NumChars)
                              break;
                          if (!(k <= (Input.Instring?.Length ?? 0) && Result != false))
                              break;
                        };
                    };
                };
            };
          break;
        // For example, "abc" at 3 in "xyabc" fits because 3 + 3 - 1 = 5 is within the length, and
        // characters 3 to 5 are compared.
        case TGrepTokenAct.taNormal:
          if (StartPos + Self.FregExp[RegPoi - 1].NumChars - 1 > (Input.Instring?.Length ?? 0))
              Result = false;
          else
            {
              for (k = 1; k <= Self.FregExp[RegPoi - 1].NumChars; k++)
                if (Input.Instring[StartPos + k - 1 - 1] != Self.FregExp[RegPoi - 1].Params[k])
                    Result = false;
            };
          break;
        // Membership is read from Params at the code of the character at StartPos.
        case TGrepTokenAct.taSet:
          if ((Input.Instring?.Length ?? 0) == 0 || StartPos > (Input.Instring?.Length ?? 0))
              Result = false;
          else if (Self.FregExp[RegPoi - 1].Params[Input.Instring[StartPos - 1]] != '*')
              Result = false;
          break;
      };
      // On success the token's start is recorded and RegPoi moves to the next token. The cases
      // below switch on the token just checked, which sits at RegPoi - 2 in the array.
      if (Result)
        {
          Self.FregExp[RegPoi - 1].ValidFrom = StartPos;
          RegPoi++;
          // The token just checked was the last one, so the match is complete and only its end
          // position remains to be computed.
          if (RegPoi > Self.FLengRegExp)
            {
              switch (Self.FregExp[RegPoi - 1 - 1].Action)
              {
                // A single-character token ends where it starts.
                case TGrepTokenAct.taAnyByte:
                  Self.FMatchEndPos = StartPos;
                  break;
                // taEol passed just past the end, so the end is set back to the last character:
                // the string length, or 0 for an empty string.
                case TGrepTokenAct.taEol:
                  Self.FMatchEndPos = Input.Instring?.Length ?? 0;
                  break;
                // A taBol that is the last token gives end 1.
                case TGrepTokenAct.taBol:
                  Self.FMatchEndPos = 1;
                  break;
                // As the last token, a repetition extends as far as it can.
                case TGrepTokenAct.taMult0:
                  // .* runs to the end of the string.
                  if (Self.FregExp[RegPoi - 1 - 1].NumChars == 0)
                      Self.FMatchEndPos = Input.Instring?.Length ?? 0;
                  else if (Self.FregExp[RegPoi - 1 - 1].NumChars < 0)
                    {
                      // The set scan starts at StartPos and stops at the first unmarked character
                      // or past the end; the end is the position before that. For example, "[ab]*"
                      // at 1 in "abbc" stops on c at 4, so the end is 3. If the first character is
                      // unmarked, the end is StartPos - 1 and the repetition is empty.
                      StartPos--;
                      CMtch = true;
                      while (true)
                        {
                          StartPos++;
                          if (StartPos <= (Input.Instring?.Length ?? 0) && Self.FregExp[RegPoi - 1 - 1].Params[Input.Instring[StartPos - 1]] != '*')
                              CMtch = false;
                          if (!(StartPos <= (Input.Instring?.Length ?? 0) && CMtch != false))
                              break;
                        };
                      Self.FMatchEndPos = StartPos - 1;
                    }
                  else
                    {
                      // For a literal, each full copy found at StartPos moves StartPos on by
                      // NumChars. For example, "(ab)*" at 1 in "ababx" finds copies at 1 and 3,
                      // fails at 5, and ends at 4.
                      CMtch = true;
                      do
                        {
                          TokCharPos = 1;
                          k = StartPos;
                          while (true)
                            {
                              if (k > (Input.Instring?.Length ?? 0) || Input.Instring[k - 1] != Self.FregExp[RegPoi - 1 - 1].Params[TokCharPos])
                                  CMtch = false;
                              TokCharPos++;
                              k++;
                              if (TokCharPos > Self.FregExp[RegPoi - 1 - 1].NumChars)
                                  break;
                              if (!(CMtch != false))
                                  break;
                            };
                          if (CMtch)
                            {
                              StartPos += Self.FregExp[RegPoi - 1 - 1].NumChars;
                            };
                        } while (!(!CMtch));
                      Self.FMatchEndPos = StartPos - 1;
                    };
                  break;
                // Same as taMult0, except that the first repetition, already checked above, is
                // stepped over before scanning.
                case TGrepTokenAct.taMult1:
                  if (Self.FregExp[RegPoi - 1 - 1].NumChars == 0)
                      Self.FMatchEndPos = Input.Instring?.Length ?? 0;
                  else if (Self.FregExp[RegPoi - 1 - 1].NumChars < 0)
                    {
                      // The set scan begins at StartPos + 1. For example, "[ab]+" at 1 in "abc"
                      // checks b at 2, stops on c at 3, and ends at 2.
                      CMtch = true;
                      while (true)
                        {
                          StartPos++;
                          if (StartPos <= (Input.Instring?.Length ?? 0) && Self.FregExp[RegPoi - 1 - 1].Params[Input.Instring[StartPos - 1]] != '*')
                              CMtch = false;
                          if (!(StartPos <= (Input.Instring?.Length ?? 0) && CMtch != false))
                              break;
                        };
                      Self.FMatchEndPos = StartPos - 1;
                    }
                  else
                    {
                      StartPos += Self.FregExp[RegPoi - 1 - 1].NumChars;
                      CMtch = true;
                      do
                        {
                          TokCharPos = 1;
                          k = StartPos;
                          while (true)
                            {
                              if (k > (Input.Instring?.Length ?? 0) || Input.Instring[k - 1] != Self.FregExp[RegPoi - 1 - 1].Params[TokCharPos])
                                  CMtch = false;
                              TokCharPos++;
                              k++;
                              if (TokCharPos > Self.FregExp[RegPoi - 1 - 1].NumChars)
                                  break;
                              if (!(CMtch != false))
                                  break;
                            };
                          if (CMtch)
                            {
                              StartPos += Self.FregExp[RegPoi - 1 - 1].NumChars;
                            };
                        } while (!(!CMtch));
                      Self.FMatchEndPos = StartPos - 1;
                    };
                  break;
                // An optional last token adds at most one repetition to the end.
                case TGrepTokenAct.taOpti:
                  // With any character the end is StartPos, or the string length when StartPos is
                  // past the end; "a.?" on "a" therefore ends at 1.
                  if (Self.FregExp[RegPoi - 1 - 1].NumChars == 0)
                    {
                      if (StartPos > (Input.Instring?.Length ?? 0))
                          StartPos = Input.Instring?.Length ?? 0;
                      Self.FMatchEndPos = StartPos;
                    }
                  else if (Self.FregExp[RegPoi - 1 - 1].NumChars < 0)
                    {
                      // A marked character at StartPos makes the end StartPos. Otherwise the end
                      // is StartPos - 1 and the optional set took nothing.
                      if ((StartPos <= (Input.Instring?.Length ?? 0)) && Self.FregExp[RegPoi - 1 - 1].Params[Input.Instring[StartPos - 1]] == '*')
                          StartPos++;
                      Self.FMatchEndPos = StartPos - 1;
                    }
                  else
                    {
                      // The literal counts only when it fits and matches completely at StartPos.
                      if ((StartPos + Self.FregExp[RegPoi - 1 - 1].NumChars - 1 <= (Input.Instring?.Length ?? 0)))
                        {
                          CMtch = true;
                          TokCharPos = 1;
                          k = StartPos;
                          while (true)
                            {
                              if (Input.Instring[k - 1] != Self.FregExp[RegPoi - 1 - 1].Params[TokCharPos])
                                  CMtch = false;
                              TokCharPos++;
                              k++;
                              if (TokCharPos > Self.FregExp[RegPoi - 1 - 1].NumChars)
                                  break;
                              if (!(k <= (Input.Instring?.Length ?? 0) && CMtch != false))
                                  break;
                            };
                          if (CMtch)
                              StartPos += Self.FregExp[RegPoi - 1 - 1].NumChars;
                        };
                      Self.FMatchEndPos = StartPos - 1;
                    };
                  break;
                // A literal run ends on its last character, so "bc" starting at 2 ends at 3.
                case TGrepTokenAct.taNormal:
                  Self.FMatchEndPos = StartPos + Self.FregExp[RegPoi - 1 - 1].NumChars - 1;
                  break;
                case TGrepTokenAct.taSet:
                  Self.FMatchEndPos = StartPos;
                  break;
              }
            }
          else
            {
              // More tokens remain, so the next token is tried at each position where the token
              // just checked could end. The first position that lets the rest match decides the
              // result.
              switch (Self.FregExp[RegPoi - 1 - 1].Action)
              {
                // . consumes exactly one character, so the next token starts one position further
                // on.
                case TGrepTokenAct.taAnyByte:
                  StartPos++;
                  Result = MatchToken(ref Input,Self,StartPos,RegPoi);
                  break;
                // ^ consumes nothing and passes only at 1, so the next token also starts at 1.
                case TGrepTokenAct.taBol:
                  Result = MatchToken(ref Input,Self,1,RegPoi);
                  break;
                // Unlike the end-of-match branch above, which takes the longest repetition, these
                // loops first try the next token after zero repetitions and then after one more
                // each time.
                case TGrepTokenAct.taMult0:
                  // Any character: the next token is tried at StartPos, StartPos + 1 and so on, up
                  // to one past the end. For "a.*b" on "axxb", b is tried at 2 and 3 and matches
                  // at 4.
                  if (Self.FregExp[RegPoi - 1 - 1].NumChars == 0)
                    {
                      StartPos--;
                      do
                        {
                          StartPos++;
                          Result = MatchToken(ref Input,Self,StartPos,RegPoi);
                          if (Result)
                              break;
                        } while (StartPos <= (Input.Instring?.Length ?? 0));
                    }
                  else if (Self.FregExp[RegPoi - 1 - 1].NumChars < 0)
                    {
                      // Set: the next token is tried at StartPos, then one position further for
                      // each marked character, stopping at the first unmarked character or one
                      // past the end. For "[0-9]*x" on "12x", x is tried at 1 and 2, which hold
                      // digits, and matches at 3.
                      StartPos--;
                      CMtch = true;
                      do
                        {
                          StartPos++;
                          Result = MatchToken(ref Input,Self,StartPos,RegPoi);
                          if (StartPos <= (Input.Instring?.Length ?? 0) && Self.FregExp[RegPoi - 1 - 1].Params[Input.Instring[StartPos - 1]] != '*')
                              CMtch = false;
                        } while (StartPos <= (Input.Instring?.Length ?? 0) && CMtch != false && !(Result));
                    }
                  else
                    {
                      // Literal: the next token is tried at StartPos. While it fails and a full
                      // copy of the literal is found there, StartPos moves on by NumChars and the
                      // next token is tried again. The last position tried is the first one
                      // without a copy.
                      CMtch = true;
                      do
                        {
                          TokCharPos = 1;
                          k = StartPos;
                          while (true)
                            {
                              Result = MatchToken(ref Input,Self,StartPos,RegPoi);
                              if (k > (Input.Instring?.Length ?? 0) || Input.Instring[k - 1] != Self.FregExp[RegPoi - 1 - 1].Params[TokCharPos])
                                  CMtch = false;
                              TokCharPos++;
                              k++;
                              if (TokCharPos > Self.FregExp[RegPoi - 1 - 1].NumChars)
                                  break;
                              if (!(CMtch != false && !(Result)))
                                  break;
                            };
                          if (CMtch)
                            {
                              StartPos += Self.FregExp[RegPoi - 1 - 1].NumChars;
                            };
                        } while (!(!CMtch || Result));
                    };
                  break;
                // Works like taMult0, but starts after the first repetition, which has been
                // checked: at StartPos + 1 for any character, after the character at StartPos for
                // a set, and at StartPos + NumChars for a literal. At least one repetition is
                // therefore consumed.
                case TGrepTokenAct.taMult1:
                  if (Self.FregExp[RegPoi - 1 - 1].NumChars == 0)
                    {
                      do
                        {
                          StartPos++;
                          Result = MatchToken(ref Input,Self,StartPos,RegPoi);
                          if (Result)
                              break;
                        } while (StartPos <= (Input.Instring?.Length ?? 0));
                    }
                  else if (Self.FregExp[RegPoi - 1 - 1].NumChars < 0)
                    {
                      CMtch = true;
                      do
                        {
                          StartPos++;
                          Result = MatchToken(ref Input,Self,StartPos,RegPoi);
                          if (StartPos <= (Input.Instring?.Length ?? 0) && Self.FregExp[RegPoi - 1 - 1].Params[Input.Instring[StartPos - 1]] != '*')
                              CMtch = false;
                        } while (StartPos <= (Input.Instring?.Length ?? 0) && CMtch != false && !(Result));
                    }
                  else
                    {
                      StartPos += Self.FregExp[RegPoi - 1 - 1].NumChars;
                      CMtch = true;
                      do
                        {
                          TokCharPos = 1;
                          k = StartPos;
                          while (true)
                            {
                              Result = MatchToken(ref Input,Self,StartPos,RegPoi);
                              if (k > (Input.Instring?.Length ?? 0) || Input.Instring[k - 1] != Self.FregExp[RegPoi - 1 - 1].Params[TokCharPos])
                                  CMtch = false;
                              TokCharPos++;
                              k++;
                              if (TokCharPos > Self.FregExp[RegPoi - 1 - 1].NumChars)
                                  break;
                              if (!(CMtch != false && !(Result)))
                                  break;
                            };
                          if (CMtch)
                            {
                              StartPos += Self.FregExp[RegPoi - 1 - 1].NumChars;
                            };
                        } while (!(!CMtch || Result));
                    };
                  break;
                // Optional tokens try the next token first without the repetition and then with
                // it.
                case TGrepTokenAct.taOpti:
                  // The second attempt at StartPos + 1 happens only while StartPos is inside the
                  // string.
                  if (Self.FregExp[RegPoi - 1 - 1].NumChars == 0)
                    {
                      Result = MatchToken(ref Input,Self,StartPos,RegPoi);
                      if (!(Result))
                        {
                          if (StartPos <= (Input.Instring?.Length ?? 0))
                            {
                              StartPos++;
                              Result = MatchToken(ref Input,Self,StartPos,RegPoi);
                            };
                        };
                    }
                  else if (Self.FregExp[RegPoi - 1 - 1].NumChars < 0)
                    {
                      // The second attempt happens only when the character at StartPos is marked.
                      Result = MatchToken(ref Input,Self,StartPos,RegPoi);
                      if (!(Result))
                        {
                          if ((StartPos <= (Input.Instring?.Length ?? 0)) && Self.FregExp[RegPoi - 1 - 1].Params[Input.Instring[StartPos - 1]] == '*')
                            {
                              StartPos++;
                              Result = MatchToken(ref Input,Self,StartPos,RegPoi);
                            };
                        };
                    }
                  else
                    {
                      // The second attempt needs a full copy of the literal at StartPos and starts
                      // right after it. For example, "(ab)?c" on "abc" fails to find c at 1 and
                      // then finds c at 3.
                      Result = MatchToken(ref Input,Self,StartPos,RegPoi);
                      if (!(Result))
                        {
                          if ((StartPos + Self.FregExp[RegPoi - 1 - 1].NumChars - 1 <= (Input.Instring?.Length ?? 0)))
                            {
                              CMtch = true;
                              TokCharPos = 1;
                              k = StartPos;
                              while (true)
                                {
                                  if (Input.Instring[k - 1] != Self.FregExp[RegPoi - 1 - 1].Params[TokCharPos])
                                      CMtch = false;
                                  TokCharPos++;
                                  k++;
                                  if (TokCharPos > Self.FregExp[RegPoi - 1 - 1].NumChars)
                                      break;
                                  if (!(k <= (Input.Instring?.Length ?? 0) && CMtch != false))
                                      break;
                                };
                              if (CMtch)
                                {
                                  StartPos += Self.FregExp[RegPoi - 1 - 1].NumChars;
                                  Result = MatchToken(ref Input,Self,StartPos,RegPoi);
                                };
                            };
                        };
                    };
                  break;
                // The length test repeats the token's own check. The next token starts right after
                // the literal.
                case TGrepTokenAct.taNormal:
                  if (StartPos + Self.FregExp[RegPoi - 1 - 1].NumChars - 1 > (Input.Instring?.Length ?? 0))
                      Result = false;
                  else 
                      Result = MatchToken(ref Input,Self,StartPos + Self.FregExp[RegPoi - 1 - 1].NumChars,RegPoi);
                  break;
                // Like ., a set consumes one character.
                case TGrepTokenAct.taSet:
                  StartPos++;
                  Result = MatchToken(ref Input,Self,StartPos,RegPoi);
                  break;
              };
            };
        };
      // True only when every token from RegPoi onward matched along one path.
      return Result;
    }
  }

}
