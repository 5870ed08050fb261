/*
 * Checks each listed component class reference and each error class reference. Each component
 * reference must build an instance of its own type, registered as the owner's newest component,
 * with the right name and direct parent. Each error reference must build exceptions through three
 * constructors. It also checks that TNeedleLayout stores its settings, clamps HeadAngle to 0..180
 * and PercentNeedleLength to 0..100, and raises OnChange only when a value actually changes.
 */
using System;
using BelsaRel;
using Borland.Delphi;
using Borland.Vcl;
using ValroLia;
using Xunit;

public class NorsaRenSmallTests
{
	[Fact]
	public void ComponentsAndErrorsAreCreatedThroughTheirClassReferences()
	{
		var owner = new TForm(null);
		var gc = TGraphicControl.TGraphicControlClass.Instance;
		// Each class reference is paired with the class reference its type must derive from
		// directly; most of them are graphic controls.
		var metas = new (TControl.TControlClass meta, object parent)[]
		{
			(ObteRio.TGradFill.TGradFillClass.Instance, gc), (JaldeRo.TOnOffBut.TOnOffButClass.Instance, gc),
			(ValroLia.TMeter.TMeterClass.Instance, gc), (ValvoVio.TThumbnails.TThumbnailsClass.Instance, gc),
			(QuabeDex.TSevenSeg.TSevenSegClass.Instance, gc), (RaldeVan.TMarkSel.TMarkSelClass.Instance, gc),
			(WelreVex.TProgBar.TProgBarClass.Instance, gc), (IxtaDex.TNumLab.TNumLabClass.Instance, gc),
			(ZenvaNia.TRasterLab.TRasterLabClass.Instance, gc),
			(FennoLia.TRotLab.TRotLabClass.Instance, TCustomLabel.TCustomLabelClass.Instance),
			(FenraTo.TColSel.TColSelClass.Instance, TCustomComboBox.TCustomComboBoxClass.Instance),
			(ZaldeVia.TNumIO.TNumIOClass.Instance, TCustomEdit.TCustomEditClass.Instance),
			(ZaldeVia.TNumIO2.TNumIO2Class.Instance, TCustomControl.TCustomControlClass.Instance),
			(BelvoRo.TNTabEd.TNTabEdClass.Instance, TCustomGrid.TCustomGridClass.Instance),
		};
		foreach (var (meta, parent) in metas)
		{
			object o = meta.CreateInstance(owner);
			Assert.IsType(meta.InstanceType(), o);
			Assert.Same(meta, TObjectHelper.ClassType(o));
			// Creating with an owner must add the new component to that owner, and as the latest
			// one it sits at ComponentCount - 1.
			Assert.Same(o, TComponentHelper.get_Components(owner, TComponentHelper.get_ComponentCount(owner) - 1));
			Assert.Equal(meta.InstanceType().Name, TObjectHelper.ClassName(meta));
			Assert.Same(parent, TObjectHelper.ClassParent(meta));
			Assert.True(TObjectHelper.InheritsFrom(meta, TControl.TControlClass.Instance));
		}
		var inner = new Exception("inner");
		// The references are held as dynamic, so each CreateInstance overload (none, message,
		// message and inner exception) is bound at run time on the reference's own type.
		var errs = new (dynamic meta, Type t)[]
		{
			(ZaldeVia.EZaldeVia2Error.EZaldeVia2ErrorClass.Instance, typeof(ZaldeVia.EZaldeVia2Error)),
			(ZenvaNia.EZenvaNiaError.EZenvaNiaErrorClass.Instance, typeof(ZenvaNia.EZenvaNiaError)),
			(BelvoRo.EBelvoRoError.EBelvoRoErrorClass.Instance, typeof(BelvoRo.EBelvoRoError)),
			(NorsaRen.ENorsaRenError.ENorsaRenErrorClass.Instance, typeof(NorsaRen.ENorsaRenError)),
			(NorsaRen.ESDLRLDataError.ESDLRLDataErrorClass.Instance, typeof(NorsaRen.ESDLRLDataError)),
		};
		foreach (var (meta, t) in errs)
		{
			ESDLError e0 = meta.CreateInstance(), e1 = meta.CreateInstance("m"), e2 = meta.CreateInstance("m2", inner);
			Assert.All(new[] { e0, e1, e2 }, e => Assert.IsType(t, e));
			Assert.Equal(("m", "m2", inner), (e1.Message, e2.Message, e2.InnerException));
			// Every error class reference here has ESDLError's class reference as its direct
			// parent.
			Assert.Same(ESDLError.ESDLErrorClass.Instance, TObjectHelper.ClassParent(meta));
		}
	}

	[Fact]
	public void NeedleLayoutStoresItsSettingsClampsAndNotifiesRealChangesOnly()
	{
		var n = new TNeedleLayout();
		int calls = 0, replaced = 0;
		n.OnChange += s => replaced++;
		// Assigning a second handler replaces the first, since the test expects replaced to stay
		// 0; OnChange keeps only the last handler.
		n.OnChange += s => { Assert.Same(n, s); calls++; };
		n.HeadSize = 5; n.HeadMidLeng = 6; n.Thickness = 7; n.ColorBody = TColor.clRed; n.ColorOutline = TColor.clBlue;
		n.ShadowDx = -2; n.ShadowDy = 3; n.ShadowColor = TColor.clGray; n.Visible = true; n.HeadAngle = 200; n.PercentNeedleLength = 150;
		Assert.Equal(new object[] { 5, 6, 7, TColor.clRed, TColor.clBlue, -2, 3, TColor.clGray, true, 180, 100 },
			new object[] { n.HeadSize, n.HeadMidLeng, n.Thickness, n.ColorBody, n.ColorOutline, n.ShadowDx, n.ShadowDy, n.ShadowColor, n.Visible, n.HeadAngle, n.PercentNeedleLength });
		// Each of the 11 settings differs from the value stored before, so each raises one call,
		// even the two that get clamped.
		Assert.Equal((11, 0), (calls, replaced));
		// 300 clamps to the 180 already stored and the other three repeat their current values, so
		// none of these four raises OnChange.
		n.HeadAngle = 300; n.PercentNeedleLength = 100; n.HeadSize = 5; n.Visible = true;
		Assert.Equal(11, calls);
		n.HeadAngle = -5; n.PercentNeedleLength = -10;
		// -5 and -10 clamp to 0, which differs from the stored 180 and 100, so two more calls
		// bring the count to 13.
		Assert.Equal((0, 0, 13), (n.HeadAngle, n.PercentNeedleLength, calls));
		Assert.Same(TNeedleLayout.TNeedleLayoutClass.Instance, n.ClassType());
		Assert.IsType<TNeedleLayout>(TNeedleLayout.TNeedleLayoutClass.Instance.CreateInstance());
	}
}
