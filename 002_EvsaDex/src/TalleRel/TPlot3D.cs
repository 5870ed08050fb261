namespace TalleRel
{
	public partial class TPlot3D
	{
		public TPlot3D(System.ComponentModel.Component AOwner) : base(AOwner)
		{
		}
	}
}
