using Newtonsoft.Json;

using System.Collections.Generic;



namespace Telvovel.velraLor.ReferenceData.ASHRAE90_1SpaceUsages
{
    /// <summary>
    /// Reads space usage entries with their lighting method and lighting power density from an
    /// embedded Json resource.
    /// </summary>
    class EnergySpaceUsageReader
    {

        #region JsonEnergySpaceUsageType
        /// <summary>
        ///   helper type for reading the Json resource file
        /// </summary>
        internal class JsonEnergySpaceUsageType
        {
            /// <summary>
            ///   the space usage identifier, an int
            /// </summary>
            public int ID { get; set; }

            /// <summary>
            ///   the space usage name
            /// </summary>
            public string Name { get; set; } = "";

            /// <summary>
            ///   either Building Area or Space
            /// </summary>
            public LightingMethod Method { get; set; }

            /// <summary>
            ///   the Lighting Power Density
            /// </summary>
            public float LPD { get; set; }

        }
        #endregion //JsonEnergySpaceUsageType

        /// <summary>
        /// Yields one entry per element of the Json array in the named resource; the Name of an
        /// entry is an empty string when the element omits it.
        /// </summary>
        public IEnumerable<JsonEnergySpaceUsageType> ReadJsonResource(string jsonResourceFilename)
        {
            return JsonArrayReader.ReadJsonResource<JsonEnergySpaceUsageType>(jsonResourceFilename);
        }
    }
}
