/*
 * Declares two types, an error derived from BelsaRel.ESDLError and a grid derived from
 * TCustomGrid, and pairs each with a nested metaclass that can build instances of it. Each
 * metaclass keeps one shared Instance, which its static constructor creates. Creating that
 * instance records the type it builds and a link to its parent metaclass. The static constructor
 * then forces the outer type's own static constructor to run, so first touching a metaclass also
 * initialises the type it describes. Neither outer type adds behaviour of its own, and every
 * constructor passes its arguments straight to the base.
 */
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
        [CLSCompliant(false)][ComVisible(false)]public partial class EBelvoRoErrorClass : BelsaRel.ESDLError.ESDLErrorClass
        {
            /// <summary>
            /// C# runs the static constructor below before this field is first read, so readers
            /// outside the class see it already set.
            /// </summary>
            public static EBelvoRoErrorClass Instance;

            /// <summary>
            /// Links the metaclass to this unit's error type and to its parent error metaclass.
            /// </summary>
            public EBelvoRoErrorClass()
                : base()
            {
                FInstanceTypeHandle = typeof(EBelvoRoError).TypeHandle;
                // Reads the parent metaclass's Instance when this object is built, so the parent
                // link is captured once and is not refreshed afterwards.
                FClassParent = BelsaRel.ESDLError.ESDLErrorClass.Instance;
            }

            static EBelvoRoErrorClass()
            {
                Instance = new EBelvoRoErrorClass();
                // This runs only after Instance is assigned, so any static setup in the error type
                // that asks for its metaclass gets the object rather than null.
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(BelvoRo.EBelvoRoError).TypeHandle);
            }

            /// <summary>
            /// These overloads mirror the exception constructors, from no arguments up to a message
            /// with an inner exception.
            /// </summary>
            public virtual object CreateInstance()
            {
                return new EBelvoRoError();
            }

            public virtual object CreateInstance(string message)
            {
                return new EBelvoRoError(message);
            }

            public virtual object CreateInstance(string message, System.Exception innerException)
            {
                return new EBelvoRoError(message, innerException);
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
        [CLSCompliant(false)][ComVisible(false)]public partial class TNTabEdClass : TCustomGrid.TCustomGridClass
        {
            public static TNTabEdClass Instance;

            /// <summary>
            /// Records the created type and the parent grid metaclass.
            /// </summary>
            public TNTabEdClass()
                : base()
            {
                FInstanceTypeHandle = typeof(TNTabEd).TypeHandle;
                FClassParent = TCustomGrid.TCustomGridClass.Instance;
            }

            static TNTabEdClass()
            {
                Instance = new TNTabEdClass();
                // Uses the same order as the error metaclass: the grid's static constructor is
                // forced only after Instance has been published.
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(BelvoRo.TNTabEd).TypeHandle);
            }

            /// <summary>
            /// Creates the grid with the given owner component.
            /// </summary>
            public override object CreateInstance(System.ComponentModel.Component AOwner)
            {
                return new TNTabEd(AOwner);
            }
        }

        public TNTabEd(System.ComponentModel.Component AOwner)
            : base(AOwner)
        {
        }
    }
}
