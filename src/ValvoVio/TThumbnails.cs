/*
 * Declares a TGraphicControl descendant together with its class reference. The reference's single
 * shared Instance carries the control's type handle and its TGraphicControl parent reference, and
 * its CreateInstance builds a new control for an owner.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Borland.Delphi;
using Borland.Delphi.System;
using Borland.Delphi.SysUtils;
using Borland.Vcl;

namespace ValvoVio
{
    [Borland.Delphi.TUnitName("ValvoVio")]
    public partial class TThumbnails : TGraphicControl
    {
        [CLSCompliant(false)][ComVisible(false)]public partial class TThumbnailsClass : TGraphicControl.TGraphicControlClass
        {
            public static TThumbnailsClass Instance;

            public TThumbnailsClass()
                : base()
            {
                FInstanceTypeHandle = typeof(TThumbnails).TypeHandle;
                FClassParent = TGraphicControl.TGraphicControlClass.Instance;
            }

            static TThumbnailsClass()
            {
                Instance = new TThumbnailsClass();
                // Runs TThumbnails' class constructor right after Instance is assigned, so the
                // control's own static initialisation happens as soon as the class reference is
                // first touched.
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(ValvoVio.TThumbnails).TypeHandle);
            }

            public override object CreateInstance(System.ComponentModel.Component AOwner)
            {
                return new TThumbnails(AOwner);
            }
        }

        public TThumbnails(System.ComponentModel.Component AOwner)
            : base(AOwner)
        {
        }
    }
}
