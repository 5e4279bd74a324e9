/*
 * Serves construction layer data that LayerDataReader reads once, when the static repository is
 * first used, and filters it by assembly type and category. AvailableCategories decides which
 * categories each assembly type may use. GetLayers returns only layers from those categories,
 * sorted by Order, and CategoryDict supplies display names. The COM helper forwards to the static
 * repository, which is hidden from COM.
 */
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;

namespace Telvovel.velraLor.ReferenceData.ConstructionAssemblies
{
    [ClassInterface(ClassInterfaceType.AutoDual)]
    [ComVisible(true)]
    [Guid("1A4858F2-873A-476D-8F72-DD5F7F8E5CEA")]
    public class ConstructionLayerDataRepositoryCOMHelper
    {
        /// <summary>
        /// Indexing throws KeyNotFoundException for an assembly type with no entry; the list
        /// returned is the repository's own instance.
        /// </summary>
        public System.Collections.IEnumerable GetAvailableCategories(ConstructionAssemblyTypes type) { return ConstructionLayerDataRepository.AvailableCategories[type]; }
        public System.Collections.IEnumerable GetLayersCOM(ConstructionAssemblyTypes assemblyType, LayerCategories category = LayerCategories.All) { return ConstructionLayerDataRepository.GetLayers(assemblyType, category); }
        public LayerRecord GetLayerRecord(int id) { return ConstructionLayerDataRepository.GetLayerRecord(id); }
        public string GetLayerCategoryName(LayerCategories category) { return ConstructionLayerDataRepository.GetLayerCategoryName(category); }
    }

    [ClassInterface(ClassInterfaceType.AutoDual)]
    [ComVisible(true)]
    [Guid("E9F23DF8-9F28-46F9-B71F-6E68F9CB94B8")]
    public class LayerRecord
    {
        public int        ID                { get; set; }
        public string     EnglishName       { get; set; } = "";
        public string     MetricName        { get; set; } = "";
        public LayerCategories  Category          { get; set; }
        public int        Order             { get; set; }
        public float      Thickness         { get; set; } //m
        public float      Density           { get; set; } //kg/m3
        public float      SpecificHeat      { get; set; } //kJ/kg.K
        public float      ThermalResistance { get; set; } //m2.K/W
        public float      Conductivity      { get; set; } //W/m.K
        public float      Weight            { get; set; } //kg/m2
    }

    [ComVisible(false)]
    public static class ConstructionLayerDataRepository
    {
        /// <summary>
        /// Loaded once during static initialization; every lookup below scans this list linearly.
        /// </summary>
        public static List<LayerRecord> Layers { get; } = LayerDataReader.Read();
        /// <summary>
        /// Wall is the only type offered MasonryBricksBlocks, Roof the only one offered Roofing and
        /// Floor the only one offered FloorCoverings, while Floor is not offered Cavities; list
        /// order here is the order COM clients receive.
        /// </summary>
        public static Dictionary<ConstructionAssemblyTypes, List<LayerCategories>> AvailableCategories { get; } = new Dictionary<ConstructionAssemblyTypes, List<LayerCategories>>
        {
            [ConstructionAssemblyTypes.Wall]    = new List<LayerCategories> { LayerCategories.Cavities, LayerCategories.Insulation, LayerCategories.MasonryBricksBlocks, LayerCategories.MasonryConcrete, LayerCategories.OtherMaterials, LayerCategories.Wood },
            [ConstructionAssemblyTypes.Roof]    = new List<LayerCategories> { LayerCategories.Cavities, LayerCategories.Insulation, LayerCategories.Roofing,                 LayerCategories.MasonryConcrete, LayerCategories.OtherMaterials, LayerCategories.Wood },
            [ConstructionAssemblyTypes.Floor]   = new List<LayerCategories> { LayerCategories.FloorCoverings, LayerCategories.Insulation,                                LayerCategories.MasonryConcrete, LayerCategories.Wood, LayerCategories.OtherMaterials },
            [ConstructionAssemblyTypes.Ceiling] = new List<LayerCategories> { LayerCategories.Cavities, LayerCategories.Insulation,                                     LayerCategories.OtherMaterials,  LayerCategories.Wood, LayerCategories.MasonryConcrete }
        };

        public static Dictionary<LayerCategories, string> CategoryDict { get; } = new Dictionary<LayerCategories, string>
        {
            [LayerCategories.Cavities]              = "Cavities",
            [LayerCategories.Insulation]            = "Insulations",
            [LayerCategories.FloorCoverings]        = "Floor Coverings",
            [LayerCategories.MasonryBricksBlocks]   = "Masonry – Bricks + Blocks",
            [LayerCategories.MasonryConcrete]       = "Masonry – Concrete",
            [LayerCategories.OtherMaterials]        = "Other Materials",
            [LayerCategories.Wood]                  = "Wood",
            [LayerCategories.Roofing]               = "Roofing"
        };

        public static IEnumerable<LayerRecord> GetLayers(ConstructionAssemblyTypes assemblyType, LayerCategories category = LayerCategories.All)
        {
            // Only layers of the categories offered for the type are returned. OrderBy is stable,
            // so layers with equal Order keep the order the reader returned them in.
            var offered = AvailableCategories[assemblyType];
            // With All, every offered category is kept, so for Floor any Cavities or Roofing
            // layers are left out.
            if (category == LayerCategories.All) { return Layers.Where(s => offered.Contains(s.Category)).OrderBy(s => s.Order); }
            // A category not offered for the type yields an empty sequence rather than an error;
            // for example, Roof with MasonryBricksBlocks returns nothing.
            return Layers.Where(s => s.Category == category && offered.Contains(s.Category)).OrderBy(s => s.Order);
        }

        public static LayerRecord GetLayerRecord(int id)
        {
            // Returns null when no layer has the ID; with repeated IDs, the first in reader order
            // wins.
            return Layers.FirstOrDefault(s => s.ID == id);
        }

        public static string GetLayerCategoryName(LayerCategories category)
        {
            // Throws KeyNotFoundException for a category with no entry in CategoryDict, which
            // includes All.
            return CategoryDict[category];
        }
    }
}
