namespace EvreVel
{
	/// <summary>
	/// A list of matched atom numbers, as a substructure comparison keeps it.
	/// </summary>
	[Borland.Delphi.TUnitNameAttribute(@"EvreVel")]
	public struct AtListType
	{
	}
}
