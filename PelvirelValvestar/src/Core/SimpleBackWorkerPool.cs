/*
 * Runs handlers on thread-pool threads and counts those not yet finished, and IsBusy reports
 * whether any are pending. The counter rises before queuing, so IsBusy is true as soon as
 * StartWork returns.
 */
using System.Threading;

namespace Pelvirel.Valvestar.Core
{
	public class SimpleBackWorkerPool
	{
		protected long Counter;

		public SimpleBackWorkerPool()
		{
		}

		public bool IsBusy
		{
			get { return (0 < Interlocked.Read(ref Counter)); }
		}

        public SimpleBackWorkerPool(BackWorkerHandler handler)
            : this()
		{
			StartWork(handler);
		}

		public void StartWork(BackWorkerHandler handler)
		{
			Interlocked.Increment(ref Counter);
			ThreadPool.QueueUserWorkItem(delegate
			{
				if(handler != null)
				{
					handler();
				}

				Interlocked.Decrement(ref Counter);
			});
		}
	}
}
