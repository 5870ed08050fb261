/*
 * Drives TGrep through its public members. Setting RegExp compiles the pattern and either throws
 * EEvraNixError or, with StopOnError off, only records a numeric LastError. MatchString then
 * searches from SearchStartPos, the compiled tokens are read back through the indexer, and
 * PrintRegExp writes them to a file. Match positions count from 1 and include both ends: "abc" in
 * "xxabcxx" is 3..5.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using EvraNix;
using Xunit;

public class GrepTests
{
	/// <summary>
	/// StopOnError is cleared before RegExp is set, so a bad pattern in a matching test leaves an
	/// error code in LastError instead of throwing out of the helper.
	/// </summary>
	static TGrep Grep(string re, bool ic = false)
	{
		var g = new TGrep(new Component()) { StopOnError = false, IgnoreCase = ic };
		g.RegExp = re;
		return g;
	}

	// "start..end" of the match, "-" when there is none.
	static string Find(string re, string s, int from = 1, bool ic = false)
	{
		TGrep g = Grep(re, ic);
		g.SearchStartPos = from;
		// MatchString puts the start of the match into p; the end is read from MatchEndPos.
		int p = 0;
		return g.MatchString(s, ref p) ? p + ".." + g.MatchEndPos : "-";
	}

	[Theory]
	[InlineData("$a", 1, "reg.exp. must not start with $, *, ?, or +")]
	[InlineData("*a", 1, "reg.exp. must not start with $, *, ?, or +")]
	[InlineData("a^", 2, "circumflex not allowed here")]
	[InlineData("[]", 4, "empty set")]
	[InlineData("[a^b]", 5, "circumflex has to be quoted in set")]
	[InlineData("a]", 6, "mismatch of set brackets")]
	[InlineData("[-a]", 7, "minus not allowed here")]
	[InlineData("[ab]-x", 7, "minus not allowed here")]
	[InlineData("[a-", 7, "minus not allowed here")]
	[InlineData("a)", 8, "mismatch of group brackets")]
	[InlineData("a**", 9, "*, ?, + have to be applied to groups or sets only")]
	public void CompileReportsErrors(string re, int code, string text)
	{
		// Compiling throws with the component's name in the message, yet the rejected pattern
		// stays in RegExp. With StopOnError off, a good pattern brings LastError back to 0 and the
		// bad one sets its code without throwing.
		var g = new TGrep(new Component()) { Name = "Grep1" };
		var e = Assert.Throws<EEvraNixError>(() => g.RegExp = re);
		Assert.Equal("Component \"Grep1\": error in regular expression - " + text, e.Message);
		Assert.Equal(re, g.RegExp);
		g.StopOnError = false;
		g.RegExp = "a(b)";
		Assert.Equal(0, g.LastError);
		g.RegExp = re;
		Assert.Equal(code, g.LastError);
	}

	[Theory]
	[InlineData("abc", "xxabcxx", 1, false, "3..5")]
	[InlineData("a.c", "xabc", 1, false, "2..4")]
	[InlineData("^ab", "abab", 1, false, "1..2")]
	[InlineData("^bc", "abc", 2, false, "-")]
	[InlineData("bc$", "abc", 1, false, "2..3")]
	[InlineData("ab$", "abc", 1, false, "-")]
	[InlineData("a[^bc]d", "aed", 1, false, "1..3")]
	[InlineData("a[^bc]d", "abd", 1, false, "-")]
	[InlineData("[z-a]x", "0mx", 1, false, "2..3")]
	[InlineData("ab*c", "ac", 1, false, "1..2")]
	[InlineData("ab*c", "abbbc", 1, false, "1..5")]
	[InlineData("a[bc]*", "xabcbcz", 1, false, "2..6")]
	[InlineData("a.*b", "axbxb", 1, false, "1..3")]
	[InlineData("(ab)+c", "ababc", 1, false, "1..5")]
	[InlineData("(a[b*)", "xa[b*", 1, false, "2..5")]
	[InlineData("a?b", "b", 1, false, "1..1")]
	[InlineData("x\\#41", "zxA", 1, false, "2..3")]
	[InlineData("a*", "xyz", 1, false, "1..3")]
	[InlineData("ABc", "xAbC", 1, true, "2..4")]
	public void MatchFindsFirstMatch(string re, string s, int from, bool ic, string expected)
	{
		Assert.Equal(expected, Find(re, s, from, ic));
	}

	[Fact]
	public void MatchWalksThroughAllMatches()
	{
		TGrep g = Grep("[0-9]+");
		var found = new List<string>();
		int p = 0;
		while (g.MatchString("a12b345c6", ref p))
		{
			found.Add(p + ".." + g.MatchEndPos);
			// The next search starts one past the end of the last match; left unchanged,
			// SearchStartPos would find the same digits again and the loop would not end.
			g.SearchStartPos = g.MatchEndPos + 1;
		}
		Assert.Equal(new[] { "2..3", "5..7", "9..9" }, found);
	}

	[Fact]
	public void CompiledTokensCanBeRead()
	{
		TGrep g = Grep("abc*[z-x]");
		Assert.Equal(3, g.NrOfRegExpTokens);
		TGrepToken t = g[1];
		// Tokens are numbered from 1, and a literal token keeps its characters from Params[1] on.
		// So "abc*" yields the run "ab" and a separate starred 'c', because the star binds to the
		// last character only.
		Assert.Equal((TGrepTokenAct.taNormal, 2, "ab"), (t.Action, t.NumChars, new string(t.Params, 1, 2)));
		Assert.Equal((TGrepTokenAct.taMult0, 'c'), (g[2].Action, g[2].Params[1]));
		TGrepToken set = g[9]; // clamped to the last token
		Assert.Equal(TGrepTokenAct.taSet, set.Action);
		// A set token keeps a 256-entry table in Params that marks each member character with '*'.
		// The reversed range z-x still yields x, y and z.
		Assert.Equal("xyz", string.Concat(Enumerable.Range(0, 256).Where(c => set.Params[c] == '*').Select(c => (char)c)));
		// Changing the returned Params leaves the compiled token intact, so the indexer hands out
		// its own copy of the array.
		t.Params[1] = 'q';
		Assert.Equal('a', g[1].Params[1]);
	}

	[Fact]
	public void PrintRegExpWritesTokensAndError()
	{
		string f = Path.GetTempFileName();
		// Compiling stops at the unmatched ')': the tokens built before it are written one per
		// line, then the error text as the last line.
		Grep("^a.[xy]+b?)").PrintRegExp(f);
		Assert.Equal(new[] { "    taBol: ", " taNormal: a", "taAnyByte: ", "  taMult1: (set) xy", "   taOpti: (string) b",
			"mismatch of group brackets" }, File.ReadAllLines(f));
		File.Delete(f);
	}

	// Slips: repetitions that use up the input, ends of repetitions at the end of the input, $ after
	// a repetition, . past the end, the limits of ?, and the \# and trailing-\ pattern edges.
	[Theory]
	[InlineData("(ab)+", "aba", "1..2")]
	[InlineData("c(ab)+$", "caba", "-")]
	[InlineData("c(ab)*", "caba", "1..3")]
	[InlineData("x(abc)+", "xab", "-")]
	[InlineData("c(ab)*$", "caba", "-")]
	[InlineData("ab*", "a", "1..1")]
	[InlineData("a[xy]*", "axy", "1..3")]
	[InlineData("a[xy]+", "axyy", "1..4")]
	[InlineData("a.*$", "ab", "1..2")]
	[InlineData("a[xy]*$", "axy", "1..3")]
	[InlineData("a[xy]+$", "axy", "1..3")]
	[InlineData("a.+$", "abc", "1..3")]
	[InlineData("a.", "a", "-")]
	[InlineData("a.+", "a", "-")]
	[InlineData("x(ab)?y", "xaby", "1..4")]
	[InlineData("x[ab]?$", "xa", "1..2")]
	[InlineData("x.?$", "xa", "1..2")]
	[InlineData("x(ab)?", "xab", "1..3")]
	[InlineData("x[ab]?", "xa", "1..2")]
	[InlineData("a\\\\#41", "xa\\#41", "2..6")]
	[InlineData("a\\", "xa\\", "2..3")]
	public void MatchEdgesOfInputAndPattern(string re, string s, string expected)
	{
		Assert.Equal(expected, Find(re, s));
	}
}
