using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Borland.Delphi;
using Borland.Delphi.System;
using Borland.Delphi.SysUtils;
using Borland.Vcl;

namespace FennoLia
{
    [Borland.Delphi.TUnitName("FennoLia")]
    public partial class TRotLab : TCustomLabel
    {
        [CLSCompliant(false)][ComVisible(false)]public partial class TRotLabClass : TCustomLabel.__ne448f6d6e8b33838cca74f44
        {
            public static TRotLabClass Instance;

            /// <summary>
            /// Records the created type and the parent label metaclass.
            /// </summary>
            public TRotLabClass()
                : base()
            {
                FInstanceTypeHandle = typeof(TRotLab).TypeHandle;
                FClassParent = TCustomLabel.__ne448f6d6e8b33838cca74f44.__nb235c1e93c71e7796b98d39c;
            }

            /// <summary>
            /// The metaclass instance is set before the label's static constructor runs.
            /// </summary>
            static TRotLabClass()
            {
                Instance = new TRotLabClass();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(FennoLia.TRotLab).TypeHandle);
            }

            /// <summary>
            /// Creates the label with the given owner component.
            /// </summary>
            public override object __n44d8890f883820620ec58307(System.ComponentModel.Component AOwner)
            {
                object result = new TRotLab(AOwner);
                return result;
            }
        }

        public TRotLab(System.ComponentModel.Component AOwner)
            : base(AOwner)
        {
        }
    }
}
