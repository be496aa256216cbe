/*
 * Base for items known by an integer id whose display name depends on the current culture; Name
 * looks up the culture's LCID and the id in names that Names loads on first use.
 */
using System.Globalization;
using Pelvirel.Valvestar.Core.DAL.Names;

namespace Pelvirel.Valvestar.Core
{
    public abstract class  LocalisedItem
    {
        private int
            _ItemId;

        private NamesDataSet
            _namesDataSet;

        protected LocalisedItem()
        { }

        protected LocalisedItem(int ItemId)
        {
            _ItemId = ItemId;
        }

        public virtual int ItemId
        {
            get { return _ItemId; }
            set { _ItemId = value; }
        }

        public virtual string Name
        {
            get
            {
                // The text follows the calling thread's current culture.
                return Names.TEXTCONTENT.GetLocalizedText(CultureInfo.CurrentCulture.LCID, _ItemId);
            }
        }

        public virtual NamesDataSet Names
        {
            get
            {
                // Loaded once for the id set at first access, then cached; changing ItemId later
                // does not reload it.
                if (_namesDataSet == null)
                {
                    _namesDataSet = Pelvirel.Valvestar.Core.DAL.Names.Name.GetNames(_ItemId);
                }
                return _namesDataSet;
            }
            set { _namesDataSet = value; }
        }
    }
}
