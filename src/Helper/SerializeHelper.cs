/*
 * Turns an object into a byte array with BinaryFormatter and back; the type argument only casts
 * the result.
 */
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;

namespace DrataVel.Reader.Demo.Helper
{
    public static class SerializeHelper
    {
        public static byte[] SerializeToBinary(object obj)
        {
            using (MemoryStream stream = new MemoryStream())
            {
                new BinaryFormatter().Serialize(stream, obj);
                // ToArray copies the written bytes out before the using block disposes the stream.
                return stream.ToArray();
            }
        }

        public static T DeserializeWithBinary<T>(byte[] data)
        {
            using (MemoryStream stream = new MemoryStream(data))
            {
                return (T)new BinaryFormatter().Deserialize(stream);
            }
        }
    }
}
