// Stand-in for the Borland VCL.NET runtime (Borland.Delphi): the attributes the compiled units put
// on their types, members and parameters. They carry their arguments and nothing else.
using System;

namespace Borland.Delphi
{
	public enum MethodKind : byte { mkClassFunction = 5 }

	[AttributeUsage(AttributeTargets.All, AllowMultiple = true)]
	public sealed class TUnitNameAttribute : Attribute
	{
		public readonly string UnitName;
		public TUnitNameAttribute(string unitName) { UnitName = unitName; }
	}

	[AttributeUsage(AttributeTargets.All)]
	public sealed class TMethodAttribute : Attribute
	{
		public readonly MethodKind Kind;
		public TMethodAttribute(MethodKind kind) { Kind = kind; }
		public TMethodAttribute(ushort kind) { Kind = (MethodKind)kind; }
		public TMethodAttribute(uint kind) { Kind = (MethodKind)kind; }
		public TMethodAttribute(int kind) { Kind = (MethodKind)kind; }
	}

	[AttributeUsage(AttributeTargets.All)]
	public sealed class TAliasTypeAttribute : Attribute
	{
		public readonly Type AliasType;
		public TAliasTypeAttribute(Type aliasType) { AliasType = aliasType; }
	}

	[AttributeUsage(AttributeTargets.All)]
	public sealed class TShortStringAttribute : Attribute
	{
		public readonly int Size;
		public TShortStringAttribute(int size) { Size = size; }
	}

	[AttributeUsage(AttributeTargets.All)]
	public sealed class VariantAttribute : Attribute { }

	[AttributeUsage(AttributeTargets.All)]
	public sealed class IInterfaceAttribute : Attribute { }

	[AttributeUsage(AttributeTargets.All)]
	public sealed class ExtendedAttribute : Attribute { }
}

namespace Borland.Delphi.System { }
namespace Borland.Delphi.SysUtils { }
namespace Borland.Delphi.Classes { }
namespace Borland.Vcl.Types2 { }
