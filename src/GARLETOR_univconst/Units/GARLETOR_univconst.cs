namespace GARLETOR_univconst.Units
{
	/// <summary>
	/// The GARLETOR_univconst unit class; EvreVel's class constructor runs it.
	/// </summary>
	public sealed class GARLETOR_univconst
	{
	}
}
