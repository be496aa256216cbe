using System;
using Pelvirel.Valvestar.Core.DAL.Designations;

namespace Pelvirel.Valvestar.Core.Collections
{
    /// <summary>
    /// The project data fields, also reachable by their designation.
    /// </summary>
    [Serializable]
    public class FieldCollection : GenericCollection<Field>
    {
        /// <summary>
        /// The field for the designation, or null when the project has none.
        /// </summary>
        public Field this[DesignationNumbers id]
        {
            get
            {
                foreach (Field field in List)
                {
                    if (field.Id == id)
                        return field;
                }
                return null;
            }
        }
    }
}
