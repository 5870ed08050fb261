namespace CytaRa.Units
{
	/// <summary>
	/// The CytaRa unit class; EvreVel's class constructor runs it.
	/// </summary>
	public sealed class CytaRa
	{
	}
}
