namespace QuameRa.Units
{
	/// <summary>
	/// The QuameRa unit class; EvreVel's class constructor runs it.
	/// </summary>
	public sealed class QuameRa
	{
	}
}
