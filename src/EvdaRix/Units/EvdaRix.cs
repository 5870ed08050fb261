namespace EvdaRix.Units
{
	/// <summary>
	/// The EvdaRix unit, whose initialisation TBoxPlotLabel runs before first use.
	/// </summary>
	public sealed class EvdaRix
	{
	}
}
