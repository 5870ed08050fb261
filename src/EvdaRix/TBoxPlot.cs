/*
 * TBoxPlot's owner constructor and the typed Instance its metaclass sets.
 */
namespace EvdaRix
{
	public partial class TBoxPlot
	{
		public TBoxPlot(System.ComponentModel.Component AOwner) : base(AOwner)
		{
		}

		public partial class MetaTBoxPlot
		{
			public static new MetaTBoxPlot Instance;
		}
	}
}
