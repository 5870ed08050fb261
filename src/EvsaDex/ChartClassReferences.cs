/*
 * Builds the class references (metaclasses) for the chart, scale, label and error types of several
 * units. In its constructor, each nested Meta class records the type it stands for and its
 * parent's class reference. Each keeps one shared Instance that its static constructor makes, and
 * builds new objects of its type through CreateInstance, so code that holds only a class reference
 * can create a component for an owner. The static constructor sets Instance before it runs the
 * described type's class constructor, so that type's static code already finds its class reference
 * in place.
 */
namespace TalleRel
{
	/// <summary>
	/// Component for plotting matrices.
	/// </summary>
	[Borland.Delphi.TUnitNameAttribute("TalleRel")]
	public partial class TPlot3D : Borland.Vcl.TCustomControl
	{
		[System.Runtime.InteropServices.ComVisible(false), System.CLSCompliant(false)]
		public partial class MetaTPlot3D : Borland.Vcl.TCustomControl.TCustomControlClass
		{
			/// <summary>
			/// Called by the static constructor below; the two fields it sets tie this reference to
			/// TPlot3D and to the custom-control reference above it.
			/// </summary>
			public MetaTPlot3D()
			{
				FInstanceTypeHandle = typeof(TPlot3D).TypeHandle;
				// This reads the custom-control reference's Instance at this moment; if that is
				// not yet set, the parent link stays null.
				FClassParent = Borland.Vcl.TCustomControl.TCustomControlClass.Instance;
			}

			static MetaTPlot3D()
			{
				Instance = new MetaTPlot3D();
				// RunClassConstructor runs TPlot3D's static constructor at most once, so this call
				// changes nothing if it has already run.
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TPlot3D).TypeHandle);
			}

			// METHODS
			public override object CreateInstance(System.ComponentModel.Component AOwner)
			{
				// Passes the owner straight to TPlot3D's owner constructor.
				return new TPlot3D(AOwner);
			}
		}
	}
}

namespace MideVio
{
	/// <summary>
	/// Component for plotting axes
	/// </summary>
	[Borland.Delphi.TUnitNameAttribute("MideVio")]
	public partial class TScale : Borland.Vcl.TCustomControl
	{
		[System.Runtime.InteropServices.ComVisible(false), System.CLSCompliant(false)]
		public partial class MetaTScale : Borland.Vcl.TCustomControl.TCustomControlClass
		{
			/// <summary>
			/// TScale, like TPlot3D, hangs directly under the custom-control reference.
			/// </summary>
			public MetaTScale()
			{
				FInstanceTypeHandle = typeof(TScale).TypeHandle;
				FClassParent = Borland.Vcl.TCustomControl.TCustomControlClass.Instance;
			}

			static MetaTScale()
			{
				Instance = new MetaTScale();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TScale).TypeHandle);
			}

			// METHODS
			public override object CreateInstance(System.ComponentModel.Component AOwner)
			{
				// Builds an axis component for the given owner.
				return new TScale(AOwner);
			}
		}
	}
}

namespace DorbeRix
{
	[Borland.Delphi.TUnitNameAttribute("DorbeRix")]
	public partial class TColorScale : Borland.Vcl.TCustomControl
	{
		[System.Runtime.InteropServices.ComVisible(false), System.CLSCompliant(false)]
		public partial class MetaTColorScale : Borland.Vcl.TCustomControl.TCustomControlClass
		{
			public MetaTColorScale()
			{
				FInstanceTypeHandle = typeof(TColorScale).TypeHandle;
				FClassParent = Borland.Vcl.TCustomControl.TCustomControlClass.Instance;
			}

			static MetaTColorScale()
			{
				Instance = new MetaTColorScale();
				// TColorScale's partial file declares the typed Instance that this assigns.
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TColorScale).TypeHandle);
			}

			// METHODS
			public override object CreateInstance(System.ComponentModel.Component AOwner)
			{
				// Calls the owner constructor declared in TColorScale's partial file.
				return new TColorScale(AOwner);
			}
		}
	}
}

namespace EvsaDex
{
	/// <summary>
	/// Error generating Exception class.
	/// </summary>
	[Borland.Delphi.TUnitNameAttribute("EvsaDex")]
	public partial class EEvsaDexError : BelsaRel.ESDLError
	{
		[System.Runtime.InteropServices.ComVisible(false), System.CLSCompliant(false)]
		public partial class MetaEEvsaDexError : BelsaRel.ESDLError.ESDLErrorClass
		{
			/// <summary>
			/// EEvsaDexError derives from ESDLError, so its parent link is ESDLErrorClass, not the
			/// control reference.
			/// </summary>
			public MetaEEvsaDexError()
			{
				FInstanceTypeHandle = typeof(EEvsaDexError).TypeHandle;
				// ESDLErrorClass has an explicit static constructor, so reading its Instance here
				// runs that constructor first and finds the base error reference set.
				FClassParent = BelsaRel.ESDLError.ESDLErrorClass.Instance;
			}

			static MetaEEvsaDexError()
			{
				Instance = new MetaEEvsaDexError();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(EEvsaDexError).TypeHandle);
			}

			// METHODS
			public virtual object CreateInstance()
			{
				// These CreateInstance overloads take no owner; they are new virtual methods that
				// mirror the exception's three constructors and do not override a component
				// factory.
				return new EEvsaDexError();
			}

			public virtual object CreateInstance(string message)
			{
				return new EEvsaDexError(message);
			}

			public virtual object CreateInstance(string message, System.Exception innerException)
			{
				// innerException is kept as the wrapped cause, passed down through ESDLError to
				// Exception.
				return new EEvsaDexError(message, innerException);
			}
		}
	}

	/// <summary>
	/// Base control class for plotting components.
	/// </summary>
	[Borland.Delphi.TUnitNameAttribute("EvsaDex")]
	public partial class TCustomRChart : Borland.Vcl.TCustomControl
	{
		[System.Runtime.InteropServices.ComVisible(false), System.CLSCompliant(false)]
		public partial class MetaTCustomRChart : Borland.Vcl.TCustomControl.TCustomControlClass
		{
			/// <summary>
			/// TRChart, TSmithChart, TContourPlot and TBoxPlot all link their references to this
			/// one.
			/// </summary>
			public MetaTCustomRChart()
			{
				FInstanceTypeHandle = typeof(TCustomRChart).TypeHandle;
				FClassParent = Borland.Vcl.TCustomControl.TCustomControlClass.Instance;
			}

			static MetaTCustomRChart()
			{
				Instance = new MetaTCustomRChart();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TCustomRChart).TypeHandle);
			}

			// METHODS
			public override object CreateInstance(System.ComponentModel.Component AOwner)
			{
				// Builds the base chart itself; each chart subclass's reference overrides this to
				// build its own type.
				return new TCustomRChart(AOwner);
			}
		}
	}

	/// <summary>
	/// Displays a text label within the plot window.
	/// </summary>
	[Borland.Delphi.TUnitNameAttribute("EvsaDex")]
	public partial class TTextLabel : BelsaRel.TCustomTextLabel
	{
		[System.Runtime.InteropServices.ComVisible(false), System.CLSCompliant(false)]
		public partial class MetaTTextLabel : BelsaRel.TCustomTextLabel.TCustomTextLabelClass
		{
			/// <summary>
			/// Text labels derive from TCustomTextLabel, so this reference links to that class's
			/// reference and not to a control's.
			/// </summary>
			public MetaTTextLabel()
			{
				FInstanceTypeHandle = typeof(TTextLabel).TypeHandle;
				FClassParent = BelsaRel.TCustomTextLabel.TCustomTextLabelClass.Instance;
			}

			static MetaTTextLabel()
			{
				Instance = new MetaTTextLabel();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TTextLabel).TypeHandle);
			}

			// METHODS
			protected internal virtual object CreateInstance()
			{
				// Parameterless, so labels are made without an owner; protected internal limits
				// callers to this assembly and to derived references.
				return new TTextLabel();
			}
		}
	}

	[Borland.Delphi.TUnitNameAttribute("EvsaDex")]
	public partial class TRChart : TCustomRChart
	{
		[System.CLSCompliant(false), System.Runtime.InteropServices.ComVisible(false)]
		public partial class MetaTRChart : TCustomRChart.MetaTCustomRChart
		{
			/// <summary>
			/// Hides the inherited Instance, so MetaTRChart keeps its own singleton and assigning
			/// it leaves MetaTCustomRChart's untouched.
			/// </summary>
			public static new MetaTRChart Instance;

			public MetaTRChart()
			{
				FInstanceTypeHandle = typeof(TRChart).TypeHandle;
				// The parent is the chart base reference, so the chain runs TRChart, then
				// TCustomRChart, then the custom control.
				FClassParent = TCustomRChart.MetaTCustomRChart.Instance;
			}

			static MetaTRChart()
			{
				Instance = new MetaTRChart();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TRChart).TypeHandle);
			}

			// METHODS
			public override object CreateInstance(System.ComponentModel.Component AOwner)
			{
				// Gives the same kind of object as the example's direct new TRChart(form), by way
				// of the class reference.
				return new TRChart(AOwner);
			}
		}
	}

	/// <summary>
	/// Standard impedance chart
	/// </summary>
	public partial class TSmithChart : TCustomRChart
	{
		[System.CLSCompliant(false), System.Runtime.InteropServices.ComVisible(false)]
		public partial class MetaTSmithChart : TCustomRChart.MetaTCustomRChart
		{
			/// <summary>
			/// As with MetaTRChart, the hiding Instance keeps the Smith chart's singleton apart
			/// from the base chart's.
			/// </summary>
			public static new MetaTSmithChart Instance;

			public MetaTSmithChart()
			{
				FInstanceTypeHandle = typeof(TSmithChart).TypeHandle;
				FClassParent = TCustomRChart.MetaTCustomRChart.Instance;
			}

			static MetaTSmithChart()
			{
				Instance = new MetaTSmithChart();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TSmithChart).TypeHandle);
			}

			// METHODS
			public override object CreateInstance(System.ComponentModel.Component AOwner)
			{
				// Builds an impedance chart for the given owner.
				return new TSmithChart(AOwner);
			}
		}
	}

	/// <summary>
	/// Contour plot class
	/// </summary>
	[Borland.Delphi.TUnitNameAttribute("EvsaDex")]
	public partial class TContourPlot : TCustomRChart
	{
		[System.Runtime.InteropServices.ComVisible(false), System.CLSCompliant(false)]
		public partial class MetaTContourPlot : TCustomRChart.MetaTCustomRChart
		{
			public MetaTContourPlot()
			{
				FInstanceTypeHandle = typeof(TContourPlot).TypeHandle;
				FClassParent = TCustomRChart.MetaTCustomRChart.Instance;
			}

			static MetaTContourPlot()
			{
				// This fills the typed Instance that TContourPlot's partial file declares with
				// new.
				Instance = new MetaTContourPlot();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TContourPlot).TypeHandle);
			}

			// METHODS
			public override object CreateInstance(System.ComponentModel.Component AOwner)
			{
				return new TContourPlot(AOwner);
			}
		}
	}
}

namespace EvdaRix
{
	/// <summary>
	/// Displays a text label within the plot window.
	/// </summary>
	[Borland.Delphi.TUnitNameAttribute("EvdaRix")]
	public partial class TBoxPlotLabel : BelsaRel.TCustomTextLabel
	{
		[System.CLSCompliant(false), System.Runtime.InteropServices.ComVisible(false)]
		public partial class MetaTBoxPlotLabel : BelsaRel.TCustomTextLabel.TCustomTextLabelClass
		{
			/// <summary>
			/// Like MetaTTextLabel, this links to the text-label reference, but its parameterless
			/// CreateInstance is public.
			/// </summary>
			public MetaTBoxPlotLabel()
			{
				FInstanceTypeHandle = typeof(TBoxPlotLabel).TypeHandle;
				FClassParent = BelsaRel.TCustomTextLabel.TCustomTextLabelClass.Instance;
			}

			static MetaTBoxPlotLabel()
			{
				Instance = new MetaTBoxPlotLabel();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TBoxPlotLabel).TypeHandle);
			}

			// METHODS
			public virtual object CreateInstance()
			{
				return new TBoxPlotLabel();
			}
		}
	}

	/// <summary>
	/// Boxplot class
	/// </summary>
	[Borland.Delphi.TUnitNameAttribute("EvdaRix")]
	public partial class TBoxPlot : EvsaDex.TCustomRChart
	{
		[System.Runtime.InteropServices.ComVisible(false), System.CLSCompliant(false)]
		public partial class MetaTBoxPlot : EvsaDex.TCustomRChart.MetaTCustomRChart
		{
			/// <summary>
			/// Box plots belong to EvdaRix but still chain to EvsaDex's chart base reference.
			/// </summary>
			public MetaTBoxPlot()
			{
				FInstanceTypeHandle = typeof(TBoxPlot).TypeHandle;
				FClassParent = EvsaDex.TCustomRChart.MetaTCustomRChart.Instance;
			}

			static MetaTBoxPlot()
			{
				Instance = new MetaTBoxPlot();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TBoxPlot).TypeHandle);
			}

			// METHODS
			public override object CreateInstance(System.ComponentModel.Component AOwner)
			{
				return new TBoxPlot(AOwner);
			}
		}
	}
}

namespace CyvaLia
{
	[Borland.Delphi.TUnitNameAttribute("CyvaLia")]
	public partial class TScaleGauge : Borland.Vcl.TCustomControl
	{
		[System.CLSCompliant(false), System.Runtime.InteropServices.ComVisible(false)]
		public partial class MetaTScaleGauge : Borland.Vcl.TCustomControl.TCustomControlClass
		{
			/// <summary>
			/// TScaleGauge links straight to the custom-control reference, as TScale does.
			/// </summary>
			public MetaTScaleGauge()
			{
				FInstanceTypeHandle = typeof(TScaleGauge).TypeHandle;
				FClassParent = Borland.Vcl.TCustomControl.TCustomControlClass.Instance;
			}

			static MetaTScaleGauge()
			{
				Instance = new MetaTScaleGauge();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TScaleGauge).TypeHandle);
			}

			// METHODS
			public override object CreateInstance(System.ComponentModel.Component AOwner)
			{
				// Calls the owner constructor declared in TScaleGauge's partial file.
				return new TScaleGauge(AOwner);
			}
		}
	}
}
