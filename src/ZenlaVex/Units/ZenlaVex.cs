namespace ZenlaVex.Units
{
	/// <summary>
	/// The ZenlaVex unit class; EvreVel's class constructor runs it.
	/// </summary>
	public sealed class ZenlaVex
	{
	}
}
