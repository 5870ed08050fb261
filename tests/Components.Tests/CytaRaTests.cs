/*
 * Checks which area exception types a catch of BelsaRel.ESDLError catches. Each listed area error
 * must be caught by it, while EMidaRexError must fall through to the general Exception handler.
 */
using System;
using Xunit;

public class CytaRaTests
{
	static bool CaughtAsSDLError(Exception e)
	{
		// The exception is rethrown so the catch clauses decide by its runtime type.
		try { throw e; }
		catch (BelsaRel.ESDLError) { return true; }
		catch (Exception) { return false; }
	}

	[Fact]
	public void AreaErrorsAreCaughtAsESDLErrorButMidaRexIsNot()
	{
		var inner = new InvalidOperationException("x");
		Exception[] areas = { new GarveVan.EGarveVanError("a", inner), new GarreTia.EGarreTiaError("a"), new ZenlaVex.EZenlaVexError(),
			new QuameRa.EQuameRaError("a"), new TorvaTia.ETorvaTiaError("a"), new CytaRa.ECytaRaError("a", inner),
			new ValtaTo.EValtaToError("a"), new RalleFen.ERalleFenError("a"), new GalroLix.EGalroLixError("a") };
		Assert.All(areas, e => Assert.True(CaughtAsSDLError(e)));
		Assert.False(CaughtAsSDLError(new MidaRex.EMidaRexError("m", inner)));
	}
}
