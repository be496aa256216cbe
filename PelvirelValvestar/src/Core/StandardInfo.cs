using System;

namespace Pelvirel.Valvestar.Core
{
    /// <summary>
    /// Identifiant d'un standard associé à une valeur et à son type.
    /// </summary>
    public class StandardInfo:ItemInfo 
    {
        private readonly int
            _id;

        /// <summary>
        /// Value and type are handed to ItemInfo; this class adds only the standard's identifier,
        /// fixed after construction.
        /// </summary>
        public StandardInfo(int id, object value, Type type) : base(value, type)
        {
            _id = id;
        }

        public int Id {
            get { return _id; }
        }
    }
}
