/*
 * Carries the progress of a background job: an item total and a completed count read and written
 * through Interlocked, two description strings, and the thread and async result a caller attaches.
 * Every setter raises its own event and then Changed, on the thread doing the set. AbortThread
 * acts only through ExecutingThread, which stays null until a caller assigns it.
 */
using System;
using System.Threading;

namespace Pelvirel.Valvestar.Core
{
	public class SimpleThreadReport
	{
		long _totalItems;
		long _completedItems;

		string _generalDescription = string.Empty;
        string _detailDescription = string.Empty;
		public Thread ExecutingThread = null;
		public IAsyncResult AsyncResult = null;

		#region Events

		/// <summary>
		/// Starting each event with an empty delegate means raising it needs no null check, even
		/// with no subscribers.
		/// </summary>
		public event EventHandler Changed = delegate
		{
		};

		public event EventHandler TotalItemsChanged = delegate
		{
		};
		public event EventHandler CompletedItemsChanged = delegate
		{
		};
		public event EventHandler GeneralDescriptionChanged = delegate
		{
		};
		public event EventHandler DetailDescriptionChanged = delegate
		{
		};
		#endregion Events
		#region Properties
		public long TotalItems
		{
			get { return Interlocked.Read(ref _totalItems); }
			set
			{
				Interlocked.Exchange(ref _totalItems, value);
				OnTotalItemsChanged();
				OnChanged();
			}	// set
		}	// Property TotalItems

		public long CompletedItems
		{
			get { return Interlocked.Read(ref _completedItems); }
			set
			{
				Interlocked.Exchange(ref _completedItems, value);
				OnCompletedItemsChanged();
				OnChanged();
			}	// set
		}	// Property CompletedItems

        public string GeneralDescription
        {
            get { return _generalDescription; }
            set
            {
                _generalDescription = value;
                OnGeneralDescriptionChanged();
                OnChanged();
            }
        }

        public string DetailDescription//детальная работа
        {
            get { return _detailDescription; }
            set
            {
                _detailDescription = value;
                OnDetailDescriptionChanged();
                OnChanged();
            }	// set

        }	
		#endregion	// Properties
		#region Event traps
		void OnChanged()
		{
			Changed(this, EventArgs.Empty);
		}

		void OnTotalItemsChanged()
		{
			TotalItemsChanged(this, EventArgs.Empty);
		}
		void OnCompletedItemsChanged()
		{
			CompletedItemsChanged(this, EventArgs.Empty);
		}
		void OnGeneralDescriptionChanged()
		{
			GeneralDescriptionChanged(this, EventArgs.Empty);
		}
		void OnDetailDescriptionChanged()
		{
			DetailDescriptionChanged(this, EventArgs.Empty);
		}
		#endregion	// Event traps

		public bool CanAbort
		{
			get
			{
				bool canAbort =
						(ExecutingThread != null) && 
						ExecutingThread.IsAlive;
				return canAbort;
			}	// get
		}	// Property CanAbort

		public SimpleThreadReport()
		{
		}

		/// <summary>
		/// Aborts only an assigned thread that is still alive, and any exception from the attempt
		/// is swallowed, so callers get no signal whether it worked.
		/// </summary>
		public void AbortThread()
		{
			try
			{
				if (CanAbort)
				{
					ExecutingThread.Abort();
				}	// if
			}
			catch (Exception)
			{
			}	// try-catch
		}	// AbortThread
	}
}
