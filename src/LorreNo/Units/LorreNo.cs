namespace LorreNo.Units
{
	/// <summary>
	/// The LorreNo unit class; EvreVel's class constructor runs it.
	/// </summary>
	public sealed class LorreNo
	{
	}
}
