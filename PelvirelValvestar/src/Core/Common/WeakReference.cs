using System;

namespace Pelvirel.Valvestar.Core.Common
{
    /// <summary>
    /// Typed wrapper of System.WeakReference: it does not keep its target alive.
    /// </summary>
    [Serializable]
    public class WeakReference<T> where T : class
    {
        private readonly WeakReference _reference;

        public WeakReference(T target)
        {
            _reference = new WeakReference(target);
        }

        public bool IsAlive
        {
            get { return _reference.IsAlive; }
        }

        public T Target
        {
            get { return (T)_reference.Target; }
        }
    }
}
