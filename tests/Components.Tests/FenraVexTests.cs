/*
 * Tests helpers that turn a packed integer code into text, giving "ERROR" for a negative code.
 * They also reset an atom record, look up a ring in a ring list whatever the order of its atoms,
 * and give a copied formula record arrays of its own.
 */
using EvreVel;
using FenraVex;
using Xunit;
using EV = EvreVel.Units.EvreVel;

public class FenraVexTests
{
	[Fact]
	public void FragmentStrSpellsTheCodeOrError()
	{
		Assert.Equal("C1H", EV.FragmentStr(83));
		Assert.Equal("C3H1O", EV.FragmentStr(3 | 3 << 4 | 1 << 6 | 1 << 10 | 5 << 12));
		Assert.Equal("ERROR", EV.FragmentStr(-1));
	}

	[Fact]
	public void ClearCTElemResetsTheAtom()
	{
		var atom = new CTElem();
		atom.__Initialize__();
		atom.AtNum = 6; atom.AtFlag = 1; atom.AtWeight = 13; atom.Attrib = EV.Attrib6R; atom.Charge = -1; atom.AtDispAtb = 5;
		atom.Coords[2] = 1.5; atom.ConnTo[9] = 2; atom.TypConn[9] = EV.btDouble;
		EV.ClearCTElem(ref atom);
		// The expected values are boxed as the fields' own types (byte, sbyte) because a boxed int
		// never equals a boxed byte. AtDispAtb alone resets to int.MinValue rather than 0.
		Assert.Equal(new object[] { (byte)0, (byte)0, (byte)0, (byte)0, (sbyte)0, int.MinValue }, new object[] { atom.AtNum, atom.AtFlag, atom.AtWeight, atom.Attrib, atom.Charge, atom.AtDispAtb });
		Assert.Equal(new double[3], atom.Coords);
		Assert.Equal(new byte[10], atom.ConnTo);
		Assert.Equal(new byte[10], atom.TypConn);
	}

	static RingType Ring(params byte[] atoms) { return new RingType { RingSize = atoms.Length, AtList = atoms }; }

	[Fact]
	public void RingInRingListFindsTheRingInAnyOrder()
	{
		var list = new RingListType { NrOfRings = 2, RList = new[] { Ring(7, 8, 9, 10, 11), Ring(1, 2, 3, 4, 5, 6) } };
		Assert.True(EV.RingInRingList(Ring(6, 5, 4, 3, 2, 1), list));
		Assert.False(EV.RingInRingList(Ring(1, 2, 7), list));
		Assert.False(EV.RingInRingList(Ring(1, 2, 3), new RingListType { RList = list.RList }));
	}

	[Fact]
	public void FormulaRecCloneChangesWithoutTouchingTheOriginal()
	{
		var glucose = new TFormulaRec { FLeng = 3 };
		glucose.__Initialize__();
		Assert.Equal(FenraVex.Units.FenraVex.FormMaxEl, glucose.AtNum.Length);
		glucose.AtNum[0] = 6; glucose.AtCnt[0] = 6;
		// The record is copied by value but the copy still holds the same array references.
		// CloneArrays must therefore run before the writes below, or they would show up in glucose
		// too.
		var copy = glucose;
		copy.CloneArrays();
		copy.AtNum[0] = 1; copy.AtCnt[0] = 12; copy.AtomWeights[0] = 2;
		Assert.Equal(new byte[] { 6, 6, 0 }, new[] { glucose.AtNum[0], glucose.AtCnt[0], glucose.AtomWeights[0] });
		Assert.Equal(new byte[] { 1, 12, 2 }, new[] { copy.AtNum[0], copy.AtCnt[0], copy.AtomWeights[0] });
	}
}
