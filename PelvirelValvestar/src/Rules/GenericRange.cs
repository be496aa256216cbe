namespace Pelvirel.Valvestar.Rules
{
    /// <summary>
    /// A range between two limits; either limit may be null.
    /// </summary>
    public class GenericRange<T>
    {
        private readonly T _lowLimit;
        private readonly T _highLimit;

        public GenericRange(T lowLimit, T highLimit)
        {
            _lowLimit = lowLimit;
            _highLimit = highLimit;
        }

        public T LowLimit
        {
            get { return _lowLimit; }
        }

        public T HighLimit
        {
            get { return _highLimit; }
        }
    }
}
