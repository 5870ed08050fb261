namespace EvsaDex
{
	public partial class TContourPlot
	{
		public TContourPlot(System.ComponentModel.Component AOwner) : base(AOwner)
		{
		}

		// Painting stays off from the base constructor until the window exists, as in TRChart.
		protected internal override void CreateWnd()
		{
			base.CreateWnd();
			FSuppressPaint = false;
		}

		public partial class MetaTContourPlot
		{
			public static new MetaTContourPlot Instance;
		}
	}
}
