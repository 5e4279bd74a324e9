/*
 * Reads a JSON array embedded as a manifest resource in this assembly and deserializes it into a
 * list of the requested item type.
 */
using System.Collections.Generic;
using System.IO;
using System.Reflection;

using Newtonsoft.Json;

namespace Telvovel.velraLor.ReferenceData
{
    internal static class JsonArrayReader
    {
        public static IEnumerable<TSingleItem> ReadJsonResource<TSingleItem>(string jsonResourceFilename)
        {
            Assembly assembly = Assembly.GetExecutingAssembly();
            JsonSerializer serializer = new JsonSerializer();
            using (Stream stream = assembly.GetManifestResourceStream(jsonResourceFilename))
            using (StreamReader streamReader = new StreamReader(stream))
            using (JsonTextReader jsonReader = new JsonTextReader(streamReader))
            {
                // If deserialization yields null, such as for a null token, an empty list is
                // returned so callers can enumerate the result without a null check.
                return serializer.Deserialize<List<TSingleItem>>(jsonReader) ?? new List<TSingleItem>();
            }
        }
    }
}
