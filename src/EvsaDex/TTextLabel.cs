/*
 * Exposes the label settings of its base class as browsable properties and adds a bulk copy that a
 * chart uses when it builds a label from a template. Each property and the OnChange accessors hide
 * a base member with new and forward straight to it, so whatever the base setters do still
 * applies.
 */
using System.ComponentModel;
using Borland.Vcl;
using BelsaRel;

namespace EvsaDex
{
	/// <summary>
	/// The public face of TCustomTextLabel for the movable labels of a chart (TCustomRChart's
	/// AddTextLabel, get_TextLabels); each setting notifies the chart through OnChange.
	/// </summary>
	public partial class TTextLabel
	{
		public TTextLabel() : base()
		{
		}

		/// <summary>
		/// Takes over every setting of another label but its position, caption and text colour
		/// (AddTextLabel's PropertyTemplate).
		/// </summary>
		internal void CopySettings(TTextLabel s)
		{
			// Each assignment goes through a property, so the base setter runs for every setting.
			// PosX, PosY and Caption are left out and keep this label's values.
			Layer = s.Layer; AttachToData = s.AttachToData; ColorBkg = s.ColorBkg; ColorBorder = s.ColorBorder;
			ColorShadow = s.ColorShadow; ShadowDx = s.ShadowDx; ShadowDy = s.ShadowDy; Transparent = s.Transparent;
			Alignment = s.Alignment; VerticalAlignment = s.VerticalAlignment; Mode = s.Mode; Visible = s.Visible;
			// Font.Assign also copies the colour, so the current colour is saved first and
			// restored after the copy.
			TColor c = Font.Color;
			Font.Assign(s.Font);
			Font.Color = c;
		}

		/// <summary>
		/// Each line redeclares a base property with new and Browsable(true) so it shows in the
		/// property browser; the getter and setter only delegate to base.
		/// </summary>
		[Browsable(true)] public new double PosX { get { return base.PosX; } set { base.PosX = value; } }
		[Browsable(true)] public new double PosY { get { return base.PosY; } set { base.PosY = value; } }
		[Browsable(true)] public new int Layer { get { return base.Layer; } set { base.Layer = value; } }
		[Browsable(true)] public new TTxtLblAttachMode AttachToData { get { return base.AttachToData; } set { base.AttachToData = value; } }
		[Browsable(true)] public new TColor ColorBkg { get { return base.ColorBkg; } set { base.ColorBkg = value; } }
		[Browsable(true)] public new TColor ColorBorder { get { return base.ColorBorder; } set { base.ColorBorder = value; } }
		[Browsable(true)] public new TColor ColorShadow { get { return base.ColorShadow; } set { base.ColorShadow = value; } }
		[Browsable(true)] public new int ShadowDx { get { return base.ShadowDx; } set { base.ShadowDx = value; } }
		[Browsable(true)] public new int ShadowDy { get { return base.ShadowDy; } set { base.ShadowDy = value; } }
		[Browsable(true)] public new bool Transparent { get { return base.Transparent; } set { base.Transparent = value; } }
		[Browsable(true)] public new TAlignment Alignment { get { return base.Alignment; } set { base.Alignment = value; } }
		[Browsable(true)] public new TVerticalAlignment VerticalAlignment { get { return base.VerticalAlignment; } set { base.VerticalAlignment = value; } }
		[Browsable(true)] public new TFont Font { get { return base.Font; } set { base.Font = value; } }
		[Browsable(true)] public new TTxtLblMode Mode { get { return base.Mode; } set { base.Mode = value; } }
		[Browsable(true)] public new string Caption { get { return base.Caption; } set { base.Caption = value; } }
		[Browsable(true)] public new bool Visible { get { return base.Visible; } set { base.Visible = value; } }

		public new TNotifyEvent get_OnChange() { return base.get_OnChange(); }
		public new void set_OnChange(TNotifyEvent Value) { base.set_OnChange(Value); }
		/// <summary>
		/// Handlers are added to and removed from the base event, so the base's rules for holding
		/// handlers stay in force.
		/// </summary>
		public new event TNotifyEvent OnChange { add { base.OnChange += value; } remove { base.OnChange -= value; } }

		public partial class MetaTTextLabel
		{
			/// <summary>
			/// The new modifier hides an inherited Instance of the same name.
			/// </summary>
			public static new MetaTTextLabel Instance;
		}
	}
}
