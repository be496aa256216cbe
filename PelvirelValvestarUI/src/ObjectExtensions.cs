namespace Pelvirel.Valvestar.UI
{
    /// <summary>
    /// Null tests written as calls on the object, as the main window uses them.
    /// </summary>
    internal static class ObjectExtensions
    {
        public static bool IsNull(this object value)
        {
            return value == null;
        }

        public static bool IsNotNull(this object value)
        {
            return value != null;
        }
    }
}
