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
        [CLSCompliant(false)][ComVisible(false)]public partial class EZenvaNiaErrorClass : BelsaRel.ESDLError.__n98bb00ea74d3c6507e2b0f6c
        {
            public static EZenvaNiaErrorClass Instance;

            /// <summary>
            /// Links the metaclass to this unit's error type and to its parent error metaclass.
            /// </summary>
            public EZenvaNiaErrorClass()
                : base()
            {
                FInstanceTypeHandle = typeof(EZenvaNiaError).TypeHandle;
                FClassParent = BelsaRel.ESDLError.__n98bb00ea74d3c6507e2b0f6c.__nb235c1e93c71e7796b98d39c;
            }

            static EZenvaNiaErrorClass()
            {
                Instance = new EZenvaNiaErrorClass();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(ZenvaNia.EZenvaNiaError).TypeHandle);
            }

            /// <summary>
            /// These overloads mirror the three exception constructors.
            /// </summary>
            public virtual object __n44d8890f883820620ec58307()
            {
                object result = new EZenvaNiaError();
                return result;
            }

            public virtual object __n44d8890f883820620ec58307(string message)
            {
                object result = new EZenvaNiaError(message);
                return result;
            }

            public virtual object __n44d8890f883820620ec58307(string message, System.Exception innerException)
            {
                object result = new EZenvaNiaError(message, innerException);
                return result;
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
        [CLSCompliant(false)][ComVisible(false)]public partial class TRasterLabClass : TGraphicControl.__n1c5ec5da141d933a6ea26611
        {
            public static TRasterLabClass Instance;

            /// <summary>
            /// Records the created type and the parent graphic control metaclass.
            /// </summary>
            public TRasterLabClass()
                : base()
            {
                FInstanceTypeHandle = typeof(TRasterLab).TypeHandle;
                FClassParent = TGraphicControl.__n1c5ec5da141d933a6ea26611.__nb235c1e93c71e7796b98d39c;
            }

            static TRasterLabClass()
            {
                Instance = new TRasterLabClass();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(ZenvaNia.TRasterLab).TypeHandle);
            }

            /// <summary>
            /// Creates the label with the given owner component.
            /// </summary>
            public override object __n44d8890f883820620ec58307(System.ComponentModel.Component AOwner)
            {
                object result = new TRasterLab(AOwner);
                return result;
            }
        }

        public TRasterLab(System.ComponentModel.Component AOwner)
            : base(AOwner)
        {
        }
    }
}
