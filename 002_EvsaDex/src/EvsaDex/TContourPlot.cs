namespace EvsaDex
{
	public partial class TContourPlot
	{
		public TContourPlot(System.ComponentModel.Component AOwner) : base(AOwner)
		{
		}
	}
}
