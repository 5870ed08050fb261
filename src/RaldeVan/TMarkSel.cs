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
        [CLSCompliant(false)][ComVisible(false)]public partial class TMarkSelClass : TGraphicControl.__n1c5ec5da141d933a6ea26611
        {
            public static TMarkSelClass Instance;

            /// <summary>
            /// Records the created type and the parent graphic control metaclass.
            /// </summary>
            public TMarkSelClass()
                : base()
            {
                FInstanceTypeHandle = typeof(TMarkSel).TypeHandle;
                FClassParent = TGraphicControl.__n1c5ec5da141d933a6ea26611.__nb235c1e93c71e7796b98d39c;
            }

            /// <summary>
            /// The metaclass instance is set before the control's static constructor runs.
            /// </summary>
            static TMarkSelClass()
            {
                Instance = new TMarkSelClass();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(RaldeVan.TMarkSel).TypeHandle);
            }

            /// <summary>
            /// Creates the selector with the given owner component.
            /// </summary>
            public override object __n44d8890f883820620ec58307(System.ComponentModel.Component AOwner)
            {
                object result = new TMarkSel(AOwner);
                return result;
            }
        }

        public TMarkSel(System.ComponentModel.Component AOwner)
            : base(AOwner)
        {
        }
    }
}
