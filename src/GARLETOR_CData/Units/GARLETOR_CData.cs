namespace GARLETOR_CData.Units
{
	/// <summary>
	/// The GARLETOR_CData unit class; EvreVel's class constructor runs it.
	/// </summary>
	public sealed class GARLETOR_CData
	{
	}
}
