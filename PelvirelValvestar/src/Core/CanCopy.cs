using System;
using System.IO;
using System.Reflection;
using System.Reflection.Emit;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;

namespace Pelvirel.Valvestar.Core
{
    /// <summary>
    /// Base of the objects that can be copied. The copy is a deep copy made by serializing the
    /// object with the binary formatter and reading it back, so every field of a [Serializable]
    /// class is copied. The [OnSerializing] handlers drop event subscribers before that. Event
    /// handlers whose target cannot be serialized (windows, controllers) are left out of the
    /// copy; handlers between copied objects are kept and point at the copies.
    /// </summary>
    [Serializable]
    public abstract class CanCopy
    {
        public virtual object Copy()
        {
            using (MemoryStream stream = new MemoryStream())
            {
                BinaryFormatter formatter = new BinaryFormatter();
                formatter.SurrogateSelector = new DelegateSurrogateSelector();
                formatter.Serialize(stream, this);
                stream.Position = 0;
                return formatter.Deserialize(stream);
            }
        }

        /// <summary>
        /// Writes a delegate as the methods and targets of its serializable handlers only.
        /// </summary>
        private sealed class DelegateSurrogateSelector : SurrogateSelector, ISerializationSurrogate
        {
            public override ISerializationSurrogate GetSurrogate(Type type, StreamingContext context, out ISurrogateSelector selector)
            {
                if (typeof(Delegate).IsAssignableFrom(type))
                {
                    selector = this;
                    return this;
                }
                return base.GetSurrogate(type, context, out selector);
            }

            public void GetObjectData(object obj, SerializationInfo info, StreamingContext context)
            {
                int count = 0;
                foreach (Delegate handler in ((Delegate)obj).GetInvocationList())
                {
                    if (handler.Target != null && !handler.Target.GetType().IsSerializable)
                        continue;
                    info.AddValue("method" + count, handler.Method, typeof(MethodInfo));
                    info.AddValue("target" + count, handler.Target, typeof(object));
                    count++;
                }
                info.AddValue("count", count);
            }

            public object SetObjectData(object obj, SerializationInfo info, StreamingContext context, ISurrogateSelector selector)
            {
                Delegate result = null;
                int count = info.GetInt32("count");
                for (int i = 0; i < count; i++)
                {
                    MethodInfo method = (MethodInfo)info.GetValue("method" + i, typeof(MethodInfo));
                    object target = info.GetValue("target" + i, typeof(object));
                    Delegate handler = target == null
                        ? Delegate.CreateDelegate(obj.GetType(), method)
                        : Delegate.CreateDelegate(obj.GetType(), target, method);
                    result = Delegate.Combine(result, handler);
                }
                // The formatter keeps an unusable delegate when null is returned, so an event
                // left without handlers gets one that does nothing.
                return result ?? CreateEmptyHandler(obj.GetType());
            }

            private static Delegate CreateEmptyHandler(Type delegateType)
            {
                MethodInfo invoke = delegateType.GetMethod("Invoke");
                ParameterInfo[] parameters = invoke.GetParameters();
                Type[] parameterTypes = new Type[parameters.Length];
                for (int i = 0; i < parameters.Length; i++)
                    parameterTypes[i] = parameters[i].ParameterType;
                DynamicMethod method = new DynamicMethod("EmptyHandler", invoke.ReturnType, parameterTypes, typeof(CanCopy).Module);
                ILGenerator il = method.GetILGenerator();
                if (invoke.ReturnType != typeof(void))
                {
                    LocalBuilder value = il.DeclareLocal(invoke.ReturnType);
                    il.Emit(OpCodes.Ldloc, value);
                }
                il.Emit(OpCodes.Ret);
                return method.CreateDelegate(delegateType);
            }
        }
    }
}
