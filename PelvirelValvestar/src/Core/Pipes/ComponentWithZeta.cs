using System;
using Pelvirel.Valvestar.Core.DAL.Pipes;
using Pelvirel.Valvestar.Core.Pipes;
using Pelvirel.Valvestar.Core.Units;
using System.Xml.Serialization;

namespace Pelvirel.Valvestar.Core.Pipes
{
    [Serializable]
    public sealed class ComponentWithZeta : PipeComponentOld
    {
        #region overriden methods

        // local resistance coefficient does not depend on current value
        public override double CalculateZetaFree(double currentValue)
        {
            // The stored value is returned unchanged, so reading Zeta never alters a value set at
            // creation.
            return currentValue;
        }

        #endregion

        // creates a component with a given local resistance coefficient and a new unique id
        public static ComponentWithZeta Create(int id, int textId, int iconIndex, double zeta)
        {
            return new ComponentWithZeta
            {
                Id = id,
                UniqueId = Guid.NewGuid().ToString(),
                TextId = textId,
                IconIndex = iconIndex,
                Zeta = new ItemWithoutUnit(zeta)
            };
        }

        // creates a component from a database row
        public static ComponentWithZeta Create(PipesDataSet.ComponentsWithZetaRow row)
        {
            return Create(row.ID, row.TEXTID, row.IconIndex, row.ZETA);
        }

        public ComponentWithZeta()
        {
        }
    }
}
