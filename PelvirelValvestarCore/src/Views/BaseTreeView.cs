using System;
using System.Windows.Forms;
using Xceed.SmartUI;
using Xceed.SmartUI.Controls.TreeView;
using Pelvirel.Valvestar.Core.Controllers;

namespace Pelvirel.Valvestar.Core.Views
{
	/// <summary>
	/// A generic base class for views based on trees
	/// </summary>
	public abstract class BaseTreeView
	{
		#region Constructor

		/// <summary>
		/// Initializes the view and attaches all events
		/// </summary>
		/// <param name="treeView">The Tree this view will work with</param>
		protected BaseTreeView(SmartTreeView treeView)
		{
			_treeView = treeView;

			// This is a virtual call from the constructor, so an override runs before the subclass
			// constructor body and cannot rely on subclass fields.
			AttachTreeEvents();
		}
		#endregion

		// The view's Tree
		private readonly SmartTreeView _treeView;

		#region Properties

		/// <summary>
		/// Exposes the view's Tree to subclasses
		/// </summary>
		protected SmartTreeView TreeView
		{
			get { return _treeView; }
		}

		#endregion

		#region Behavior methods

		/// <summary>
		/// Finds a node by recursively searching through the Tree
		/// </summary>
		/// <param name="sought">The object we are looking for </param>
		/// <returns>A Node that contains the object Tagged or null</returns>
		protected virtual Node FindTreeNode(Object sought)
		{
			return FindTreeNode(sought, null);
		}

		/// <summary>
		/// Finds a node by recursively searching through the Tree
		/// </summary>
		/// <param name="sought">The object we are looking for </param>
		/// <param name="startNode">The node we should start looking from </param>
		/// <returns>A Node that contains the object Tagged or null</returns>
		protected virtual Node FindTreeNode(Object sought, Node startNode)
		{
			// If there is no starting node, search through the TreeView's items...
			var searchItems = startNode == null ? TreeView.Items : startNode.Items;

			#region For each child search...

			// For each child we are searching on...
			foreach (Node uiNode in searchItems)
			{
				// if this child is Tagged with our sought after object, return it
				if (uiNode.Tag == sought)
				{
					// Tags are compared by reference, so an equal copy does not match. The search
					// is depth first, and the first match wins.
					return uiNode;
				}
				
				// if this isn't it, look in the node's children...
				var childResult = FindTreeNode(sought, uiNode);

				// if the node or any of its children had it, bubble it up...
				if (childResult != null)
					return childResult;
			}
			#endregion

			// Null when nothing matches, and also when the tree is empty.
			return null;
		}

		#endregion

		#region Events

		/// <summary>
		/// Attaches to events and overrides
		/// </summary>
		/// <remarks>Override this to detach and attach to more events</remarks>
		protected virtual void AttachTreeEvents()
		{
			// Detaching first means a repeated attach never doubles the handlers.
			DetachTreeEvents();
			TreeView.ItemClick += TreeViewItemClick;
			TreeView.KeyUp += TreeViewKeyUp;
			TreeView.SelectedItemChanged += TreeViewSelectedItemChanged;
			TreeView.LostFocus += TreeViewLostFocus;
			TreeView.GotFocus += TreeViewGotFocus;
		}

		/// <summary>
		/// Detach from events
		/// </summary>
		/// <remarks>Call this method before re-attaching to events</remarks>
		protected virtual void DetachTreeEvents()
		{
			TreeView.ItemClick -= TreeViewItemClick;
			TreeView.KeyUp -= TreeViewKeyUp;
			TreeView.SelectedItemChanged -= TreeViewSelectedItemChanged;
			TreeView.LostFocus -= TreeViewLostFocus;
			TreeView.GotFocus -= TreeViewGotFocus;
		}

		public void Close()
		{
			// After Close, the tree no longer calls into this view.
			DetachTreeEvents();
		}

		/// <summary>
		/// Fires when the tree has lost focus
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		protected virtual void TreeViewLostFocus(object sender, EventArgs e)
		{
			// Menus are rebuilt on every focus change of the tree.
			MenuController.Instance.Update();
		}

		/// <summary>
		/// Fires when the tree has gained focus
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		protected virtual void TreeViewGotFocus(object sender, EventArgs e)
		{
			MenuController.Instance.Update();
		}

		/// <summary>
		/// Notifies subclasses about items selected
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		protected virtual void TreeViewItemClick(object sender, SmartItemClickEventArgs e)
		{
			ItemSelected(e.Item.Tag);
		}

		/// <summary>
		/// Notifies subclasses about items selected by pressing the Return (or Enter) key
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		protected virtual void TreeViewKeyUp(object sender, KeyEventArgs e)
		{
			// Only Return selects, and only when a node is selected.
			if ((TreeView.SelectedItem != null) &&
				(e.KeyCode == Keys.Return))
			{
				ItemSelected(TreeView.SelectedItem.Tag);
			}
		}

		/// <summary>
		/// Implemented by subclasses that need to respond to a click/Return Key event
		/// </summary>
		/// <param name="item"></param>
		protected abstract void ItemSelected(Object item);

		/// <summary>
		/// Receives requests to select our item in the view NOTE: This has nothing to do with
		/// the Project.SelectedValue.
		/// </summary>
		/// <param name="item"></param>
		public virtual void SelectItem(Object item)
		{
			// if an item was selected (is not null)
			if (item != null)
			{
				// Find the node containing that object
				var node = FindTreeNode(item);

				// if the node is know, mark it selected in the UI and the Project data model
				if (node != null)
				{
					// Items that are null or not found in the tree leave the tree selection
					// unchanged.
					TreeView.SelectedItem = node;
					ItemSelected(item);
				}
			}
		}

		/// <summary>
		/// Fires when the item selected changes
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		protected virtual void TreeViewSelectedItemChanged(object sender, EventArgs e)
		{
			// This sets the ProjectController's selected value to... the Tag object in the SelectedItem or null
			if (TreeView.SelectedItem != null)
			{
				// The node's Tag becomes the controller's selected item. A null selection clears
				// the current project and sizing.
				ProjectController.Instance.SelectedItem = TreeView.SelectedItem.Tag;
			}
			else
			{
				ProjectController.Instance.SelectedItem = null;
			}

			MenuController.Instance.Update();
		}

		#endregion Events
		
	}
}
