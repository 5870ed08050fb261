/*
 * A styled text label whose only added state is an integer position; changing that position
 * triggers the base class's change notification. The constructor sets default colours, shadow
 * offsets and opacity, and the remaining members forward inherited properties and the change event
 * to the base class unchanged. The static constructor makes sure the unit's class initialiser has
 * run before this type is first used.
 */
using Borland.Delphi;
using System.Drawing;
using System.Runtime.CompilerServices;
using Borland.Vcl;

namespace EvdaRix
{
	[Borland.Delphi.TUnitNameAttribute("EvdaRix")]
	public partial class TBoxPlotLabel : BelsaRel.TCustomTextLabel
	{
		public partial class MetaTBoxPlotLabel
		{
			public static new MetaTBoxPlotLabel Instance;
		}
		
		/// <summary>
		/// Holds any int value, since nothing checks the range.
		/// </summary>
		internal int FLabelPos;
		
		internal void SetFLabelPos(int lp)
		{
			if (lp != FLabelPos)
			{
				FLabelPos = lp;
				// Runs only when the value actually changes, so assigning the current value raises
				// no notification.
				base.Changed();
			}
		}
		
		public TBoxPlotLabel() : base()
		{
			// The field is set directly rather than through SetFLabelPos, so this default does not
			// trigger Changed.
			FLabelPos = 8;
			ColorBkg = TColor.clSilver;
			ColorBorder = TColor.clBlack;
			ColorShadow = TColor.clGray;
			Font.Color = TColor.clBlack;
			ShadowDx = 3;
			ShadowDy = 2;
			Transparent = false;
		}
		
		/// <summary>
		/// This and the properties below add no logic of their own; each reads and writes the
		/// inherited member and marks it Browsable.
		/// </summary>
		[System.ComponentModel.Browsable(true)]
		public int Position
		{
			get
			{
				return FLabelPos;
			}
			set
			{
				SetFLabelPos(value);
			}
		}
		[System.ComponentModel.Browsable(true)]
		public Borland.Vcl.TColor ColorBkg
		{
			get
			{
				return base.ColorBkg;
			}
			set
			{
				base.ColorBkg = value;
			}
		}
		[System.ComponentModel.Browsable(true)]
		public Borland.Vcl.TColor ColorBorder
		{
			get
			{
				return base.ColorBorder;
			}
			set
			{
				base.ColorBorder = value;
			}
		}
		[System.ComponentModel.Browsable(true)]
		public Borland.Vcl.TColor ColorShadow
		{
			get
			{
				return base.ColorShadow;
			}
			set
			{
				base.ColorShadow = value;
			}
		}
		[System.ComponentModel.Browsable(true)]
		public int ShadowDx
		{
			get
			{
				return base.ShadowDx;
			}
			set
			{
				base.ShadowDx = value;
			}
		}
		[System.ComponentModel.Browsable(true)]
		public int ShadowDy
		{
			get
			{
				return base.ShadowDy;
			}
			set
			{
				base.ShadowDy = value;
			}
		}
		[System.ComponentModel.Browsable(true)]
		public bool Transparent
		{
			get
			{
				return base.Transparent;
			}
			set
			{
				base.Transparent = value;
			}
		}
		[System.ComponentModel.Browsable(true)]
		public Borland.Vcl.TFont Font
		{
			get
			{
				return base.Font;
			}
			set
			{
				base.Font = value;
			}
		}
		[System.ComponentModel.Browsable(true)]
		public BelsaRel.TTxtLblMode Mode
		{
			get
			{
				return base.Mode;
			}
			set
			{
				base.Mode = value;
			}
		}
		[System.ComponentModel.Browsable(true)]
		public bool Visible
		{
			get
			{
				return base.Visible;
			}
			set
			{
				base.Visible = value;
			}
		}
		/// <summary>
		/// Synchronized makes each call hold a lock on this instance while it reads or sets the
		/// base handler.
		/// </summary>
		[MethodImpl(MethodImplOptions.Synchronized)]
		public TNotifyEvent get_OnChange()
		{
			return base.get_OnChange();
		}
		[MethodImpl(MethodImplOptions.Synchronized)]
		public void set_OnChange(TNotifyEvent Value)
		{
			base.set_OnChange(Value);
		}
		
		static TBoxPlotLabel()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(EvdaRix.Units.EvdaRix).TypeHandle);
		}
	}
}
