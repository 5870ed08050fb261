/*
 * Sets up a graphic control derived from TGraphicControl with a nested class reference singleton.
 * The static constructor creates that singleton first and then forces TOnOffBut's own class
 * constructor. CreateInstance builds a new control for the given owner.
 */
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
        [CLSCompliant(false)][ComVisible(false)]public partial class TOnOffButClass : TGraphicControl.TGraphicControlClass
        {
            public static TOnOffButClass Instance;

            public TOnOffButClass()
                : base()
            {
                FInstanceTypeHandle = typeof(TOnOffBut).TypeHandle;
                FClassParent = TGraphicControl.TGraphicControlClass.Instance;
            }

            static TOnOffButClass()
            {
                Instance = new TOnOffButClass();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(JaldeRo.TOnOffBut).TypeHandle);
            }

            public override object CreateInstance(System.ComponentModel.Component AOwner)
            {
                return new TOnOffBut(AOwner);
            }
        }

        /// <summary>
        /// The constructor adds no state of its own and only hands the owner to TGraphicControl, so
        /// ownership handling is whatever the base control does with AOwner.
        /// </summary>
        public TOnOffBut(System.ComponentModel.Component AOwner)
            : base(AOwner)
        {
        }
    }
}
