using System.Collections.Generic;

namespace Telvovel.velraLor.ReferenceData.ASHRAE62_1SpaceUsages
{
    /// <summary>
    /// Reads space usage entries with their outdoor air rates from an embedded Json resource.
    /// </summary>
    class SpaceUsageReader
    {
        /// <summary>
        ///   helper type for reading the Json resource file
        /// </summary>
        internal class JsonSpaceUsageType
        {
            public int ID { get; set; }

            public string Name { get; set; } = "";

            /// <summary>
            ///   outdoor air per person (L/s per person in a metric table)
            /// </summary>
            public float OA1CFMPerson { get; set; }

            /// <summary>
            ///   outdoor air per floor area (L/s·m² in a metric table)
            /// </summary>
            public float OA2CFMsqft { get; set; }
        }

        public IEnumerable<JsonSpaceUsageType> ReadJsonResource(string jsonResourceFilename)
        {
            return JsonArrayReader.ReadJsonResource<JsonSpaceUsageType>(jsonResourceFilename);
        }
    }
}
