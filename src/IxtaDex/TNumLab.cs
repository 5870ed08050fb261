/*
 * Defines a graphic control on TGraphicControl and the class reference that describes it. The
 * reference records this type's handle, points at the TGraphicControl reference as its parent, and
 * constructs owned instances through CreateInstance.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Borland.Delphi;
using Borland.Delphi.System;
using Borland.Delphi.SysUtils;
using Borland.Vcl;

namespace IxtaDex
{
    [Borland.Delphi.TUnitName("IxtaDex")]
    public partial class TNumLab : TGraphicControl
    {
        [CLSCompliant(false)][ComVisible(false)]public partial class TNumLabClass : TGraphicControl.TGraphicControlClass
        {
            public static TNumLabClass Instance;

            public TNumLabClass()
                : base()
            {
                FInstanceTypeHandle = typeof(TNumLab).TypeHandle;
                // Reads the base reference's static Instance, so the parent link points at the one
                // shared TGraphicControl class reference rather than a new object.
                FClassParent = TGraphicControl.TGraphicControlClass.Instance;
            }

            static TNumLabClass()
            {
                Instance = new TNumLabClass();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IxtaDex.TNumLab).TypeHandle);
            }

            public override object CreateInstance(System.ComponentModel.Component AOwner)
            {
                return new TNumLab(AOwner);
            }
        }

        public TNumLab(System.ComponentModel.Component AOwner)
            : base(AOwner)
        {
        }
    }
}
