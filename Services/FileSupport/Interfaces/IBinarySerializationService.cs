/*
 * Contract to write an object graph to a stream and read it back.
 */
using System.IO;

namespace Dorvevia.G3.Services.FileSupport.Interfaces
{
    public interface IBinarySerializationService
    {
        void Serialize(object graph, Stream stream);

        T Deserialize<T>(Stream stream);
    }
}
