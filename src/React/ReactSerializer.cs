/*
 * Builds a BinaryFormatter that can write and read Unity's two-, three- and four-component
 * vectors, quaternions and colours by routing each of them through a surrogate. Each surrogate
 * stores the components as named float entries on save and builds a fresh struct from those
 * entries on load. All surrogates share one set of entry names from a common abstract base, and a
 * stream can only be read back by a formatter that has the same surrogates registered.
 */
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using UnityEngine;

namespace React
{
    public class ReactSerializer
    {

        public static BinaryFormatter GetSerializer()
        {
            // Each call returns a new formatter with its own selector.
            var selector = new SurrogateSelector();
            // Registering under StreamingContextStates.All makes each surrogate apply in whatever
            // context the formatter is used.
            selector.AddSurrogate(typeof(Vector2), new StreamingContext(StreamingContextStates.All), new Vector2Serializer());
            selector.AddSurrogate(typeof(Vector3), new StreamingContext(StreamingContextStates.All), new Vector3Serializer());
            selector.AddSurrogate(typeof(Vector4), new StreamingContext(StreamingContextStates.All), new Vector4Serializer());
            selector.AddSurrogate(typeof(Quaternion), new StreamingContext(StreamingContextStates.All), new QuaternionSerializer());
            selector.AddSurrogate(typeof(Color), new StreamingContext(StreamingContextStates.All), new ColorSerializer());

            return new BinaryFormatter
            {
                SurrogateSelector = selector
            };
        }
    }

    public abstract class VectorSerializer : ISerializationSurrogate
    {

        /// <summary>
        /// These keys are shared by every subclass, so each value is read back under the same name
        /// it was written with.
        /// </summary>
        protected const string X = "x";
        protected const string Y = "y";
        protected const string Z = "z";
        protected const string W = "w";

        abstract public void GetObjectData(object obj, SerializationInfo info, StreamingContext context);

        abstract public object SetObjectData(object obj, SerializationInfo info, StreamingContext context, ISurrogateSelector selector);
    }

    public class Vector3Serializer : VectorSerializer
    {
        override public void GetObjectData(object obj, SerializationInfo info, StreamingContext context)
        {
            var v3 = (Vector3)obj;
            info.AddValue(X, v3.x);
            info.AddValue(Y, v3.y);
            info.AddValue(Z, v3.z);
        }

        /// <summary>
        /// The incoming obj is ignored; a new struct is built from the stored floats and returned,
        /// and the formatter takes that returned value as the result.
        /// </summary>
        override public object SetObjectData(object obj, SerializationInfo info, StreamingContext context, ISurrogateSelector selector)
        {
            // GetSingle throws a SerializationException when a key is absent from the stored
            // entries.
            var x = info.GetSingle(X);
            var y = info.GetSingle(Y);
            var z = info.GetSingle(Z);
            return new Vector3(x, y, z);
        }
    }

    public class Vector2Serializer : VectorSerializer
    {
        override public void GetObjectData(object obj, SerializationInfo info, StreamingContext context)
        {
            var v2 = (Vector2)obj;
            info.AddValue(X, v2.x);
            info.AddValue(Y, v2.y);
        }

        override public object SetObjectData(object obj, SerializationInfo info, StreamingContext context, ISurrogateSelector selector)
        {
            var x = info.GetSingle(X);
            var y = info.GetSingle(Y);
            return new Vector2(x, y);
        }
    }

    public class Vector4Serializer : VectorSerializer
    {
        override public void GetObjectData(object obj, SerializationInfo info, StreamingContext context)
        {
            var v4 = (Vector4)obj;
            info.AddValue(X, v4.x);
            info.AddValue(Y, v4.y);
            info.AddValue(Z, v4.z);
            info.AddValue(W, v4.w);
        }

        override public object SetObjectData(object obj, SerializationInfo info, StreamingContext context, ISurrogateSelector selector)
        {
            var x = info.GetSingle(X);
            var y = info.GetSingle(Y);
            var z = info.GetSingle(Z);
            var w = info.GetSingle(W);
            return new Vector4(x, y, z, w);
        }
    }

    /// <summary>
    /// A quaternion is stored as its four raw fields, so the values round-trip exactly as they were
    /// saved.
    /// </summary>
    public class QuaternionSerializer : VectorSerializer
    {
        override public void GetObjectData(object obj, SerializationInfo info, StreamingContext context)
        {
            var q = (Quaternion)obj;
            info.AddValue(X, q.x);
            info.AddValue(Y, q.y);
            info.AddValue(Z, q.z);
            info.AddValue(W, q.w);
        }

        override public object SetObjectData(object obj, SerializationInfo info, StreamingContext context, ISurrogateSelector selector)
        {
            var x = info.GetSingle(X);
            var y = info.GetSingle(Y);
            var z = info.GetSingle(Z);
            var w = info.GetSingle(W);
            return new Quaternion(x, y, z, w);
        }
    }

    /// <summary>
    /// Colour channels reuse the vector keys: r, g, b and a go under x, y, z and w, so opaque red
    /// (1, 0, 0, 1) is stored as x=1, y=0, z=0, w=1.
    /// </summary>
    public class ColorSerializer : VectorSerializer
    {
        override public void GetObjectData(object obj, SerializationInfo info, StreamingContext context)
        {
            var c = (Color)obj;
            info.AddValue(X, c.r);
            info.AddValue(Y, c.g);
            info.AddValue(Z, c.b);
            info.AddValue(W, c.a);
        }

        override public object SetObjectData(object obj, SerializationInfo info, StreamingContext context, ISurrogateSelector selector)
        {
            var x = info.GetSingle(X);
            var y = info.GetSingle(Y);
            var z = info.GetSingle(Z);
            var w = info.GetSingle(W);
            return new Color(x, y, z, w);
        }
    }
}
