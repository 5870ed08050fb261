/*
 * Adds TScaleGauge's owner constructor and the typed Instance its metaclass fills.
 */
namespace CyvaLia
{
	public partial class TScaleGauge
	{
		public TScaleGauge(System.ComponentModel.Component AOwner) : base(AOwner)
		{
		}

		public partial class MetaTScaleGauge
		{
			public static new MetaTScaleGauge Instance;
		}
	}
}
