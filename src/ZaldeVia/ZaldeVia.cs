/*
 * Declares three types with their class references: TNumIO on TCustomEdit, TNumIO2 on
 * TCustomControl, and the exception EZaldeVia2Error on BelsaRel.ESDLError. Each class reference is
 * a singleton created in its static constructor, which assigns Instance before forcing the outer
 * type's class constructor. Each also records its type handle and its base's class reference as
 * parent. The control references build instances for an owner, while the exception reference
 * offers three factories that match the exception's three constructors one to one.
 */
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
        [CLSCompliant(false)][ComVisible(false)]public partial class TNumIOClass : TCustomEdit.TCustomEditClass
        {
            public static TNumIOClass Instance;

            public TNumIOClass()
                : base()
            {
                FInstanceTypeHandle = typeof(TNumIO).TypeHandle;
                // TNumIO's parent link is the TCustomEdit reference, so it chains through the edit
                // control's class reference.
                FClassParent = TCustomEdit.TCustomEditClass.Instance;
            }

            static TNumIOClass()
            {
                Instance = new TNumIOClass();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(ZaldeVia.TNumIO).TypeHandle);
            }

            public override object CreateInstance(System.ComponentModel.Component AOwner)
            {
                return new TNumIO(AOwner);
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
        [CLSCompliant(false)][ComVisible(false)]public partial class EZaldeVia2ErrorClass : BelsaRel.ESDLError.ESDLErrorClass
        {
            public static EZaldeVia2ErrorClass Instance;

            public EZaldeVia2ErrorClass()
                : base()
            {
                FInstanceTypeHandle = typeof(EZaldeVia2Error).TypeHandle;
                FClassParent = BelsaRel.ESDLError.ESDLErrorClass.Instance;
            }

            static EZaldeVia2ErrorClass()
            {
                Instance = new EZaldeVia2ErrorClass();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(ZaldeVia.EZaldeVia2Error).TypeHandle);
            }

            /// <summary>
            /// The three factories mirror the constructors below, so code holding the class
            /// reference can create this exception with no arguments, with a message, or with a
            /// message plus an inner exception.
            /// </summary>
            public virtual object CreateInstance()
            {
                return new EZaldeVia2Error();
            }

            public virtual object CreateInstance(string message)
            {
                return new EZaldeVia2Error(message);
            }

            public virtual object CreateInstance(string message, System.Exception innerException)
            {
                return new EZaldeVia2Error(message, innerException);
            }
        }

        /// <summary>
        /// None of the constructors adds state; each passes its arguments straight to ESDLError.
        /// </summary>
        public EZaldeVia2Error()
            : base()
        {
        }

        public EZaldeVia2Error(string message)
            : base(message)
        {
        }

        /// <summary>
        /// Keeps innerException, so the original cause travels with this error as in any
        /// System.Exception chain.
        /// </summary>
        public EZaldeVia2Error(string message, System.Exception innerException)
            : base(message, innerException)
        {
        }
    }

    [Borland.Delphi.TUnitName("ZaldeVia")]
    public partial class TNumIO2 : TCustomControl
    {
        [CLSCompliant(false)][ComVisible(false)]public partial class TNumIO2Class : TCustomControl.TCustomControlClass
        {
            public static TNumIO2Class Instance;

            public TNumIO2Class()
                : base()
            {
                FInstanceTypeHandle = typeof(TNumIO2).TypeHandle;
                // TNumIO2's parent link is the TCustomControl reference, not TCustomEdit as for
                // TNumIO, so the two controls sit on different base classes.
                FClassParent = TCustomControl.TCustomControlClass.Instance;
            }

            static TNumIO2Class()
            {
                Instance = new TNumIO2Class();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(ZaldeVia.TNumIO2).TypeHandle);
            }

            public override object CreateInstance(System.ComponentModel.Component AOwner)
            {
                return new TNumIO2(AOwner);
            }
        }

        public TNumIO2(System.ComponentModel.Component AOwner)
            : base(AOwner)
        {
        }
    }
}
