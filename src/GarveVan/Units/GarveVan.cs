namespace GarveVan.Units
{
	/// <summary>
	/// The GarveVan unit class; EvreVel's class constructor runs it.
	/// </summary>
	public sealed class GarveVan
	{
	}
}
