using System;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;

namespace Pelvirel.Valvestar.Core
{
    /// <summary>
    /// Base of the objects that can be copied. The copy is a deep copy made by serializing the
    /// object with the binary formatter and reading it back, so every field of a [Serializable]
    /// class is copied. The [OnSerializing] handlers drop event subscribers before that.
    /// </summary>
    [Serializable]
    public abstract class CanCopy
    {
        public virtual object Copy()
        {
            using (MemoryStream stream = new MemoryStream())
            {
                BinaryFormatter formatter = new BinaryFormatter();
                formatter.Serialize(stream, this);
                stream.Position = 0;
                return formatter.Deserialize(stream);
            }
        }
    }
}
