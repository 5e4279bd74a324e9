using System.Runtime.InteropServices;

namespace Telvovel.velraLor.ReferenceData.ConstructionAssemblies
{
    [Guid("1F6B3D82-5C7A-4E19-8B24-7A3E9C5D1F06"), ComVisible(true)]
    public enum ConstructionAssemblyTypes
    {
        Wall,
        Roof,
        Floor,
        Ceiling,
    }

    /// <summary>
    /// ASHRAE 90.1 opaque-assembly classes of walls; Any matches every class.
    /// </summary>
    [Guid("2A7C4E93-6D8B-4F2A-9C35-8B4F0D6E2A07"), ComVisible(true)]
    public enum WallAssemblyTypes
    {
        Any,
        Mass,
        MetalBuilding,
        SteelFramed,
        WoodFramedAndOther,
        BelowGrade,
    }

    /// <summary>
    /// ASHRAE 90.1 opaque-assembly classes of floors; Any matches every class.
    /// </summary>
    [Guid("3B8D5FA4-7E9C-4A3B-AD46-9C5A1E7F3B08"), ComVisible(true)]
    public enum FloorAssemblyTypes
    {
        Any,
        Mass,
        SteelJoist,
        WoodFramedAndOther,
        UnheatedSlabOnGrade,
        HeatedSlabOnGrade,
    }

    /// <summary>
    /// How an exterior insulation assembly extends beyond the wall it covers.
    /// </summary>
    [Guid("4C9E6AB5-8FAD-4B4C-BE57-AD6B2F8A4C09"), ComVisible(true)]
    public enum ExteriorInsulationConfiguration
    {
        ExtendsVertically,
        ExtendsHorizontally,
        Both,
    }

    [Guid("5DAF7BC6-9ABE-4C5D-8F68-BE7C3A9B5D10"), ComVisible(true)]
    public enum LayerCategories
    {
        All,
        Cavities,
        Insulation,
        FloorCoverings,
        MasonryBricksBlocks,
        MasonryConcrete,
        OtherMaterials,
        Wood,
        Roofing,
    }
}
