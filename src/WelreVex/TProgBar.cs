/*
 * Defines a control on TGraphicControl with a nested class reference. The reference is created
 * once, records TProgBar's type handle, names the TGraphicControl reference as its parent, and
 * supplies CreateInstance for construction with an owner.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Borland.Delphi;
using Borland.Delphi.System;
using Borland.Delphi.SysUtils;
using Borland.Vcl;

namespace WelreVex
{
    [Borland.Delphi.TUnitName("WelreVex")]
    public partial class TProgBar : TGraphicControl
    {
        [CLSCompliant(false)][ComVisible(false)]public partial class TProgBarClass : TGraphicControl.TGraphicControlClass
        {
            public static TProgBarClass Instance;

            public TProgBarClass()
                : base()
            {
                FInstanceTypeHandle = typeof(TProgBar).TypeHandle;
                FClassParent = TGraphicControl.TGraphicControlClass.Instance;
            }

            static TProgBarClass()
            {
                Instance = new TProgBarClass();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(WelreVex.TProgBar).TypeHandle);
            }

            public override object CreateInstance(System.ComponentModel.Component AOwner)
            {
                // The new control is created with the caller's owner; the constructor adds nothing
                // beyond passing that owner to TGraphicControl.
                return new TProgBar(AOwner);
            }
        }

        public TProgBar(System.ComponentModel.Component AOwner)
            : base(AOwner)
        {
        }
    }
}
