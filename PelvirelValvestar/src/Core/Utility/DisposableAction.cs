using System;

namespace Pelvirel.Valvestar.Core.Utility
{
	/// <summary>
	/// Runs an optional action when created and a required action on Dispose, so a using block can
	/// pair a set step with its undo.
	/// </summary>
	internal sealed class DisposableAction : IDisposable
	{
		/// <summary>
		/// The action that is invoked when the object is disposed.
		/// </summary>
		private readonly Action _disposeAction;

		/// <summary>
		/// Creates a new <see cref="DisposableAction"/> instance.
		/// </summary>
		/// <param name="initActionArg">The action that is invoked immediately, may be <see langword="null"/>.</param>
		/// <param name="disposeActionArg">The action that is invoked when the object is disposed.</param>
		/// <exception cref="ArgumentNullException">Thrown when <paramref name="disposeActionArg"/> is <see langword="null"/>.</exception>
		internal DisposableAction(Action initActionArg, Action disposeActionArg)
		{
			// The dispose action is checked before the init action runs, so a null argument throws
			// without any side effect from the init step.
			if (disposeActionArg == null) throw new ArgumentNullException("disposeActionArg");
			if (initActionArg != null) initActionArg();
			_disposeAction = disposeActionArg;
		}

		/// <summary>
		/// Created a new <see cref="DisposableAction"/> instance.
		/// </summary>
		/// <param name="disposeActionArg">The action that is invoked when the object is disposed.</param>
		/// <exception cref="ArgumentNullException">Thrown when <paramref name="disposeActionArg"/> is <see langword="null"/>.</exception>
		internal DisposableAction(Action disposeActionArg) : this(null, disposeActionArg)
		{
		}

		/// <summary>
		/// Invokes the action passed to the constructor.
		/// </summary>
		public void Dispose()
		{
			// Dispose is not guarded; a second call runs the action again.
			_disposeAction();
		}

		internal delegate void Action();
	}
}
