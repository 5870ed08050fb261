/*
 * Couples a TGraphicControl descendant with a class reference singleton. The singleton names the
 * control's type, points to the TGraphicControl class reference as its parent, and constructs new
 * instances for a supplied owner. The control's constructor only forwards that owner.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Borland.Delphi;
using Borland.Delphi.System;
using Borland.Delphi.SysUtils;
using Borland.Vcl;

namespace ValroLia
{
    [Borland.Delphi.TUnitName("ValroLia")]
    public partial class TMeter : TGraphicControl
    {
        [CLSCompliant(false)][ComVisible(false)]public partial class TMeterClass : TGraphicControl.TGraphicControlClass
        {
            public static TMeterClass Instance;

            public TMeterClass()
                : base()
            {
                FInstanceTypeHandle = typeof(TMeter).TypeHandle;
                FClassParent = TGraphicControl.TGraphicControlClass.Instance;
            }

            static TMeterClass()
            {
                Instance = new TMeterClass();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(ValroLia.TMeter).TypeHandle);
            }

            public override object CreateInstance(System.ComponentModel.Component AOwner)
            {
                // This factory lets generic code that holds the class reference create a TMeter;
                // the owner is passed through unchanged.
                return new TMeter(AOwner);
            }
        }

        public TMeter(System.ComponentModel.Component AOwner)
            : base(AOwner)
        {
        }
    }
}
