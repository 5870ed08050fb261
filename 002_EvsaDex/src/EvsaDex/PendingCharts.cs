namespace EvsaDex
{
	// Until TRChart.cs joins the build, its constructor is here for the metaclass in
	// EvsaDex.2.cs; it goes when its file joins.
	public partial class TRChart
	{
		public TRChart(System.ComponentModel.Component AOwner) : base(AOwner) { }
	}
}
