/*
 * Carries a state item together with the StateChangeAction applied to it, as event data for
 * state-change notifications; both are fixed at construction.
 */
using System;

namespace Pelvirel.Valvestar.StateManagement
{
	public class StateChangedEventArgs : EventArgs
	{
		private StateItem _StateItem;
		private StateChangeAction _Action;

		public StateChangedEventArgs(StateItem stateItem, StateChangeAction action)
		{
			_StateItem = stateItem;
			_Action = action;
		}

		public StateItem StateItem
		{
			get { return _StateItem; }
		}

		public StateChangeAction Action
		{
			get { return _Action; }
		}
	}
}
