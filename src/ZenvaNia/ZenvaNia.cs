/*
 * Declares a unit error type derived from BelsaRel.ESDLError and a graphic-control label derived
 * from TGraphicControl. Each comes with a nested metaclass that builds instances on request. Every
 * metaclass exposes a single shared Instance that its static constructor creates. That creation
 * stores the type handle of the built type and the parent's metaclass Instance, which gives the
 * metaclass chain its next link upward. Once Instance is set, the static constructor makes the
 * runtime initialise the outer type as well. The error and label constructors add nothing and
 * forward their arguments unchanged to their bases.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Borland.Delphi;
using Borland.Delphi.System;
using Borland.Delphi.SysUtils;
using Borland.Vcl;

namespace ZenvaNia
{
    [Borland.Delphi.TUnitName("ZenvaNia")]
    public partial class EZenvaNiaError : BelsaRel.ESDLError
    {
        [CLSCompliant(false)][ComVisible(false)]public partial class EZenvaNiaErrorClass : BelsaRel.ESDLError.ESDLErrorClass
        {
            /// <summary>
            /// It holds null until the static constructor below runs, and C# runs that constructor
            /// before the first read of this field.
            /// </summary>
            public static EZenvaNiaErrorClass Instance;

            /// <summary>
            /// Links the metaclass to this unit's error type and to its parent error metaclass.
            /// </summary>
            public EZenvaNiaErrorClass()
                : base()
            {
                FInstanceTypeHandle = typeof(EZenvaNiaError).TypeHandle;
                // The parent link is copied from the parent metaclass's Instance when this
                // metaclass is built, so later changes to that field are not seen here.
                FClassParent = BelsaRel.ESDLError.ESDLErrorClass.Instance;
            }

            static EZenvaNiaErrorClass()
            {
                Instance = new EZenvaNiaErrorClass();
                // Assigning Instance before this call means any static setup in the error type
                // that looks up its metaclass finds it already set.
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(ZenvaNia.EZenvaNiaError).TypeHandle);
            }

            /// <summary>
            /// These overloads mirror the three exception constructors.
            /// </summary>
            public virtual object CreateInstance()
            {
                // Each call returns a new exception object. Nothing is cached or shared between
                // calls.
                return new EZenvaNiaError();
            }

            public virtual object CreateInstance(string message)
            {
                return new EZenvaNiaError(message);
            }

            public virtual object CreateInstance(string message, System.Exception innerException)
            {
                return new EZenvaNiaError(message, innerException);
            }
        }

        public EZenvaNiaError()
            : base()
        {
        }

        public EZenvaNiaError(string message)
            : base(message)
        {
        }

        public EZenvaNiaError(string message, System.Exception innerException)
            : base(message, innerException)
        {
        }
    }

    [Borland.Delphi.TUnitName("ZenvaNia")]
    public partial class TRasterLab : TGraphicControl
    {
        [CLSCompliant(false)][ComVisible(false)]public partial class TRasterLabClass : TGraphicControl.TGraphicControlClass
        {
            public static TRasterLabClass Instance;

            /// <summary>
            /// Records the created type and the parent graphic control metaclass.
            /// </summary>
            public TRasterLabClass()
                : base()
            {
                FInstanceTypeHandle = typeof(TRasterLab).TypeHandle;
                // Links upward to the graphic control metaclass, which places the label below
                // TGraphicControl in the metaclass chain.
                FClassParent = TGraphicControl.TGraphicControlClass.Instance;
            }

            static TRasterLabClass()
            {
                Instance = new TRasterLabClass();
                // The label type is initialised only after Instance is published, which is the
                // same order the error metaclass uses.
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(ZenvaNia.TRasterLab).TypeHandle);
            }

            /// <summary>
            /// Creates the label with the given owner component.
            /// </summary>
            public override object CreateInstance(System.ComponentModel.Component AOwner)
            {
                // The owner is passed on unchanged, and a new label is created on every call.
                return new TRasterLab(AOwner);
            }
        }

        public TRasterLab(System.ComponentModel.Component AOwner)
            : base(AOwner)
        {
        }
    }
}
