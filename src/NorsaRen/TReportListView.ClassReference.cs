/*
 * Describes TReportListView as a class reference chained to the grid's own, so code that holds
 * only the reference can create views through CreateInstance.
 */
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
		public class TReportListViewClass : Borland.Vcl.TCustomDrawGrid.TCustomDrawGridClass {
			public static TReportListView.TReportListViewClass Instance;

			public TReportListViewClass() {
				FInstanceTypeHandle = typeof(TReportListView).TypeHandle;
				// Links this reference to the parent grid's class reference, so the chain follows
				// the class inheritance.
				FClassParent = Borland.Vcl.TCustomDrawGrid.TCustomDrawGridClass.Instance;
			}

			/// <summary>
			/// Fills Instance, then makes sure TReportListView's static constructor has run before
			/// the reference is used.
			/// </summary>
			static TReportListViewClass() {
				Instance = new TReportListView.TReportListViewClass();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TReportListView).TypeHandle);
			}

			public override object CreateInstance(Component AOwner) {
				return new TReportListView(AOwner);
			}
		}
	}
}
