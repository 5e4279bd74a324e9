using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;

namespace Telvovel.velraLor.ReferenceData.Liquids
{
    /// \fn Class = Statement;
	/// \brief A collection of liquid definitions used by the application.
	[ComVisible(false)]
	public static class Liquids
    {

        /// \fn IdbType = Field();
        /// \brief Gets a subset of all items in this collection that includes only items suitable for both cooling and heating applications
        /// \return public static IEnumerable<Liquid> AllItems { get { return CoolingItems.Intersect(HeatingItems); } }
        public static IEnumerable<Liquid> AllItems { get { return CoolingItems.Intersect(HeatingItems); } }

        /// \fn IdbType = Field();
        /// \brief Gets a subset of all items in this collection that includes only items suitable for cooling applications
        /// \return public static IEnumerable<Liquid> CoolingItems = Items.Values.Where(l => l.DensityClg != -1.0f && l.SpecHeatClg != -1.0f);
        public static IEnumerable<Liquid> CoolingItems { get => Items.Values.Where(l => l.DensityClg != -1.0f && l.SpecHeatClg != -1.0f); }

        /// \fn IdbType = Field();
        /// \brief Gets a subset of all items in this collection that includes only items suitable for heating applications
        /// \return public static IEnumerable<Liquid> HeatingItems = Items.Values.Where(l => l.DensityHtg != -1.0f && l.SpecHeatHtg != -1.0f);
        public static IEnumerable<Liquid> HeatingItems { get => Items.Values.Where(l => l.DensityHtg != -1.0f && l.SpecHeatHtg != -1.0f); }

        /// \fn IdbType = Field();
        /// \brief The master list of all liquids in this application
        /// \return public static Dictionary<int, Liquid> Items = new Dictionary<int, Liquid>()
        public static Dictionary<int, Liquid> Items = new Dictionary<int, Liquid>()
        {
            {
                1, new Liquid()
                {
                    ID = 1,
                    Name = "Fresh Water",
                    DensityClg = 62.4f,
                    SpecHeatClg = 1.0f,
                    TempClg = 44,
                    DensityHtg = 60.6f,
                    SpecHeatHtg = 1.0f,
                    TempHtg = 180
                }
            },
            {
                2, new Liquid()
                {
                    ID = 2,
                    Name = "Ethylene Glycol - 5% Solution",
                    DensityClg = 62.8f,
                    SpecHeatClg = 1.0f,
                    TempClg = 44,
                    DensityHtg = 61.1f,
                    SpecHeatHtg = 0.99f,
                    TempHtg = 180
                }
            },
            {
                3, new Liquid()
                {
                    ID = 3,
                    Name = "Ethylene Glycol - 10% Solution",
                    DensityClg = 63.3f,
                    SpecHeatClg = 0.98f,
                    TempClg = 44,
                    DensityHtg = 61.4f,
                    SpecHeatHtg = 0.99f,
                    TempHtg = 180
                }
            },
            {
                4, new Liquid()
                {
                    ID = 4,
                    Name = "Ethylene Glycol - 15% Solution",
                    DensityClg = 63.8f,
                    SpecHeatClg = 0.96f,
                    TempClg = 44,
                    DensityHtg = 61.7f,
                    SpecHeatHtg = 0.97f,
                    TempHtg = 180
                }
            },
            {
                5, new Liquid()
                {
                    ID = 5,
                    Name = "Ethylene Glycol - 20% Solution",
                    DensityClg = 64.3f,
                    SpecHeatClg = 0.93f,
                    TempClg = 44,
                    DensityHtg = 62.0f,
                    SpecHeatHtg = 0.96f,
                    TempHtg = 180
                }
            },
            {
                6, new Liquid()
                {
                    ID = 6,
                    Name = "Ethylene Glycol - 25% Solution",
                    DensityClg = 64.7f,
                    SpecHeatClg = 0.9f,
                    TempClg = 44,
                    DensityHtg = 62.4f,
                    SpecHeatHtg = 0.95f,
                    TempHtg = 180
                }
            },
            {
                7, new Liquid()
                {
                    ID = 7,
                    Name = "Ethylene Glycol - 30% Solution",
                    DensityClg = 65.2f,
                    SpecHeatClg = 0.88f,
                    TempClg = 44,
                    DensityHtg = 62.7f,
                    SpecHeatHtg = 0.93f,
                    TempHtg = 180
                }
            },
            {
                8, new Liquid()
                {
                    ID = 8,
                    Name = "Ethylene Glycol - 35% Solution",
                    DensityClg = 65.6f,
                    SpecHeatClg = 0.85f,
                    TempClg = 44,
                    DensityHtg = 63.0f,
                    SpecHeatHtg = 0.92f,
                    TempHtg = 180
                }
            },
            {
                9, new Liquid()
                {
                    ID = 9,
                    Name = "Ethylene Glycol - 40% Solution",
                    DensityClg = 66.1f,
                    SpecHeatClg = 0.83f,
                    TempClg = 44,
                    DensityHtg = 63.3f,
                    SpecHeatHtg = 0.9f,
                    TempHtg = 180
                }
            },
            {
                10, new Liquid()
                {
                    ID = 10,
                    Name = "Ethylene Glycol - 45% Solution",
                    DensityClg = 66.5f,
                    SpecHeatClg = 0.8f,
                    TempClg = 44,
                    DensityHtg = 63.7f,
                    SpecHeatHtg = 0.88f,
                    TempHtg = 180
                }
            },
            {
                11, new Liquid()
                {
                    ID = 11,
                    Name = "Ethylene Glycol - 50% Solution",
                    DensityClg = 66.9f,
                    SpecHeatClg = 0.78f,
                    TempClg = 44,
                    DensityHtg = 64.0f,
                    SpecHeatHtg = 0.86f,
                    TempHtg = 180
                }
            },
            {
                12, new Liquid()
                {
                    ID = 12,
                    Name = "Propylene Glycol - 5% Solution",
                    DensityClg = 62.6f,
                    SpecHeatClg = 1.0f,
                    TempClg = 44,
                    DensityHtg = 60.9f,
                    SpecHeatHtg = 0.99f,
                    TempHtg = 180
                }
            },
            {
                13, new Liquid()
                {
                    ID = 13,
                    Name = "Propylene Glycol - 10% Solution",
                    DensityClg = 62.9f,
                    SpecHeatClg = 0.99f,
                    TempClg = 44,
                    DensityHtg = 61.0f,
                    SpecHeatHtg = 0.99f,
                    TempHtg = 180
                }
            },
            {
                14, new Liquid()
                {
                    ID = 14,
                    Name = "Propylene Glycol - 15% Solution",
                    DensityClg = 63.2f,
                    SpecHeatClg = 0.98f,
                    TempClg = 44,
                    DensityHtg = 61.1f,
                    SpecHeatHtg = 0.99f,
                    TempHtg = 180
                }
            },
            {
                15, new Liquid()
                {
                    ID = 15,
                    Name = "Propylene Glycol - 20% Solution",
                    DensityClg = 63.6f,
                    SpecHeatClg = 0.96f,
                    TempClg = 44,
                    DensityHtg = 61.2f,
                    SpecHeatHtg = 0.98f,
                    TempHtg = 180
                }
            },
            {
                16, new Liquid()
                {
                    ID = 16,
                    Name = "Propylene Glycol - 25% Solution",
                    DensityClg = 63.9f,
                    SpecHeatClg = 0.95f,
                    TempClg = 44,
                    DensityHtg = 61.4f,
                    SpecHeatHtg = 0.97f,
                    TempHtg = 180
                }
            },
            {
                17, new Liquid()
                {
                    ID = 17,
                    Name = "Propylene Glycol - 30% Solution",
                    DensityClg = 64.2f,
                    SpecHeatClg = 0.93f,
                    TempClg = 44,
                    DensityHtg = 61.5f,
                    SpecHeatHtg = 0.96f,
                    TempHtg = 180
                }
            },
            {
                18, new Liquid()
                {
                    ID = 18,
                    Name = "Propylene Glycol - 35% Solution",
                    DensityClg = 64.5f,
                    SpecHeatClg = 0.91f,
                    TempClg = 44,
                    DensityHtg = 61.6f,
                    SpecHeatHtg = 0.95f,
                    TempHtg = 180
                }
            },
            {
                19, new Liquid()
                {
                    ID = 19,
                    Name = "Propylene Glycol - 40% Solution",
                    DensityClg = 64.8f,
                    SpecHeatClg = 0.89f,
                    TempClg = 44,
                    DensityHtg = 61.7f,
                    SpecHeatHtg = 0.94f,
                    TempHtg = 180
                }
            },
            {
                20, new Liquid()
                {
                    ID = 20,
                    Name = "Propylene Glycol - 45% Solution",
                    DensityClg = 65.0f,
                    SpecHeatClg = 0.87f,
                    TempClg = 44,
                    DensityHtg = 61.9f,
                    SpecHeatHtg = 0.92f,
                    TempHtg = 180
                }
            },
            {
                21, new Liquid()
                {
                    ID = 21,
                    Name = "Propylene Glycol - 50% Solution",
                    DensityClg = 65.3f,
                    SpecHeatClg = 0.84f,
                    TempClg = 44,
                    DensityHtg = 62.0f,
                    SpecHeatHtg = 0.91f,
                    TempHtg = 180
                }
            },
            {
                22, new Liquid()
                {
                    ID = 22,
                    Name = "Calcium Chloride - 5% Solution",
                    DensityClg = 65.0f,
                    SpecHeatClg = 0.93f,
                    TempClg = 44
                }
            },
            {
                23, new Liquid()
                {
                    ID = 23,
                    Name = "Calcium Chloride - 10% Solution",
                    DensityClg = 67.9f,
                    SpecHeatClg = 0.86f,
                    TempClg = 44,
                }
            },
            {
                24, new Liquid()
                {
                    ID = 24,
                    Name = "Calcium Chloride - 15% Solution",
                    DensityClg = 71.0f,
                    SpecHeatClg = 0.79f,
                    TempClg = 44,
                }
            },
            {
                25, new Liquid()
                {
                    ID = 25,
                    Name = "Calcium Chloride - 20% Solution",
                    DensityClg = 74.2f,
                    SpecHeatClg = 0.74f,
                    TempClg = 44,
                }
            },
            {
                26, new Liquid()
                {
                    ID = 26,
                    Name = "Calcium Chloride - 25% Solution",
                    DensityClg = 77.6f,
                    SpecHeatClg = 0.69f,
                    TempClg = 44,
                }
            },
            {
                27, new Liquid()
                {
                    ID = 27,
                    Name = "Calcium Chloride - 30% Solution",
                    DensityClg = 81.1f,
                    SpecHeatClg = 0.66f,
                    TempClg = 44,
                }
            },
            {
                28, new Liquid()
                {
                    ID = 28,
                    Name = "Calcium Chloride - 35% Solution",
                    DensityClg = 84.7f,
                    SpecHeatClg = 0.63f,
                    TempClg = 44,
                }
            },
            {
                29, new Liquid()
                {
                    ID = 29,
                    Name = "Calcium Chloride - 40% Solution",
                    DensityClg = 88.4f,
                    SpecHeatClg = 0.62f,
                    TempClg = 44,
                }
            },
            {
                30, new Liquid()
                {
                    ID = 30,
                    Name = "Calcium Chloride - 45% Solution",
                    DensityClg = 92.2f,
                    SpecHeatClg = 0.62f,
                    TempClg = 44,
                }
            },
            {
                31, new Liquid()
                {
                    ID = 31,
                    Name = "Calcium Chloride - 50% Solution",
                    DensityClg = 95.9f,
                    SpecHeatClg = 0.64f,
                    TempClg = 44,
                }
            },
            {
                32, new Liquid()
                {
                    ID = 32,
                    Name = "Sodium Chloride - 5% Solution",
                    DensityClg = 64.7f,
                    SpecHeatClg = 0.94f,
                    TempClg = 44
                }
            },
            {
                33, new Liquid()
                {
                    ID = 33,
                    Name = "Sodium Chloride - 10% Solution",
                    DensityClg = 67.2f,
                    SpecHeatClg = 0.89f,
                    TempClg = 44,
                }
            },
            {
                34, new Liquid()
                {
                    ID = 34,
                    Name = "Sodium Chloride - 15% Solution",
                    DensityClg = 69.6f,
                    SpecHeatClg = 0.84f,
                    TempClg = 44,
                }
            },
            {
                35, new Liquid()
                {
                    ID = 35,
                    Name = "Sodium Chloride - 20% Solution",
                    DensityClg = 72.0f,
                    SpecHeatClg = 0.81f,
                    TempClg = 44,
                }
            },
            {
                36, new Liquid()
                {
                    ID = 36,
                    Name = "Sodium Chloride - 25% Solution",
                    DensityClg = 74.7f,
                    SpecHeatClg = 0.79f,
                    TempClg = 44,
                }
            },
            {
                37, new Liquid()
                {
                    ID = 37,
                    Name = "Sodium Chloride - 30% Solution",
                    DensityClg = 77.6f,
                    SpecHeatClg = 0.76f,
                    TempClg = 44,
                }
            },
            {
                38, new Liquid()
                {
                    ID = 38,
                    Name = "Sodium Chloride - 35% Solution",
                    DensityClg = 80.8f,
                    SpecHeatClg = 0.74f,
                    TempClg = 44,
                }
            },
            {
                39, new Liquid()
                {
                    ID = 39,
                    Name = "Sodium Chloride - 40% Solution",
                    DensityClg = 84.5f,
                    SpecHeatClg = 0.71f,
                    TempClg = 44,
                }
            },
            {
                40, new Liquid()
                {
                    ID = 40,
                    Name = "Sodium Chloride - 45% Solution",
                    DensityClg = 88.7f,
                    SpecHeatClg = 0.67f,
                    TempClg = 44,
                }
            },
            {
                41, new Liquid()
                {
                    ID = 41,
                    Name = "Sodium Chloride - 50% Solution",
                    DensityClg = 93.5f,
                    SpecHeatClg = 0.62f,
                    TempClg = 44,
                }
            },
        };
    };

    /// \fn Class = Statement;
	/// \brief Implements a class that helps use the Liquids Collection in Visual Basic and provides additional functions to retrieve the respective collections.
	[ClassInterface(ClassInterfaceType.AutoDual)]
    [Guid("A2CC272B-3481-49E2-9053-617270FDF671")]
    [ComVisible(true)]
    public class LiquidsCOMHelper
    {

        /// \fn IdbType = Field();
        /// \brief Gets a specific liquid by ID
        /// \return public Liquid GetLiquidByID(int id) { return Liquids.Items[id]; }
        public Liquid GetLiquidByID(int id) { return Liquids.Items[id]; }

        /// \fn IdbType = Field();
        /// \brief Gets the AllLiquids collection from Liquids
        /// \return public IEnumerable AllLiquids { get {  return Liquids.AllItems.OrderBy<Liquid, int>(Order); } }
        public System.Collections.IEnumerable AllLiquids { get { return Liquids.AllItems.OrderBy<Liquid, int>(Order); } }

        /// \fn IdbType = Field();
        /// \brief Gets the CoolingLiquids collection from Liquids
        /// \return public IEnumerable CoolingLiquids { get { return Liquids.CoolingItems.OrderBy<Liquid, int>(Order); } }
        public System.Collections.IEnumerable CoolingLiquids { get { return Liquids.CoolingItems.OrderBy<Liquid, int>(Order); } }

        /// \fn IdbType = Field();
        /// \brief Gets the HeatingLiquids collection from Liquids
        /// \return public IEnumerable HeatingLiquids { get { return Liquids.HeatingItems.OrderBy<Liquid, int>(Order); } }
        public System.Collections.IEnumerable HeatingLiquids { get { return Liquids.HeatingItems.OrderBy<Liquid, int>(Order); } }

        /// \fn IdbType = Field();
        /// \brief This is a helper method used to sort results
        /// \return private static int Order(Liquid l) { return l.ID; }
        private static int Order(Liquid l) { return l.ID; }

    }
}
