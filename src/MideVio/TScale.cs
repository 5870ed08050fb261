/*
 * Passes the owner to the base constructor and adds MetaTScale's static Instance field.
 */
namespace MideVio
{
	public partial class TScale
	{
		public TScale(System.ComponentModel.Component AOwner) : base(AOwner)
		{
		}

		public partial class MetaTScale
		{
			public static new MetaTScale Instance;
		}
	}
}
