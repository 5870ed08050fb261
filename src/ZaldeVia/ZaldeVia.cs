using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Borland.Delphi;
using Borland.Delphi.System;
using Borland.Delphi.SysUtils;
using Borland.Vcl;

namespace ZaldeVia
{
    [Borland.Delphi.TUnitName("ZaldeVia")]
    public partial class TNumIO : TCustomEdit
    {
        [CLSCompliant(false)][ComVisible(false)]public partial class TNumIOClass : TCustomEdit.__n06901dfa213556ccbfac644c
        {
            public static TNumIOClass Instance;

            /// <summary>
            /// Records the created type and the parent metaclass. Parent lookups through the
            /// class-reference helpers rely on both.
            /// </summary>
            public TNumIOClass()
                : base()
            {
                FInstanceTypeHandle = typeof(TNumIO).TypeHandle;
                FClassParent = TCustomEdit.__n06901dfa213556ccbfac644c.__nb235c1e93c71e7796b98d39c;
            }

            /// <summary>
            /// Publishes the single metaclass instance, then runs the component's static
            /// constructor.
            /// </summary>
            static TNumIOClass()
            {
                Instance = new TNumIOClass();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(ZaldeVia.TNumIO).TypeHandle);
            }

            /// <summary>
            /// Creates the edit control with the given owner component, which is passed through
            /// unchanged.
            /// </summary>
            public override object __n44d8890f883820620ec58307(System.ComponentModel.Component AOwner)
            {
                object result = new TNumIO(AOwner);
                return result;
            }
        }

        public TNumIO(System.ComponentModel.Component AOwner)
            : base(AOwner)
        {
        }
    }

    [Borland.Delphi.TUnitName("ZaldeVia")]
    public partial class EZaldeVia2Error : BelsaRel.ESDLError
    {
        [CLSCompliant(false)][ComVisible(false)]public partial class EZaldeVia2ErrorClass : BelsaRel.ESDLError.__n98bb00ea74d3c6507e2b0f6c
        {
            public static EZaldeVia2ErrorClass Instance;

            /// <summary>
            /// Links the metaclass to the exception type and to the parent error metaclass.
            /// </summary>
            public EZaldeVia2ErrorClass()
                : base()
            {
                FInstanceTypeHandle = typeof(EZaldeVia2Error).TypeHandle;
                FClassParent = BelsaRel.ESDLError.__n98bb00ea74d3c6507e2b0f6c.__nb235c1e93c71e7796b98d39c;
            }

            static EZaldeVia2ErrorClass()
            {
                Instance = new EZaldeVia2ErrorClass();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(ZaldeVia.EZaldeVia2Error).TypeHandle);
            }

            /// <summary>
            /// These three overloads mirror the exception constructors: no arguments, a message
            /// only, and a message with an inner exception.
            /// </summary>
            public virtual object __n44d8890f883820620ec58307()
            {
                object result = new EZaldeVia2Error();
                return result;
            }

            public virtual object __n44d8890f883820620ec58307(string message)
            {
                object result = new EZaldeVia2Error(message);
                return result;
            }

            public virtual object __n44d8890f883820620ec58307(string message, System.Exception innerException)
            {
                object result = new EZaldeVia2Error(message, innerException);
                return result;
            }
        }

        public EZaldeVia2Error()
            : base()
        {
        }

        public EZaldeVia2Error(string message)
            : base(message)
        {
        }

        public EZaldeVia2Error(string message, System.Exception innerException)
            : base(message, innerException)
        {
        }
    }

    [Borland.Delphi.TUnitName("ZaldeVia")]
    public partial class TNumIO2 : TCustomControl
    {
        [CLSCompliant(false)][ComVisible(false)]public partial class TNumIO2Class : TCustomControl.__ne1bc425ae503256f31391d25
        {
            public static TNumIO2Class Instance;

            /// <summary>
            /// Records the created type and the parent control metaclass.
            /// </summary>
            public TNumIO2Class()
                : base()
            {
                FInstanceTypeHandle = typeof(TNumIO2).TypeHandle;
                FClassParent = TCustomControl.__ne1bc425ae503256f31391d25.__nb235c1e93c71e7796b98d39c;
            }

            static TNumIO2Class()
            {
                Instance = new TNumIO2Class();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(ZaldeVia.TNumIO2).TypeHandle);
            }

            /// <summary>
            /// Creates the control with the given owner component.
            /// </summary>
            public override object __n44d8890f883820620ec58307(System.ComponentModel.Component AOwner)
            {
                object result = new TNumIO2(AOwner);
                return result;
            }
        }

        public TNumIO2(System.ComponentModel.Component AOwner)
            : base(AOwner)
        {
        }
    }
}
