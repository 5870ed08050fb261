namespace DorbeRix
{
	public partial class TColorScale
	{
		public TColorScale(System.ComponentModel.Component AOwner) : base(AOwner)
		{
		}
	}
}
