/*
 * Pair keeps two values and compares them by value, and ElementInfo, ItemInfo and EnumInfo build
 * on it to give those values list-friendly names and display text. ItemInfo pairs a value with its
 * Type, and EnumInfo uses that Type to turn the value into an enum member name and a
 * resource-based label. EntityInfo is a separate serializable record that takes its version from
 * Utils at construction and passes its date strings through Utils on both read and write.
 */
using System;

namespace Pelvirel.Valvestar.Core
{
    #region Pair
    public class Pair<F, S>
    {
        private F _first;
        private S _second;

        public Pair() { }

        public Pair(F first, S second)
        {
            First = first;
            Second = second;
        }

        public virtual F First
        {
            get { return _first; }
            set { _first = value; }
        }

        public virtual S Second
        {
            get { return _second; }
            set { _second = value; }
        }

        /// <summary>
        /// Two null references count as equal; a null left side with a non-null right side is
        /// unequal, and any other case goes to Equals, which handles a null right side.
        /// </summary>
        public static bool operator ==(Pair<F, S> p1, Pair<F, S> p2)
        {
            if (ReferenceEquals(p1, p2))
                return true;

            if (ReferenceEquals(p1, null))
                return false;

            return p1.Equals(p2);
        }

        public static bool operator !=(Pair<F, S> p1, Pair<F, S> p2)
        {
            return !(p1 == p2);
        }

        public override bool Equals(object obj)
        {
            if (ReferenceEquals(obj, null))
                return false;

            // Exact runtime types must match, so a Pair and a derived ItemInfo holding the same
            // values are unequal.
            if (GetType() != obj.GetType())
                return false;

            Pair<F, S> p = obj as Pair<F, S>;
            // First must be non-null here, since its Equals is called as an instance method.
            if (First.Equals(p.First) && Second.Equals(p.Second))
                return true;

            return false;
        }

        public override int GetHashCode()
        {
            // XOR ignores order: for Pair<int, int>, (3, 5) and (5, 3) both hash to 6, while
            // Equals still tells them apart.
            return First.GetHashCode() ^ Second.GetHashCode();
        }
    }
    #endregion

    #region ElementInfo
    /// <summary>
    /// ElementInfo is basic class for items in Combo Box or List Box controls.
    /// ElementInfo provides properties:
    /// Id - unique integer identifier of element, useful for BL (use after ObjectCollection.SelectedItem)
    /// Value - value that will show in Combo Box or ListBox controls
    /// </summary>
    public sealed class ElementInfo : Pair<int, object>
    {
        #region Constructors

        public ElementInfo(int id, object value)
            : base(id, value) { }

        #endregion

        #region Properties

        public int Id
        {
            get { return First; }
        }

        public object Value
        {
            get { return Second; }
        }
        #endregion

        #region Methods

        /// <summary>
        /// Shows Value in list and combo controls; Id stays out of the displayed text.
        /// </summary>
        public override string ToString()
        {
            return Value.ToString();
        }

        #endregion
    }
    #endregion

    #region EntityInfo

    [Serializable]
    public sealed class EntityInfo
    {
        private string _id;
        private string _created;
        private string _modified;
        private string _version;

        public EntityInfo()
        {
            _version = Utils.GetAppVersion();
        }

        public string ApplicationVersion
        {
            get { return _version; }
            set { _version = value; }
        }

        public string Id
        {
            get { return _id; }
            set { _id = value; }
        }

        public string Created
        {
            // The stored value is already converted on set, so the getter converts it a second
            // time.
            get { return Utils.ConvertAnyStringToGlobalDateTimeFormat(_created); }
            set { _created = Utils.ConvertAnyStringToGlobalDateTimeFormat(value); }
        }

        public string Modified
        {
            get { return Utils.ConvertAnyStringToGlobalDateTimeFormat(_modified); }
            set { _modified = Utils.ConvertAnyStringToGlobalDateTimeFormat(value); }
        }
    }
    #endregion

    #region ItemInfo
    public class ItemInfo : Pair<object, Type>
    {
        public ItemInfo(object value, Type type) : base(value, type) { }

        public virtual object Value
        {
            get { return First; }
        }

        public virtual Type Type
        {
            get { return Second; }
        }

        public override string ToString()
        {
            return Value.ToString();
        }

        /// <summary>
        /// Overloads rather than overrides object.Equals, comparing Value's text with an ordinal,
        /// case-sensitive match.
        /// </summary>
        public virtual bool Equals(string name)
        {
            return Value.ToString().Equals(name);
        }
    }
    #endregion

    #region EnumInfo
    public sealed class EnumInfo : ItemInfo
    {
        public EnumInfo(object value, Type type)
            : base(value, type) { }

        public override object Value
        {
            // Gives the member name, or null when the value matches no member of Type.
            get { return Enum.GetName(Type, base.Value); }
        }

        public override string ToString()
        {
            // For an enum type My.Ns.Color whose value is named Red, the lookup key becomes
            // "Color.Red"; only the text after the last dot is kept.
            string[] key = Type.ToString().Split('.');
            string enumResName = key[key.Length - 1];
            string value = string.Format("{0}.{1}", enumResName, Enum.GetName(Type, base.Value));
            string result = Utils.GetResourceString(value);
            return result;
        }

        public override bool Equals(string name)
        {
            return Enum.GetName(Type, base.Value).Equals(name);
        }
    }
    #endregion
}
