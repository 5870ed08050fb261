/*
 * Pairs a TCustomLabel-based label with a nested singleton class reference. The reference holds
 * the label's type handle and its parent reference, and builds new instances for an owner, so code
 * that holds only the class reference can create this exact control.
 */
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
        [CLSCompliant(false)][ComVisible(false)]public partial class TRotLabClass : TCustomLabel.TCustomLabelClass
        {
            public static TRotLabClass Instance;

            public TRotLabClass()
                : base()
            {
                FInstanceTypeHandle = typeof(TRotLab).TypeHandle;
                FClassParent = TCustomLabel.TCustomLabelClass.Instance;
            }

            static TRotLabClass()
            {
                // Instance is set before the outer type's class constructor is forced to run, so
                // anything in that constructor that reads Instance finds it already assigned.
                Instance = new TRotLabClass();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(FennoLia.TRotLab).TypeHandle);
            }

            public override object CreateInstance(System.ComponentModel.Component AOwner)
            {
                return new TRotLab(AOwner);
            }
        }

        public TRotLab(System.ComponentModel.Component AOwner)
            : base(AOwner)
        {
        }
    }
}
