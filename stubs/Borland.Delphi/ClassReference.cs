// Stand-in for the Borland VCL.NET runtime (Borland.Delphi): class references (metaclasses) and the
// TObject members that compiled units reach through TObjectHelper.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace Borland.Delphi
{
	/// <summary>The root of all class references: which type it creates and the parent class reference.</summary>
	public class ClassReference
	{
		public RuntimeTypeHandle FInstanceTypeHandle;
		public ClassReference FClassParent;

		public Type InstanceType() { return Type.GetTypeFromHandle(FInstanceTypeHandle); }
	}

	public static class TObjectHelper
	{
		static readonly Dictionary<Type, ClassReference> metaOf = new Dictionary<Type, ClassReference>();

		public static void Free(object self)
		{
			(self as IDisposable)?.Dispose();
		}

		/// <summary>The class reference of an object's class: the singleton of the metaclass nested in its
		/// type (or its nearest base that has one); a plain reference for a type without one.</summary>
		public static dynamic ClassType(object self)
		{
			return MetaOf(self.GetType());
		}

		internal static ClassReference MetaOf(Type t)
		{
			lock (metaOf)
				if (metaOf.TryGetValue(t, out var known)) return known;
			ClassReference found = null;
			foreach (Type nested in t.GetNestedTypes(BindingFlags.Public | BindingFlags.NonPublic))
			{
				if (!typeof(ClassReference).IsAssignableFrom(nested)) continue;
				global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(nested.TypeHandle);
				foreach (FieldInfo f in nested.GetFields(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Static | BindingFlags.FlattenHierarchy))
					if (f.GetValue(null) is ClassReference m && m.GetType() == nested && m.InstanceType() == t)
						found = m;
				if (found != null) break;
			}
			if (found == null)
			{
				found = new ClassReference { FInstanceTypeHandle = t.TypeHandle };
				if (t.BaseType != null && t.BaseType != typeof(object)) found.FClassParent = MetaOf(t.BaseType);
			}
			lock (metaOf) metaOf[t] = found;
			return found;
		}

		public static string ClassName(ClassReference self) { return self.InstanceType().Name; }

		public static bool ClassNameIs(ClassReference self, string name)
		{
			return string.Equals(ClassName(self), name, StringComparison.OrdinalIgnoreCase);
		}

		public static dynamic ClassParent(ClassReference self) { return self.FClassParent; }

		public static Type ClassInfo(ClassReference self) { return self.InstanceType(); }

		public static bool InheritsFrom(ClassReference self, ClassReference aClass)
		{
			for (var c = self; c != null; c = c.FClassParent)
				if (c.FInstanceTypeHandle.Equals(aClass.FInstanceTypeHandle)) return true;
			return false;
		}

		public static MemberInfo MethodAddress(ClassReference self, string name)
		{
			foreach (MethodInfo m in self.InstanceType().GetMethods(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static))
				if (string.Equals(m.Name, name, StringComparison.OrdinalIgnoreCase)) return m;
			return null;
		}

		public static string MethodName(ClassReference self, MemberInfo code)
		{
			return code != null && code.DeclaringType.IsAssignableFrom(self.InstanceType()) ? code.Name : "";
		}

		/// <summary>The field of that name (case-insensitive, as Delphi names are), or null.</summary>
		public static object FieldAddress(object self, string name)
		{
			for (Type t = self.GetType(); t != null; t = t.BaseType)
				foreach (FieldInfo f in t.GetFields(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.DeclaredOnly))
					if (string.Equals(f.Name, name, StringComparison.OrdinalIgnoreCase)) return f;
			return null;
		}

		/// <summary>Hands a message to the object's message handler (a DefaultHandler(ref object) method).</summary>
		public static void Dispatch(object self, ref object message)
		{
			MethodInfo handler = self.GetType().GetMethod("DefaultHandler", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance);
			if (handler == null) return;
			object[] args = { message };
			handler.Invoke(self, args);
			message = args[0];
		}
	}
}
