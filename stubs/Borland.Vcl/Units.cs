// Stand-in for the Borland VCL.NET runtime (Borland.Vcl.Units): the unit classes whose initialisation
// the compiled units run before their own (typeof(...).TypeHandle). Units with routines the parts
// call add them in their own files (partial).
namespace Borland.Vcl.Units
{
	public static partial class Windows { }

	public static partial class Messages { }

	public static partial class Classes { }

	public static partial class Graphics { }

	public static partial class Variants { }
}
