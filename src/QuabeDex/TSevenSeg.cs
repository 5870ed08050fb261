/*
 * Gives a TGraphicControl-based control a matching class reference: one shared Instance, created
 * in the static constructor. It carries the control's type handle and its parent reference, and
 * can construct new controls for an owner without the caller naming the concrete type.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Borland.Delphi;
using Borland.Delphi.System;
using Borland.Delphi.SysUtils;
using Borland.Vcl;

namespace QuabeDex
{
    [Borland.Delphi.TUnitName("QuabeDex")]
    public partial class TSevenSeg : TGraphicControl
    {
        [CLSCompliant(false)][ComVisible(false)]public partial class TSevenSegClass : TGraphicControl.TGraphicControlClass
        {
            public static TSevenSegClass Instance;

            public TSevenSegClass()
                : base()
            {
                FInstanceTypeHandle = typeof(TSevenSeg).TypeHandle;
                FClassParent = TGraphicControl.TGraphicControlClass.Instance;
            }

            static TSevenSegClass()
            {
                Instance = new TSevenSegClass();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(QuabeDex.TSevenSeg).TypeHandle);
            }

            public override object CreateInstance(System.ComponentModel.Component AOwner)
            {
                // Returns the concrete type even when reached through a TGraphicControl class
                // reference, because this override replaces the base factory.
                return new TSevenSeg(AOwner);
            }
        }

        public TSevenSeg(System.ComponentModel.Component AOwner)
            : base(AOwner)
        {
        }
    }
}
