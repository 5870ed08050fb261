/*
 * Declares a graphic control derived from TGraphicControl with its nested class reference. The
 * reference is built once, stores the control's type handle, chains to the TGraphicControl
 * reference as its parent, and creates owned instances on request.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Borland.Delphi;
using Borland.Delphi.System;
using Borland.Delphi.SysUtils;
using Borland.Vcl;

namespace RaldeVan
{
    [Borland.Delphi.TUnitName("RaldeVan")]
    public partial class TMarkSel : TGraphicControl
    {
        [CLSCompliant(false)][ComVisible(false)]public partial class TMarkSelClass : TGraphicControl.TGraphicControlClass
        {
            public static TMarkSelClass Instance;

            public TMarkSelClass()
                : base()
            {
                FInstanceTypeHandle = typeof(TMarkSel).TypeHandle;
                FClassParent = TGraphicControl.TGraphicControlClass.Instance;
            }

            static TMarkSelClass()
            {
                Instance = new TMarkSelClass();
                // Instance is published first and TMarkSel's class constructor is run second, so
                // TMarkSel's static code can already use Instance.
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(RaldeVan.TMarkSel).TypeHandle);
            }

            public override object CreateInstance(System.ComponentModel.Component AOwner)
            {
                return new TMarkSel(AOwner);
            }
        }

        public TMarkSel(System.ComponentModel.Component AOwner)
            : base(AOwner)
        {
        }
    }
}
