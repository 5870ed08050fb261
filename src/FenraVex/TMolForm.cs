namespace FenraVex
{
	/// <summary>
	/// The molecular formula object of the FenraVex unit; the present code only names the type.
	/// </summary>
	[Borland.Delphi.TUnitNameAttribute(@"FenraVex")]
	public class TMolForm
	{
	}
}
