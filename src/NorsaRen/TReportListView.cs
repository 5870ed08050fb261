using System.ComponentModel;
using Borland.Delphi;
using Borland.Delphi.System;
using Borland.Vcl;

namespace NorsaRen {
	[TUnitNameAttribute("NorsaRen")]
	public partial class TReportListView : TCustomDrawGrid {
		internal TRLData FRLData;
		private bool Disposed_;
		// Set by the constructor: the cells are drawn from FRLData; the grid keeps no cell strings.
		internal bool VirtualView;

		[System.Runtime.InteropServices.ComVisible(false)]
		[System.CLSCompliant(false)]
		public class m : Borland.Vcl.TCustomDrawGrid.__nd639c3933e48f09e4af7cb90 {
			public static TReportListView.m bn;

			public m() {
				FInstanceTypeHandle = typeof(TReportListView).TypeHandle;
				FClassParent = Borland.Vcl.TCustomDrawGrid.__nd639c3933e48f09e4af7cb90.__nb235c1e93c71e7796b98d39c;
			}

			static m() {
				bn = new TReportListView.m();
				// Forces TReportListView's static constructor to run when this class initializes,
				// not at its own first access.
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TReportListView).TypeHandle);
			}

			public override object __n44d8890f883820620ec58307(Component AOwner) {
				// Builds the control for the given owner; the object return type comes from the
				// overridden signature.
				object Result = new TReportListView(AOwner);
				return Result;
			}
		}
	}
}
