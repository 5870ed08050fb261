/*
 * Holds the class references for ESDLRLDataError and ENorsaRenError, two exceptions derived from
 * BelsaRel.ESDLError. Each reference records its exception's type handle and takes the ESDLError
 * class reference as its parent. Each also exposes three CreateInstance overloads that mirror the
 * usual exception constructors: no arguments, a message, and a message with an inner exception.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Borland.Delphi;
using Borland.Delphi.System;
using Borland.Delphi.SysUtils;

namespace NorsaRen
{
    [Borland.Delphi.TUnitName("NorsaRen")]
    public partial class ESDLRLDataError : BelsaRel.ESDLError
    {
        [CLSCompliant(false)][ComVisible(false)]public partial class ESDLRLDataErrorClass : BelsaRel.ESDLError.ESDLErrorClass
        {
            public ESDLRLDataErrorClass()
                : base()
            {
                FInstanceTypeHandle = typeof(ESDLRLDataError).TypeHandle;
                FClassParent = BelsaRel.ESDLError.ESDLErrorClass.Instance;
            }

            static ESDLRLDataErrorClass()
            {
                // Only the static constructor assigns Instance. It does so before forcing the
                // exception type's class constructor, so that initialisation can already read it.
                Instance = new ESDLRLDataErrorClass();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(NorsaRen.ESDLRLDataError).TypeHandle);
            }

            /// <summary>
            /// These overloads are declared virtual, not override, so they add factory methods next
            /// to what the base reference offers. A caller picks the overload that fits the
            /// arguments it has; for example, CreateInstance(msg, ex) keeps ex as the inner
            /// exception.
            /// </summary>
            public virtual object CreateInstance()
            {
                return new ESDLRLDataError();
            }

            public virtual object CreateInstance(string message)
            {
                return new ESDLRLDataError(message);
            }

            public virtual object CreateInstance(string message, System.Exception innerException)
            {
                return new ESDLRLDataError(message, innerException);
            }
        }
    }

    [Borland.Delphi.TUnitName("NorsaRen")]
    public partial class ENorsaRenError : BelsaRel.ESDLError
    {
        [CLSCompliant(false)][ComVisible(false)]public partial class ENorsaRenErrorClass : BelsaRel.ESDLError.ESDLErrorClass
        {
            public ENorsaRenErrorClass()
                : base()
            {
                FInstanceTypeHandle = typeof(ENorsaRenError).TypeHandle;
                FClassParent = BelsaRel.ESDLError.ESDLErrorClass.Instance;
            }

            static ENorsaRenErrorClass()
            {
                // Same order as above: the singleton is published first, then ENorsaRenError's
                // class constructor is run.
                Instance = new ENorsaRenErrorClass();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(NorsaRen.ENorsaRenError).TypeHandle);
            }

            public virtual object CreateInstance()
            {
                return new ENorsaRenError();
            }

            public virtual object CreateInstance(string message)
            {
                return new ENorsaRenError(message);
            }

            public virtual object CreateInstance(string message, System.Exception innerException)
            {
                return new ENorsaRenError(message, innerException);
            }
        }
    }
}
