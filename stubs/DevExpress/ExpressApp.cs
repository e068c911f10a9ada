// Stand-in for the vendor's application framework (DevExpress.ExpressApp): modules, set-up with the
// modules' updaters, object spaces, views, frames and the activation of controllers, as this
// program's controllers are run by it. Only the members this program calls.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.ExpressApp.Actions;
using DevExpress.ExpressApp.DC;
using DevExpress.ExpressApp.Editors;
using DevExpress.ExpressApp.Templates;
using DevExpress.ExpressApp.Updating;
using DevExpress.ExpressApp.Utils;
using DevExpress.Persistent.Base;
using DevExpress.Xpo;
using DevExpress.Xpo.DB;

namespace DevExpress.ExpressApp.DC {
	public interface ITypeInfo {
		Type Type { get; }
	}
	public interface ITypesInfo {
		ITypeInfo FindTypeInfo(Type type);
	}
}

namespace DevExpress.ExpressApp.Utils {
	/// <summary>True while every item is true; an empty list is true.</summary>
	public class BoolList {
		readonly Dictionary<string, bool> items = new Dictionary<string, bool>();
		public event EventHandler ResultValueChanged;
		public void SetItemValue(string key, bool value) {
			bool old = ResultValue;
			items[key] = value;
			if (old != ResultValue) ResultValueChanged?.Invoke(this, EventArgs.Empty);
		}
		public bool ResultValue { get { return items.Values.All(v => v); } }
		public static implicit operator bool(BoolList list) { return list.ResultValue; }
	}
}

namespace DevExpress.ExpressApp.Templates {
	public enum ActionItemPaintStyle { Default, Caption, Image, CaptionAndImage }
	public interface IFrameTemplate {
		void SetView(View view);
	}
}

namespace DevExpress.ExpressApp.Editors {
	public enum ViewEditMode { View, Edit }

	public abstract class ListEditor {
		public object Control { get; protected set; }
		protected internal abstract void CreateControls(ListView view);
	}

	/// <summary>A grid of the view's objects that follows the user's selection.</summary>
	public class GridListEditor : ListEditor {
		protected internal override void CreateControls(ListView view) {
			IList objects = view.CollectionSource.Collection;
			// This stub shows a read-only WinForms DataGridView bound to an array copied from the
			// collection when the controls are made, so later changes to the collection do not
			// appear in it; the vendor's grid editor uses its own grid control.
			Array rows = Array.CreateInstance(view.ObjectTypeInfo.Type, objects.Count);
			objects.CopyTo(rows, 0);
			DataGridView grid = new DataGridView { Dock = DockStyle.Fill, ReadOnly = true, DataSource = rows, SelectionMode = DataGridViewSelectionMode.FullRowSelect };
			grid.SelectionChanged += (s, e) => view.SetSelectedObjects(grid.SelectedRows.Cast<DataGridViewRow>().Select(r => r.DataBoundItem).ToList());
			Control = grid;
		}
	}
}

namespace DevExpress.ExpressApp.Updating {
	/// <summary>Seeds or upgrades data after the store is opened; run by XafApplication.Setup.</summary>
	public abstract class ModuleUpdater {
		/// <summary>
		/// The database version passed in is dropped in this stub; the vendor's updater keeps it as
		/// CurrentDBVersion.
		/// </summary>
		protected ModuleUpdater(Session session, Version currentDBVersion) { Session = session; }
		protected Session Session { get; }
		public virtual void UpdateDatabaseAfterUpdateSchema() { }
	}
}

namespace DevExpress.ExpressApp.Security {
	public static class EditModelPermission {
		public static bool AlwaysGranted { get; set; }
	}
}

namespace DevExpress.ExpressApp.SystemModule {
	public sealed class SystemModule : ModuleBase { }

	/// <summary>
	/// These arguments carry only the type, so a handler here can refuse only by throwing; the
	/// vendor's arguments also let a handler cancel the creation.
	/// </summary>
	public class ObjectCreatingEventArgs : EventArgs {
		public ObjectCreatingEventArgs(Type objectType) { ObjectType = objectType; }
		public Type ObjectType { get; }
	}

	/// <summary>Its New action raises ObjectCreating before it makes the object, so a handler that throws refuses it.</summary>
	public class NewObjectViewController : ViewController {
		public NewObjectViewController() {
			// Here New is a simple action that makes one object of the view's type and shows
			// nothing after it; the vendor's New action is a single-choice action that lists the
			// types that can be made and opens the new object in a detail view.
			NewObjectAction = new SimpleAction(null) { Id = "New", Caption = "New" };
			NewObjectAction.Execute += (s, e) => {
				Type type = View.ObjectTypeInfo.Type;
				ObjectCreating?.Invoke(this, new ObjectCreatingEventArgs(type));
				View.ObjectSpace.CreateObject(type);
			};
			Actions.Add(NewObjectAction);
		}
		public SimpleAction NewObjectAction { get; }
		public event EventHandler<ObjectCreatingEventArgs> ObjectCreating;
	}
}

namespace DevExpress.ExpressApp.Objects {
	public sealed class BusinessClassLibraryCustomizationModule : ModuleBase { }
}
namespace DevExpress.ExpressApp.CloneObject {
	public sealed class CloneObjectModule : ModuleBase { }
}
namespace DevExpress.ExpressApp.ViewVariantsModule {
	public sealed class ViewVariantsModule : ModuleBase { }
}
namespace DevExpress.ExpressApp.ConditionalFormatting {
	public sealed class ConditionalFormattingModule : ModuleBase { }
}
namespace DevExpress.ExpressApp.Validation.Win {
	public sealed class ValidationWindowsFormsModule : ModuleBase { }
}
namespace DevExpress.ExpressApp.Printing.Win {
	public sealed class PrintingWindowsFormsModule : ModuleBase { }
}

namespace DevExpress.ExpressApp {
	public enum ViewType { Any, ListView, DetailView }

	public class ModuleBase : Component {
		public List<Type> RequiredModuleTypes { get; } = new List<Type>();
		/// <summary>Runs once the application has opened its store.</summary>
		public virtual void Setup(XafApplication application) { }
	}

	public struct TemplateContext {
		public TemplateContext(string name) { Name = name; }
		public string Name { get; }
		public static readonly TemplateContext ApplicationWindow = new TemplateContext("ApplicationWindow");
		public static readonly TemplateContext View = new TemplateContext("View");
	}

	public sealed class XafTypesInfo : ITypesInfo {
		sealed class TypeInfo : ITypeInfo { public Type Type { get; set; } }
		public static ITypesInfo Instance { get; } = new XafTypesInfo();
		/// <summary>
		/// Each call in this stub makes a new info that holds only the type; the vendor's returns a
		/// cached info that also describes the type's members.
		/// </summary>
		public ITypeInfo FindTypeInfo(Type type) { return new TypeInfo { Type = type }; }
	}

	public class ObjectSpaceProvider {
		public ObjectSpaceProvider(string connectionString) { ConnectionString = connectionString; }
		public string ConnectionString { get; }
	}

	/// <summary>A unit of work over the store, as the views and controllers see it.</summary>
	public class ObjectSpace : IDisposable {
		public ObjectSpace(UnitOfWork unitOfWork, ITypesInfo typesInfo) { Session = unitOfWork; }
		public Session Session { get; }
		public void CommitChanges() { ((UnitOfWork)Session).CommitChanges(); }
		/// <summary>The stored objects of the type and the ones made here and not yet committed.</summary>
		public IList CreateCollection(Type objectType) { return Session.Query(objectType); }
		public object CreateObject(Type type) { return Activator.CreateInstance(type, Session); }
		public void Dispose() { Session.Dispose(); }
	}

	public abstract class CollectionSourceBase {
		protected CollectionSourceBase(ObjectSpace objectSpace) { ObjectSpace = objectSpace; }
		public ObjectSpace ObjectSpace { get; }
		public abstract IList Collection { get; }
	}
	public class CollectionSource : CollectionSourceBase {
		readonly Type objectType;
		public CollectionSource(ObjectSpace objectSpace, Type objectType) : base(objectSpace) { this.objectType = objectType; }
		public override IList Collection { get { return ObjectSpace.CreateCollection(objectType); } }
	}

	public abstract class View {
		protected View(string id, ObjectSpace objectSpace, Type objectType) {
			Id = id;
			ObjectSpace = objectSpace;
			ObjectTypeInfo = XafTypesInfo.Instance.FindTypeInfo(objectType);
		}
		public string Id { get; }
		public ObjectSpace ObjectSpace { get; }
		public ITypeInfo ObjectTypeInfo { get; }
		public abstract object CurrentObject { get; set; }
		public abstract IList SelectedObjects { get; }
		public event EventHandler ControlsCreated;
		public virtual void CreateControls() { ControlsCreated?.Invoke(this, EventArgs.Empty); }
		internal abstract ViewType Type { get; }
		/// <summary>Whether a controller or action with these targets acts on the view.</summary>
		internal static bool Fits(View view, Type objectType, string viewId, ViewType viewType) {
			if (view == null) return objectType == null && string.IsNullOrEmpty(viewId) && viewType == ViewType.Any;
			return (objectType == null || objectType.IsAssignableFrom(view.ObjectTypeInfo.Type))
				&& (string.IsNullOrEmpty(viewId) || viewId == view.Id) && (viewType == ViewType.Any || viewType == view.Type);
		}
	}

	public class ListView : View {
		IList selected = new List<object>();
		public ListView(string id, CollectionSourceBase collectionSource, Type objectType) : base(id, collectionSource.ObjectSpace, objectType) {
			CollectionSource = collectionSource;
		}
		public CollectionSourceBase CollectionSource { get; }
		public ListEditor Editor { get; private set; }
		/// <summary>The objects selected in the list; the first of them is the current one.</summary>
		public override IList SelectedObjects { get { return selected; } }
		public void SetSelectedObjects(IList objects) { selected = objects ?? new List<object>(); }
		public override object CurrentObject {
			get { return selected.Count > 0 ? selected[0] : null; }
			set { selected = value == null ? new List<object>() : new List<object> { value }; }
		}
		internal override ViewType Type { get { return ViewType.ListView; } }
		/// <summary>A class of calendar events gets a scheduler, any other a grid.</summary>
		public override void CreateControls() {
			Editor = typeof(DevExpress.Persistent.Base.General.IEvent).IsAssignableFrom(ObjectTypeInfo.Type)
				? (ListEditor)new DevExpress.ExpressApp.Scheduler.Win.SchedulerListEditor() : new GridListEditor();
			Editor.CreateControls(this);
			base.CreateControls();
		}
	}

	/// <summary>
	/// A detail view in this stub makes no property editors, because its CreateControls only raises
	/// ControlsCreated; the vendor's detail view builds editors and a layout for the object's
	/// properties.
	/// </summary>
	public class DetailView : View {
		public DetailView(string id, ObjectSpace objectSpace, object obj) : base(id, objectSpace, obj.GetType()) { CurrentObject = obj; }
		public ViewEditMode ViewEditMode { get; set; } = ViewEditMode.Edit;
		public override object CurrentObject { get; set; }
		public override IList SelectedObjects { get { return CurrentObject == null ? new object[0] : new[] { CurrentObject }; } }
		internal override ViewType Type { get { return ViewType.DetailView; } }
	}

	public class ActionList : System.Collections.ObjectModel.Collection<ActionBase> {
		readonly Controller owner;
		internal ActionList(Controller owner) { this.owner = owner; }
		/// <summary>The action with the id, or null.</summary>
		public ActionBase this[string id] { get { return this.FirstOrDefault(a => a.Id == id); } }
		protected override void InsertItem(int index, ActionBase item) {
			item.Controller = owner;
			base.InsertItem(index, item);
		}
	}

	public class Controller : Component {
		bool activated;
		public Controller() {
			Actions = new ActionList(this);
			Active.ResultValueChanged += (s, e) => UpdateActivation();
		}
		public ActionList Actions { get; }
		public BoolList Active { get; } = new BoolList();
		public XafApplication Application { get; internal set; }
		public Frame Frame { get; internal set; }
		public event EventHandler Activated;
		protected virtual void OnActivated() { Activated?.Invoke(this, EventArgs.Empty); }
		protected void RegisterActions(IContainer components) {
			if (components != null)
				foreach (ActionBase action in components.Components.OfType<ActionBase>()) Actions.Add(action);
		}
		internal void UpdateActivation() {
			if (Active && Frame != null && !activated) {
				activated = true;
				OnActivated();
			}
			else if (!Active) activated = false;
		}
	}

	/// <summary>Acts on the views its Target properties name.</summary>
	public class ViewController : Controller {
		public Type TargetObjectType { get; set; }
		public string TargetViewId { get; set; }
		public ViewType TargetViewType { get; set; }
		public View View { get { return Frame?.View; } }
		public ObjectSpace ObjectSpace { get { return View?.ObjectSpace; } }
	}

	/// <summary>Active with its window.</summary>
	public class WindowController : Controller {
		public Window Window { get { return Frame as Window; } }
	}

	public class Frame {
		internal Frame(XafApplication application, IEnumerable<Controller> controllers) {
			Application = application;
			Controllers = controllers.ToList();
			foreach (Controller controller in Controllers) {
				controller.Application = application;
				controller.Frame = this;
				if (controller is ViewController) controller.Active.SetItemValue("View", false);
			}
			foreach (Controller controller in Controllers) controller.UpdateActivation();
			UpdateActions();
		}
		public XafApplication Application { get; }
		public IList<Controller> Controllers { get; }
		public View View { get; private set; }
		public T GetController<T>() where T : Controller { return Controllers.OfType<T>().FirstOrDefault(); }

		/// <summary>Deactivates the view controllers of the old view, then activates those that fit the new one.</summary>
		public virtual void SetView(View view) {
			foreach (ViewController controller in Controllers.OfType<ViewController>()) controller.Active.SetItemValue("View", false);
			View = view;
			foreach (ViewController controller in Controllers.OfType<ViewController>())
				controller.Active.SetItemValue("View", View.Fits(view, controller.TargetObjectType, controller.TargetViewId, controller.TargetViewType));
			UpdateActions();
		}
		internal void UpdateActions() {
			foreach (Controller controller in Controllers)
				foreach (ActionBase action in controller.Actions) {
					action.Active.SetItemValue("Controller active", controller.Active);
					action.Active.SetItemValue("Target", View.Fits(View, action.TargetObjectType, action.TargetViewId, action.TargetViewType));
				}
		}
	}

	public class Window : Frame {
		internal Window(XafApplication application, IEnumerable<Controller> controllers) : base(application, controllers) { }
		public IFrameTemplate Template { get; set; }
		public override void SetView(View view) {
			base.SetView(view);
			Template?.SetView(view);
		}
	}

	public class XafApplication {
		List<Type> controllerTypes = new List<Type>();
		IDataLayer dataLayer;
		public List<ModuleBase> Modules { get; } = new List<ModuleBase>();
		public string ConnectionString { get; set; }
		public ObjectSpaceProvider ObjectSpaceProvider { get; private set; }
		/// <summary>The classes with DefaultClassOptions in the loaded modules, for navigation.</summary>
		public IList<Type> NavigationTypes { get; private set; } = new List<Type>();

		/// <summary>
		/// Loads the registered modules with their required ones, opens the store the connection
		/// string names and runs the modules' updaters on it.
		/// </summary>
		public virtual void Setup() {
			foreach (ModuleBase module in Modules.ToList()) AddRequiredModules(module);
			if (string.IsNullOrEmpty(ConnectionString)) ConnectionString = "XpoProvider=InMemoryDataSet;Data Source=LorriNix";
			ObjectSpaceProvider = new ObjectSpaceProvider(ConnectionString);
			dataLayer = XpoDefault.GetDataLayer(ConnectionString, AutoCreateOption.DatabaseAndSchema);
			foreach (ModuleBase module in Modules) module.Setup(this);
			List<Type> types = Modules.Select(m => m.GetType().Assembly).Distinct().SelectMany(a => a.GetTypes()).Where(t => t.IsPublic && !t.IsAbstract).ToList();
			controllerTypes = types.Where(t => t.IsSubclassOf(typeof(Controller)) && t != typeof(ViewController) && t != typeof(WindowController)).ToList();
			NavigationTypes = types.Where(t => t.IsDefined(typeof(DefaultClassOptionsAttribute), true)).ToList();
			UnitOfWork unitOfWork = new UnitOfWork(dataLayer);
			// This stub runs every updater on each Setup through one unit of work committed at the
			// end; the vendor's framework runs updaters only when the database update finds
			// changed module versions.
			foreach (Type updaterType in types.Where(t => typeof(ModuleUpdater).IsAssignableFrom(t)))
				((ModuleUpdater)Activator.CreateInstance(updaterType, unitOfWork, updaterType.Assembly.GetName().Version)).UpdateDatabaseAfterUpdateSchema();
			unitOfWork.CommitChanges();
		}
		void AddRequiredModules(ModuleBase module) {
			if (!Modules.Contains(module)) Modules.Add(module);
			foreach (Type type in module.RequiredModuleTypes)
				if (!Modules.Any(m => m.GetType() == type)) AddRequiredModules((ModuleBase)Activator.CreateInstance(type));
		}

		public ObjectSpace CreateObjectSpace() { return new ObjectSpace(new UnitOfWork(dataLayer), XafTypesInfo.Instance); }
		public ListView CreateListView(ObjectSpace objectSpace, Type objectType, string viewId = null) {
			return new ListView(viewId ?? objectType.Name + "_ListView", new CollectionSource(objectSpace, objectType), objectType);
		}
		public DetailView CreateDetailView(ObjectSpace objectSpace, object obj, string viewId = null) {
			return new DetailView(viewId ?? obj.GetType().Name + "_DetailView", objectSpace, obj);
		}

		/// <summary>A frame with a new set of the modules' view controllers.</summary>
		public Frame CreateFrame(TemplateContext context) {
			return new Frame(this, CreateControllers(controllerTypes.Where(t => !typeof(WindowController).IsAssignableFrom(t))));
		}
		/// <summary>A window with the given controllers and a new set of the modules' other ones.</summary>
		public Window CreateWindow(TemplateContext context, ICollection<Controller> controllers, bool isMain) {
			List<Controller> all = new List<Controller>(controllers ?? new Controller[0]);
			all.AddRange(CreateControllers(controllerTypes.Where(t => !all.Any(c => c.GetType() == t))));
			return new Window(this, all);
		}
		IEnumerable<Controller> CreateControllers(IEnumerable<Type> types) {
			return types.Select(t => (Controller)Activator.CreateInstance(t)).ToList();
		}

		/// <summary>
		/// This stub rethrows the exception; the vendor's Windows Forms application shows it to the
		/// user instead.
		/// </summary>
		public virtual void HandleException(Exception e) { throw e; }
	}
}
