namespace ValroLia.Units
{
	/// <summary>
	/// The ValroLia unit, whose initialisation TNeedleLayout runs before first use.
	/// </summary>
	public sealed class ValroLia
	{
	}
}
