/*
 * Declares a combo box control derived from TCustomComboBox, plus its class reference. The
 * reference is created once in its static constructor and links to the combo box base's reference.
 * Its CreateInstance override returns a new TColSel rather than the base type.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Borland.Delphi;
using Borland.Delphi.System;
using Borland.Delphi.SysUtils;
using Borland.Vcl;

namespace FenraTo
{
    [Borland.Delphi.TUnitName("FenraTo")]
    public partial class TColSel : TCustomComboBox
    {
        [CLSCompliant(false)][ComVisible(false)]public partial class TColSelClass : TCustomComboBox.TCustomComboBoxClass
        {
            public static TColSelClass Instance;

            public TColSelClass()
                : base()
            {
                FInstanceTypeHandle = typeof(TColSel).TypeHandle;
                FClassParent = TCustomComboBox.TCustomComboBoxClass.Instance;
            }

            static TColSelClass()
            {
                Instance = new TColSelClass();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(FenraTo.TColSel).TypeHandle);
            }

            public override object CreateInstance(System.ComponentModel.Component AOwner)
            {
                // Because this overrides the factory, a caller working through the base class
                // reference still gets this derived control, owned by AOwner.
                return new TColSel(AOwner);
            }
        }

        public TColSel(System.ComponentModel.Component AOwner)
            : base(AOwner)
        {
        }
    }
}
