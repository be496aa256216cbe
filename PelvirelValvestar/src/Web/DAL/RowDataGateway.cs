using System;

namespace Pelvirel.Valvestar.Web.DAL {
	/// <summary>
	/// Base class for "row data gateway" pattern implementations.
	/// </summary>
	public abstract class RowDataGateway : IDisposable {

		protected RowDataGateway() {
		}

		/// <summary>
		/// Inserts the record into the underlying data store.
		/// </summary>
		public abstract void Insert();

		/// <summary>
		/// Updates the record in the underlying data store.
		/// </summary>
		public abstract void Update();

		/// <summary>
		/// Deletes the record from the underlying data store.
		/// </summary>
		public abstract void Delete();

		~RowDataGateway() {
			Dispose(false);
		}

		/// <summary>
		/// Cleans up with disposing true, then skips the finalizer so cleanup runs once.
		/// </summary>
		public void Dispose() {
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		/// <summary>
		/// Overrides free resources; disposing is false when called from the finalizer.
		/// </summary>
		protected virtual void Dispose(bool disposing) {
		}
	}
}
