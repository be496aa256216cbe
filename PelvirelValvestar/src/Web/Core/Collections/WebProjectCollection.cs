using System;
using Pelvirel.Valvestar.Web.Core.Projects;
using Pelvirel.Valvestar.Core.Collections;

namespace Pelvirel.Valvestar.Web.Core.Collections {
	/// <summary>
	/// Represents a collection of web projects.
	/// </summary>
	public class WebProjectCollection: GenericCollection<WebProject> {
		/// <summary>
		/// Indexer.
		/// </summary>
		public WebProject this[string Id] {
			// Scans in order and returns the first project whose Id matches; an unknown Id throws
			// instead of returning null.
			get {
				for (int i=0; i<Count; i++) {
					if (this[i].Id == Id) {
						return this[i];
					}
				}
				throw new ArgumentException();
			}
		}

	}
}
