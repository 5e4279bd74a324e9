using System;
using System.Runtime.InteropServices;

namespace Telvovel.velraLor.ReferenceData.Liquids
{
    /// \class Liquid
	/// \brief Implements the liquids class, which defines properties of liquids used in this application
	[ClassInterface(ClassInterfaceType.AutoDual)]
    [Guid("A2CC272B-3481-49E2-9053-617270FDF670")]
    [ComVisible(true)]
    public class Liquid
    {
        /// \fn IdbType = Field();
        /// \brief The ID of this liquid
        /// \return public int ID { get; set; }
        public int ID { get; set; }

        /// \fn IdbType = Field();
        /// \brief The name of this liquid
        /// \return public string Name { get; set; } = "";
        public string Name { get; set; } = "";

        /// \fn IdbType = Field();
        /// \brief The density in pounds per cubic foot used with cooling applications
        /// \return public float DensityClg { get; set; } = -1.0f;
        public float DensityClg { get; set; } = -1.0f;

        /// \fn IdbType = Field();
        /// \brief The specific heat in BTU per pound per deg F used with cooling applications
        /// \return public float SpecHeatClg { get; set; } = -1.0f;
        public float SpecHeatClg { get; set; } = -1.0f;

        /// \fn IdbType = Field();
        /// \brief The density in pounds per cubic foot used with heating applications
        /// \return public float DensityHtg { get; set; } = -1.0f;
        public float DensityHtg { get; set; } = -1.0f;

        /// \fn IdbType = Field();
        /// \brief The specific heat in BTU per pound per deg F used with heating applications
        /// \return public float SpecHeatHtg { get; set; } = -1.0f;
        public float SpecHeatHtg { get; set; } = -1.0f;

        /// \fn IdbType = Field();
        /// \brief The supply water temperature in degrees fahrenheit used with cooling applications
        /// \return public float TempClg { get; set; } = -1.0f;
        public float TempClg { get; set; } = -1.0f;

        /// \fn IdbType = Field();
        /// \brief The supply water temperature in degrees fahrenheit used with heating applications
        /// \return public float TempHtg { get; set; } = -1.0f;
        public float TempHtg { get; set; } = -1.0f;

    }

}
