/*
 * Declares a TGraphicControl descendant and its class reference. The reference is a singleton,
 * created when first touched, whose constructor stores this type's handle and links to the
 * TGraphicControl reference. Its CreateInstance returns a fresh control owned by the given
 * component.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Borland.Delphi;
using Borland.Delphi.System;
using Borland.Delphi.SysUtils;
using Borland.Vcl;

namespace ObteRio
{
    [Borland.Delphi.TUnitName("ObteRio")]
    public partial class TGradFill : TGraphicControl
    {
        [CLSCompliant(false)][ComVisible(false)]public partial class TGradFillClass : TGraphicControl.TGraphicControlClass
        {
            public static TGradFillClass Instance;

            public TGradFillClass()
                : base()
            {
                FInstanceTypeHandle = typeof(TGradFill).TypeHandle;
                FClassParent = TGraphicControl.TGraphicControlClass.Instance;
            }

            static TGradFillClass()
            {
                Instance = new TGradFillClass();
                // Forcing the outer class constructor here means TGradFill's static initialisation
                // has run by the time the class reference is in use.
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(ObteRio.TGradFill).TypeHandle);
            }

            public override object CreateInstance(System.ComponentModel.Component AOwner)
            {
                return new TGradFill(AOwner);
            }
        }

        public TGradFill(System.ComponentModel.Component AOwner)
            : base(AOwner)
        {
        }
    }
}
