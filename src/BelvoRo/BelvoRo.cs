using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Borland.Delphi;
using Borland.Delphi.System;
using Borland.Delphi.SysUtils;
using Borland.Vcl;

namespace BelvoRo
{
    [Borland.Delphi.TUnitName("BelvoRo")]
    public partial class EBelvoRoError : BelsaRel.ESDLError
    {
        [CLSCompliant(false)][ComVisible(false)]public partial class EBelvoRoErrorClass : BelsaRel.ESDLError.__n98bb00ea74d3c6507e2b0f6c
        {
            public static EBelvoRoErrorClass Instance;

            /// <summary>
            /// Links the metaclass to this unit's error type and to its parent error metaclass.
            /// </summary>
            public EBelvoRoErrorClass()
                : base()
            {
                FInstanceTypeHandle = typeof(EBelvoRoError).TypeHandle;
                FClassParent = BelsaRel.ESDLError.__n98bb00ea74d3c6507e2b0f6c.__nb235c1e93c71e7796b98d39c;
            }

            static EBelvoRoErrorClass()
            {
                Instance = new EBelvoRoErrorClass();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(BelvoRo.EBelvoRoError).TypeHandle);
            }

            /// <summary>
            /// These overloads mirror the exception constructors, from no arguments up to a message
            /// with an inner exception.
            /// </summary>
            public virtual object __n44d8890f883820620ec58307()
            {
                object result = new EBelvoRoError();
                return result;
            }

            public virtual object __n44d8890f883820620ec58307(string message)
            {
                object result = new EBelvoRoError(message);
                return result;
            }

            public virtual object __n44d8890f883820620ec58307(string message, System.Exception innerException)
            {
                object result = new EBelvoRoError(message, innerException);
                return result;
            }
        }

        public EBelvoRoError()
            : base()
        {
        }

        public EBelvoRoError(string message)
            : base(message)
        {
        }

        public EBelvoRoError(string message, System.Exception innerException)
            : base(message, innerException)
        {
        }
    }

    [Borland.Delphi.TUnitName("BelvoRo")]
    public partial class TNTabEd : TCustomGrid
    {
        [CLSCompliant(false)][ComVisible(false)]public partial class TNTabEdClass : TCustomGrid.__n3f72c0076b3c2d4af8a16424
        {
            public static TNTabEdClass Instance;

            /// <summary>
            /// Records the created type and the parent grid metaclass.
            /// </summary>
            public TNTabEdClass()
                : base()
            {
                FInstanceTypeHandle = typeof(TNTabEd).TypeHandle;
                FClassParent = TCustomGrid.__n3f72c0076b3c2d4af8a16424.__nb235c1e93c71e7796b98d39c;
            }

            static TNTabEdClass()
            {
                Instance = new TNTabEdClass();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(BelvoRo.TNTabEd).TypeHandle);
            }

            /// <summary>
            /// Creates the grid with the given owner component.
            /// </summary>
            public override object __n44d8890f883820620ec58307(System.ComponentModel.Component AOwner)
            {
                object result = new TNTabEd(AOwner);
                return result;
            }
        }

        public TNTabEd(System.ComponentModel.Component AOwner)
            : base(AOwner)
        {
        }
    }
}
