/*
 * Writes an object graph to a stream with BinaryFormatter and reads it back, cast to the asked
 * type; a new formatter per call shares no state.
 */
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using Dorvevia.G3.Services.FileSupport.Interfaces;

namespace Dorvevia.G3.Services.FileSupport
{
    public class BinarySerializationService : IBinarySerializationService
    {
        public void Serialize(object graph, Stream stream)
        {
            new BinaryFormatter().Serialize(stream, graph);
        }

        public T Deserialize<T>(Stream stream)
        {
            return (T)new BinaryFormatter().Deserialize(stream);
        }
    }
}
