// Stand-in for the vendor's actions (DevExpress.ExpressApp.Actions): the simple and single-choice
// actions of controllers, executed with the selected objects of the frame's view. Only the members
// this program calls.
using System;
using System.Collections;
using System.ComponentModel;
using DevExpress.ExpressApp.Templates;
using DevExpress.ExpressApp.Utils;

namespace DevExpress.ExpressApp.Actions {
	public enum SelectionDependencyType { Independent, RequireSingleObject, RequireMultipleObjects }
	public enum SingleChoiceActionItemType { ItemIsMode, ItemIsOperation }
	public enum EmptyItemsBehavior { None, Deactivate, Disable }

	/// <summary>Active while its controller is active, its Target properties fit the view and every item of Active is true.</summary>
	public abstract class ActionBase : Component {
		protected ActionBase(IContainer container) { container?.Add(this); }
		public string Id { get; set; }
		public string Caption { get; set; }
		public string Category { get; set; }
		public string ImageName { get; set; }
		public string ToolTip { get; set; }
		public ActionItemPaintStyle PaintStyle { get; set; }
		public SelectionDependencyType SelectionDependencyType { get; set; }
		public Type TargetObjectType { get; set; }
		public string TargetViewId { get; set; }
		public ViewType TargetViewType { get; set; }
		public BoolList Active { get; } = new BoolList();
		public Controller Controller { get; internal set; }
		protected View View { get { return Controller?.Frame?.View; } }
		protected IList SelectedObjects { get { return View == null ? new object[0] : View.SelectedObjects; } }
	}

	public class SimpleActionExecuteEventArgs : EventArgs {
		public SimpleActionExecuteEventArgs(IList selectedObjects) { SelectedObjects = selectedObjects; }
		public IList SelectedObjects { get; }
	}
	public delegate void SimpleActionExecuteEventHandler(object sender, SimpleActionExecuteEventArgs e);

	public class SimpleAction : ActionBase {
		public SimpleAction(IContainer container) : base(container) { }
		public event SimpleActionExecuteEventHandler Execute;
		public void DoExecute() {
			Execute?.Invoke(this, new SimpleActionExecuteEventArgs(SelectedObjects));
		}
	}

	public class ChoiceActionItem {
		public ChoiceActionItem(string caption, object data) {
			Caption = caption;
			Data = data;
		}
		public string Caption { get; }
		public object Data { get; }
	}

	public class SingleChoiceActionExecuteEventArgs : SimpleActionExecuteEventArgs {
		public SingleChoiceActionExecuteEventArgs(IList selectedObjects, ChoiceActionItem item) : base(selectedObjects) {
			SelectedChoiceActionItem = item;
		}
		public ChoiceActionItem SelectedChoiceActionItem { get; }
	}
	public delegate void SingleChoiceActionExecuteEventHandler(object sender, SingleChoiceActionExecuteEventArgs e);

	public class SingleChoiceAction : ActionBase {
		public SingleChoiceAction(IContainer container) : base(container) { }
		public System.Collections.Generic.List<ChoiceActionItem> Items { get; } = new System.Collections.Generic.List<ChoiceActionItem>();
		public SingleChoiceActionItemType ItemType { get; set; }
		/// <summary>
		/// This stub only stores EmptyItemsBehavior, so an action with no items stays active here,
		/// unlike XAF, which deactivates or disables it as the value says.
		/// </summary>
		public EmptyItemsBehavior EmptyItemsBehavior { get; set; }
		public ChoiceActionItem SelectedItem { get; set; }
		/// <summary>Item changes between these two calls refresh nothing in this stand-in, which draws items only when shown.</summary>
		public void BeginUpdate() { }
		public void EndUpdate() { }
		public event SingleChoiceActionExecuteEventHandler Execute;
		public void DoExecute(ChoiceActionItem item) {
			SelectedItem = item;
			Execute?.Invoke(this, new SingleChoiceActionExecuteEventArgs(SelectedObjects, item));
		}
	}
}
