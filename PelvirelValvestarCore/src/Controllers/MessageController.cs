/*
 * Shows the state messages of one stateful object in the project controller's messages list, and
 * refreshes them when that object raises Changed. Update switches which object is watched, clears
 * the list and fills it. Clear and Fill marshal their list changes onto the list's UI thread when
 * needed.
 */
using System;
using Pelvirel.Valvestar.StateManagement;
using Pelvirel.Valvestar.UI.Components;

namespace Pelvirel.Valvestar.Core.Controllers
{
	[CLSCompliant(false)]
	public sealed class MessageController
	{
		
		#region Constructors and Singleton functionality

		private static readonly MessageController _instance;
		
		private MessageController()
		{
		}

		static MessageController()
		{
			_instance = new MessageController();
		}

		public static MessageController Instance
		{
			get { return _instance; }
		}

		#endregion

		private IChange _change;
		
		private DockingManagerExtender _extender;

		public DockingManagerExtender Extender
		{
			get { return _extender; }
			set { _extender = value; }
		}

		public void Clear()
		{
			// Called from another thread, Clear re-invokes itself on the list's thread.
			if(!ProjectController.Instance.MessagesListBox.InvokeRequired)
				ProjectController.Instance.MessagesListBox.Items.Clear();
			
			else
				ProjectController.Instance.MessagesListBox.Invoke(new System.Windows.Forms.MethodInvoker(this.Clear));
		}

		public void Update(StatefulObject statefullobject)
		{
			// Unsubscribing first keeps only the latest object refreshing the list.
			if(_change != null)
				_change.Changed -= new EventHandler(_change_Changed);

			// The object must implement IChange, or this cast throws.
			_change = (IChange) statefullobject;
			Clear();
			Fill(statefullobject);

			_change.Changed += new EventHandler(_change_Changed);
		}

		private void _change_Changed(object sender, EventArgs e)
		{
			Clear();
			Fill((StatefulObject) sender);
		}

		private void Fill(StatefulObject statefullobject)
		{
			// Refreshes State before it is read.
			statefullobject.UpdateState();

			for(var index = 0; index < statefullobject.State.Count; index++)
			{
				// Any criticality other than Error is labelled as a warning.
				var msg = statefullobject.State[index].Criticality == StateCriticality.Error ? Utils.GetResourceString("Error") : Utils.GetResourceString("Warning");

				var invoker = new System.Windows.Forms.MethodInvoker(
					delegate
						{
							ProjectController.Instance.MessagesListBox.Items.Add(string.Format("{0}: {1}", msg, statefullobject.State[index].Message));
						});

				// Invoke runs synchronously, so the delegate reads index before the loop advances.
				if(ProjectController.Instance.MessagesListBox.InvokeRequired)
					ProjectController.Instance.MessagesListBox.Invoke(invoker);

				else
					invoker();
			}
		}
	}
}
