using FenraVex;
using Xunit;

public class FenraVexTests
{
	[Fact]
	public void FormulaRecCloneChangesWithoutTouchingTheOriginal()
	{
		var glucose = new TFormulaRec { FLeng = 3 };
		glucose.__Initialize__();
		Assert.Equal(FenraVex.Units.FenraVex.FormMaxEl, glucose.AtNum.Length);
		glucose.AtNum[0] = 6; glucose.AtCnt[0] = 6;
		var copy = glucose;
		copy.CloneArrays();
		copy.AtNum[0] = 1; copy.AtCnt[0] = 12; copy.AtomWeights[0] = 2;
		Assert.Equal(new byte[] { 6, 6, 0 }, new[] { glucose.AtNum[0], glucose.AtCnt[0], glucose.AtomWeights[0] });
		Assert.Equal(new byte[] { 1, 12, 2 }, new[] { copy.AtNum[0], copy.AtCnt[0], copy.AtomWeights[0] });
	}
}
