// Stand-in for the Borland VCL.NET runtime (Borland.Vcl, unit Classes): persistent objects and the
// component model (owner, owned components, names, tags, notifications, streaming hooks) over
// System.ComponentModel.Component.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Reflection;
using System.Runtime.CompilerServices;

namespace Borland.Vcl
{
	/// <summary>
	/// Imitates the VCL component model by keeping each Component's owner, name, tag, state flags,
	/// owned components and free-notification partners in a side table keyed weakly by the
	/// component. TComponentHelper's static methods act on that table, and where a component
	/// implements IVclComponent they call its own overrides instead of the plain behaviour.
	/// </summary>
	public delegate void TNotifyEvent(object Sender);

	/// <summary>TPersistent's interface as the units implement it.</summary>
	public interface IPersistent
	{
		void AssignTo(MarshalByRefObject Dest);
		void DefineProperties(TFiler Filer);
		MarshalByRefObject GetOwner();
	}

	public interface IDesignerNotify
	{
	}

	public static class PersistentExtensions
	{
		/// <summary>TPersistent.Assign called on the interface.</summary>
		public static void Assign(this IPersistent self, object Source)
		{
			TPersistentHelper.Assign(self, Source);
		}
	}

	public static class TPersistentHelper
	{
		/// <summary>TPersistent holds no state of its own, so there is nothing to set up.</summary>
		public static void Create(object self) { }

		/// <summary>Copies Source into self by letting Source assign itself to self.</summary>
		public static void Assign(object self, object Source)
		{
			// Assigning an object to itself returns here without calling AssignTo, and a nil or
			// unassignable source throws InvalidCastException. Delphi's TPersistent.Assign calls
			// Source.AssignTo even then, and its assign error is EConvertError.
			if (Source == null || ReferenceEquals(Source, self))
			{
				if (Source == null) AssignError(null, self);
				return;
			}
			if (Source is IPersistent p) p.AssignTo((MarshalByRefObject)self);
			else
			{
				MethodInfo m = Source.GetType().GetMethod("AssignTo", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, new[] { typeof(MarshalByRefObject) }, null);
				if (m == null) AssignError(Source, self);
				m.Invoke(Source, new object[] { self });
			}
		}

		/// <summary>The last resort of AssignTo: the destination cannot take this source.</summary>
		public static void AssignTo(object self, MarshalByRefObject Dest)
		{
			AssignError(self, Dest);
		}

		static void AssignError(object source, object dest)
		{
			throw new InvalidCastException(string.Format("Cannot assign a {0} to a {1}",
				source == null ? "nil" : source.GetType().Name, dest == null ? "nil" : dest.GetType().Name));
		}

		/// <summary>A plain persistent object streams only its published properties: nothing extra to define.</summary>
		public static void DefineProperties(object self, TFiler Filer) { }

		public static MarshalByRefObject GetOwner(object self)
		{
			if (self is IPersistent p) return p.GetOwner();
			return null;
		}

		/// <summary>The class name, behind the owner's name path when there is one.</summary>
		public static string GetNamePath(object self)
		{
			string result = self.GetType().Name;
			object owner = GetOwner(self);
			string ownerPath = owner is Component c ? TComponentHelper.GetNamePath(c) : owner != null ? GetNamePath(owner) : "";
			return ownerPath != "" ? ownerPath + "." + result : result;
		}

		/// <summary>The designer of the root owner; at run time there is none.</summary>
		public static IDesignerNotify GetRootDesigner(object self)
		{
			object owner = GetOwner(self);
			return owner != null && !ReferenceEquals(owner, self) ? GetRootDesigner(owner) : self as IDesignerNotify;
		}
	}

	public enum TOperation : byte { opInsert, opRemove }

	[Flags]
	public enum TComponentState
	{
		csLoading = 1, csReading = 2, csWriting = 4, csDestroying = 8, csDesigning = 16, csAncestor = 32,
		csUpdating = 64, csFreeNotification = 256, csInline = 512, csDesignInstance = 1024
	}

	public delegate void TGetChildProc(Component Child);

	[AttributeUsage(AttributeTargets.All)]
	public sealed class TComponentNameAttribute : Attribute { }

	/// <summary>Readers and writers of component state. Nothing here streams components, so these
	/// only name the parameter types of the streaming hooks (DefineProperties, ReadState, WriteState).</summary>
	public class TFiler { }
	public class TWriter : TFiler { }
	public class TReader : TFiler { }

	/// <summary>An action that a component can be asked to execute or update.</summary>
	public class TBasicAction : Component
	{
		public TNotifyEvent OnExecute;
		public TNotifyEvent OnUpdate;
		/// <summary>
		/// TBasicAction.HandlesTarget in the VCL gives False; in this stub any action with an
		/// OnExecute handler claims every target.
		/// </summary>
		public virtual bool HandlesTarget(object Target) { return OnExecute != null; }
		public virtual bool ExecuteTarget(object Target) { if (OnExecute == null) return false; OnExecute(this); return true; }
		public virtual bool UpdateTarget(object Target) { if (OnUpdate == null) return false; OnUpdate(this); return true; }
	}

	/// <summary>The site of a component: the component and its owner.</summary>
	public class TComponentSite : ISite
	{
		readonly Component component;
		public TComponentSite(Component component) { this.component = component; }
		public IComponent Component { get { return component; } }
		public IContainer Container { get { return null; } }
		public bool DesignMode { get { return (TComponentHelper.get_ComponentState(component) & TComponentState.csDesigning) != 0; } }
		public string Name { get { return TComponentHelper.GetName(component); } set { TComponentHelper.SetName(component, value); } }
		public object GetService(Type serviceType) { return serviceType.IsInstanceOfType(component) ? component : null; }
	}

	/// <summary>Walks the components an owner holds.</summary>
	public class TComponentEnumerator : IEnumerator
	{
		readonly Component owner;
		int index = -1;
		public TComponentEnumerator(Component owner) { this.owner = owner; }
		public object Current { get { return TComponentHelper.get_Components(owner, index); } }
		public bool MoveNext() { return ++index < TComponentHelper.get_ComponentCount(owner); }
		public void Reset() { index = -1; }
	}

	/// <summary>TComponent's virtual members as the units implement them.</summary>
	public interface IVclComponent
	{
		void SetName(string NewName);
		void GetChildren(TGetChildProc Proc, Component Root);
		Component GetChildOwner();
		Component GetChildParent();
		void Loaded();
		void Notification(Component AComponent, TOperation Operation);
		void PaletteCreated();
		void ReadState(TReader Reader);
		void SetChildOrder(Component Child, int Order);
		void Updating();
		void Updated();
		void ValidateRename(Component AComponent, string CurName, string NewName);
		void ValidateContainer(Component AComponent);
		void ValidateInsert(Component AComponent);
		void WriteState(TWriter Writer);
	}

	/// <summary>TComponent's state and behaviour for any System.ComponentModel.Component.</summary>
	public static class TComponentHelper
	{
		sealed class State
		{
			public Component Owner;
			public string Name = "";
			public object Tag;
			public TComponentState ComponentState;
			public bool SubComponent;
			public readonly List<Component> Components = new List<Component>();
			public readonly List<Component> FreeNotifies = new List<Component>();
			public Component ParentComponent;
		}

		static readonly ConditionalWeakTable<Component, State> states = new ConditionalWeakTable<Component, State>();

		static State S(Component c) { return states.GetValue(c, _ => new State()); }

		public static void Create(Component self, Component AOwner)
		{
			self.Disposed += (sender, args) => HandleDisposed(self, sender, args);
			if (AOwner != null) InsertComponent(AOwner, self);
		}

		// --- names, tags, owner and owned components ---
		public static string GetName(Component self) { return S(self).Name; }
		public static string get_Name(Component self) { return S(self).Name; }

		public static void SetName(Component self, string NewName)
		{
			string cur = S(self).Name;
			if (cur == NewName) return;
			// An invalid name here, and a duplicate one in ValidateRename, throws
			// ArgumentException, where the VCL raises EComponentError.
			if (NewName != "" && !IsValidIdent(NewName))
				throw new ArgumentException(string.Format("'{0}' is not a valid component name", NewName));
			Component owner = S(self).Owner;
			if (owner != null) CallValidateRename(owner, self, cur, NewName);
			else ValidateRename(self, null, cur, NewName);
			ChangeName(self, NewName);
		}

		static bool IsValidIdent(string s)
		{
			if (!(char.IsLetter(s[0]) || s[0] == '_')) return false;
			foreach (char c in s) if (!(char.IsLetterOrDigit(c) || c == '_')) return false;
			return true;
		}

		public static void ChangeName(Component self, string NewName) { S(self).Name = NewName; }
		public static void ChangeComponentName(Component Instance, string NewName) { SetName(Instance, NewName); }
		public static bool stored_Name(Component self) { return !S(self).SubComponent; }
		public static object GetTag(Component self) { return S(self).Tag; }
		public static object get_Tag(Component self) { return S(self).Tag; }
		public static void SetTag(Component self, object Value) { S(self).Tag = Value; }
		public static TComponentState get_ComponentState(Component self) { return S(self).ComponentState; }
		public static MarshalByRefObject GetOwner(Component self) { return S(self).Owner; }
		public static int get_ComponentCount(Component self) { return S(self).Components.Count; }
		public static Component get_Components(Component self, int Index) { return S(self).Components[Index]; }
		public static TComponentSite GetSiteObject(Component self) { return new TComponentSite(self); }
		public static TComponentEnumerator GetEnumerator(Component self) { return new TComponentEnumerator(self); }

		public static void InsertComponent(Component self, Component AComponent)
		{
			CallValidateContainer(AComponent, self);
			ValidateRename(self, AComponent, null, S(AComponent).Name);
			S(self).Components.Add(AComponent);
			S(AComponent).Owner = self;
			CallNotification(AComponent, TOperation.opInsert);
		}

		public static void RemoveComponent(Component self, Component AComponent)
		{
			CallNotification(AComponent, TOperation.opRemove);
			S(self).Components.Remove(AComponent);
			S(AComponent).Owner = null;
		}

		public static Component FindComponent(Component self, string AName)
		{
			if (string.IsNullOrEmpty(AName)) return null;
			foreach (Component c in S(self).Components)
				if (string.Equals(S(c).Name, AName, StringComparison.OrdinalIgnoreCase)) return c;
			return null;
		}

		public static string GetNamePath(Component self) { return S(self).Name; }

		// --- validation ---
		public static void ValidateRename(Component self, Component AComponent, string CurName, string NewName)
		{
			if (AComponent != null && !string.IsNullOrEmpty(NewName) && !string.Equals(CurName, NewName, StringComparison.OrdinalIgnoreCase))
			{
				Component other = FindComponent(self, NewName);
				if (other != null && other != AComponent)
					throw new ArgumentException(string.Format("A component named {0} already exists", NewName));
			}
		}

		public static void ValidateContainer(Component self, Component AComponent) { CallValidateInsert(AComponent, self); }

		/// <summary>Any component may hold any other; a container that may not overrides this.</summary>
		public static void ValidateInsert(Component self, Component AComponent)
		{
			// TComponent.ValidateInsert in the VCL does nothing; this stub also rejects a
			// component being inserted into itself.
			if (AComponent == self) throw new ArgumentException("A component cannot own itself");
		}

		// --- notifications ---
		public static void Notification(Component self, Component AComponent, TOperation Operation)
		{
			State s = S(self);
			if (Operation == TOperation.opRemove && AComponent != null) s.FreeNotifies.Remove(AComponent);
			foreach (Component c in s.Components.ToArray())
				if (c != AComponent) CallNotificationOn(c, AComponent, Operation);
		}

		public static void FreeNotification(Component self, Component AComponent)
		{
			if (AComponent == null || AComponent == self) return;
			if (!S(self).FreeNotifies.Contains(AComponent)) S(self).FreeNotifies.Add(AComponent);
			if (!S(AComponent).FreeNotifies.Contains(self)) S(AComponent).FreeNotifies.Add(self);
			S(self).ComponentState |= TComponentState.csFreeNotification;
		}

		public static void RemoveFreeNotification(Component self, Component AComponent)
		{
			S(self).FreeNotifies.Remove(AComponent);
			if (AComponent != null) S(AComponent).FreeNotifies.Remove(self);
			if (S(self).FreeNotifies.Count == 0) S(self).ComponentState &= ~TComponentState.csFreeNotification;
		}

		public static bool ReferenceInterface(Component self, object I, TOperation Operation)
		{
			if (!(I is Component c)) return false;
			if (Operation == TOperation.opInsert) FreeNotification(self, c);
			else RemoveFreeNotification(self, c);
			return true;
		}

		public static bool IsImplementorOf(Component self, object I) { return ReferenceEquals(I, self); }

		// --- life cycle ---
		public static void Destroying(Component self)
		{
			State s = S(self);
			if ((s.ComponentState & TComponentState.csDestroying) != 0) return;
			s.ComponentState |= TComponentState.csDestroying;
			foreach (Component c in s.Components) Destroying(c);
		}

		public static void DestroyComponents(Component self)
		{
			State s = S(self);
			while (s.Components.Count > 0)
			{
				Component c = s.Components[s.Components.Count - 1];
				RemoveComponent(self, c);
				c.Dispose();
			}
		}

		/// <summary>When a component is disposed: it leaves its owner, its owned components go with it,
		/// and the components that asked for a free notification hear of it.</summary>
		public static void HandleDisposed(Component self, object Sender, EventArgs Args)
		{
			Destroying(self);
			State s = S(self);
			foreach (Component c in s.FreeNotifies.ToArray())
			{
				S(c).FreeNotifies.Remove(self);
				CallNotificationOn(c, self, TOperation.opRemove);
			}
			s.FreeNotifies.Clear();
			DestroyComponents(self);
			if (s.Owner != null) RemoveComponent(s.Owner, self);
		}

		public static void Loaded(Component self) { S(self).ComponentState &= ~TComponentState.csLoading; }
		public static void Updating(Component self) { S(self).ComponentState |= TComponentState.csUpdating; }
		public static void Updated(Component self) { S(self).ComponentState &= ~TComponentState.csUpdating; }

		public static void SetDesigning(Component self, bool Value, bool SetChildren)
		{
			Flag(self, TComponentState.csDesigning, Value);
			if (SetChildren) foreach (Component c in S(self).Components) SetDesigning(c, Value, true);
		}

		public static void SetAncestor(Component self, bool Value)
		{
			Flag(self, TComponentState.csAncestor, Value);
			foreach (Component c in S(self).Components) SetAncestor(c, Value);
		}

		public static void SetInline(Component self, bool Value) { Flag(self, TComponentState.csInline, Value); }
		public static void SetDesignInstance(Component self, bool Value) { Flag(self, TComponentState.csDesignInstance, Value); }
		public static void SetSubComponent(Component self, bool Value) { S(self).SubComponent = Value; }

		static void Flag(Component self, TComponentState flag, bool on)
		{
			if (on) S(self).ComponentState |= flag; else S(self).ComponentState &= ~flag;
		}

		/// <summary>Palette creation is a design-time event; a plain component does nothing on it.</summary>
		public static void PaletteCreated(Component self) { }

		// --- streaming: no reader or writer is ever made, so a plain component has nothing to do ---
		public static void ReadState(Component self, TReader Reader) { }
		public static void WriteState(Component self, TWriter Writer) { }
		public static void DefineProperties(Component self, TFiler Filer) { }

		/// <summary>Hands each owned component that has no parent control to Proc.</summary>
		public static void GetChildren(Component self, TGetChildProc Proc, Component Root)
		{
			// TComponent.GetChildren in the VCL hands nothing to Proc, leaving that to forms and
			// data modules. This stub passes each owned component that reports no parent, but only
			// when Root is the component itself.
			if (Root != self) return;
			foreach (Component c in S(self).Components.ToArray())
				if (!CallHasParent(c)) Proc(c);
		}

		public static Component GetChildOwner(Component self) { return null; }
		public static Component GetChildParent(Component self) { return self; }

		public static void SetChildOrder(Component self, Component Child, int Order)
		{
			List<Component> list = S(self).Components;
			if (!list.Remove(Child)) return;
			list.Insert(Math.Max(0, Math.Min(Order, list.Count)), Child);
		}

		/// <summary>
		/// TComponent in the VCL keeps no parent: GetParentComponent gives nil, HasParent gives
		/// False and SetParentComponent does nothing. This stub stores whatever SetParentComponent
		/// was given and reports it.
		/// </summary>
		public static Component GetParentComponent(Component self) { return S(self).ParentComponent; }
		public static bool HasParent(Component self) { return S(self).ParentComponent != null; }
		public static void SetParentComponent(Component self, Component Value) { S(self).ParentComponent = Value; }
		public static void SetComponentParent(Component Instance, Component Parent) { SetParentComponent(Instance, Parent); }

		// --- actions and registration ---
		public static bool ExecuteAction(Component self, TBasicAction Action)
		{
			return Action != null && Action.HandlesTarget(self) && Action.ExecuteTarget(self);
		}

		public static bool UpdateAction(Component self, TBasicAction Action)
		{
			return Action != null && Action.HandlesTarget(self) && Action.UpdateTarget(self);
		}

		/// <summary>Registration is for COM servers; a plain component class has nothing to register.</summary>
		public static void UpdateRegistry(Borland.Delphi.ClassReference self, bool Register, string ClassID, string ProgID) { }

		// --- calls through a component's own overrides where it has them ---
		static void CallNotification(Component c, TOperation op)
		{
			Component owner = S(c).Owner;
			if (owner != null) CallNotificationOn(owner, c, op);
		}

		static void CallNotificationOn(Component target, Component AComponent, TOperation op)
		{
			if (target is IVclComponent v) v.Notification(AComponent, op);
			else Notification(target, AComponent, op);
		}

		static void CallValidateRename(Component owner, Component c, string cur, string nw)
		{
			if (owner is IVclComponent v) v.ValidateRename(c, cur, nw);
			else ValidateRename(owner, c, cur, nw);
		}

		static void CallValidateContainer(Component c, Component container)
		{
			if (c is IVclComponent v) v.ValidateContainer(container);
			else ValidateContainer(c, container);
		}

		static void CallValidateInsert(Component container, Component c)
		{
			if (container is IVclComponent v) v.ValidateInsert(c);
			else ValidateInsert(container, c);
		}

		static bool CallHasParent(Component c)
		{
			MethodInfo m = c.GetType().GetMethod("HasParent", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null);
			return m != null && m.ReturnType == typeof(bool) ? (bool)m.Invoke(c, null) : HasParent(c);
		}
	}

	/// <summary>A list of strings.</summary>
	public class TStringList : List<string>
	{
	}

	/// <summary>The result a modal form returns.</summary>
	public enum TModalResult
	{
		mrNone = 0, mrOk = 1, mrCancel = 2, mrAbort = 3, mrRetry = 4, mrIgnore = 5, mrYes = 6, mrNo = 7, mrAll = 8, mrNoToAll = 9, mrYesToAll = 10
	}
}
