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
        [CLSCompliant(false)][ComVisible(false)]public partial class TNumLabClass : TGraphicControl.__n1c5ec5da141d933a6ea26611
        {
            public static TNumLabClass Instance;

            /// <summary>
            /// Records the created type and the parent graphic control metaclass.
            /// </summary>
            public TNumLabClass()
                : base()
            {
                FInstanceTypeHandle = typeof(TNumLab).TypeHandle;
                FClassParent = TGraphicControl.__n1c5ec5da141d933a6ea26611.__nb235c1e93c71e7796b98d39c;
            }

            /// <summary>
            /// The metaclass instance is set before the label's static constructor runs.
            /// </summary>
            static TNumLabClass()
            {
                Instance = new TNumLabClass();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IxtaDex.TNumLab).TypeHandle);
            }

            /// <summary>
            /// Creates the label with the given owner component.
            /// </summary>
            public override object __n44d8890f883820620ec58307(System.ComponentModel.Component AOwner)
            {
                object result = new TNumLab(AOwner);
                return result;
            }
        }

        public TNumLab(System.ComponentModel.Component AOwner)
            : base(AOwner)
        {
        }
    }
}
