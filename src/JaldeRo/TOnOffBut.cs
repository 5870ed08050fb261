using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Borland.Delphi;
using Borland.Delphi.System;
using Borland.Delphi.SysUtils;
using Borland.Vcl;

namespace JaldeRo
{
    [Borland.Delphi.TUnitName("JaldeRo")]
    public partial class TOnOffBut : TGraphicControl
    {
        [CLSCompliant(false)][ComVisible(false)]public partial class TOnOffButClass : TGraphicControl.__n1c5ec5da141d933a6ea26611
        {
            public static TOnOffButClass Instance;

            /// <summary>
            /// Records the created type and the parent graphic control metaclass.
            /// </summary>
            public TOnOffButClass()
                : base()
            {
                FInstanceTypeHandle = typeof(TOnOffBut).TypeHandle;
                FClassParent = TGraphicControl.__n1c5ec5da141d933a6ea26611.__nb235c1e93c71e7796b98d39c;
            }

            /// <summary>
            /// The metaclass instance is set before the button's static constructor runs.
            /// </summary>
            static TOnOffButClass()
            {
                Instance = new TOnOffButClass();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(JaldeRo.TOnOffBut).TypeHandle);
            }

            /// <summary>
            /// Creates the button with the given owner component.
            /// </summary>
            public override object __n44d8890f883820620ec58307(System.ComponentModel.Component AOwner)
            {
                object result = new TOnOffBut(AOwner);
                return result;
            }
        }

        public TOnOffBut(System.ComponentModel.Component AOwner)
            : base(AOwner)
        {
        }
    }
}
