namespace EvdaRix
{
	public partial class TBoxPlot
	{
		public TBoxPlot(System.ComponentModel.Component AOwner) : base(AOwner)
		{
		}
	}
}
