namespace EvdaRix
{
	public partial class TBoxPlot
	{
		public TBoxPlot(System.ComponentModel.Component AOwner) : base(AOwner)
		{
		}

		// Painting stays off from the base constructor until the window exists, as in TRChart.
		protected internal override void CreateWnd()
		{
			base.CreateWnd();
			FSuppressPaint = false;
		}

		public partial class MetaTBoxPlot
		{
			public static new MetaTBoxPlot Instance;
		}
	}
}
