using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;

namespace Telvovel.velraLor.ReferenceData.ConstructionAssemblies
{
    /// <summary>
    /// One assembly row, exposed to COM clients. Properties marked ComVisible(false) are reached
    /// through the non-generic helper methods below.
    /// </summary>
    [ClassInterface(ClassInterfaceType.AutoDual)]
    [ComVisible(true)]
    [Guid("A040EA29-DC05-4178-B36E-529115590AF6")]
    public class ConstructionAssemblyRecord
    {
        public int                     ID                           { get; set; }
        /// <summary>
        /// The repository's zone filter treats -1 here as matching every requested zone.
        /// </summary>
        public int                     ClimateZone                  { get; set; } //1-8
        public ConstructionAssemblyTypes AssemblyType                 { get; set; }
        public WallAssemblyTypes       WallType                     { get; set; } //for sorting only for now.
        public FloorAssemblyTypes      FloorType                    { get; set; } //for sorting only for now.
        public bool                 Symmetrical                  { get; set; } //for sorting only now
        public string               Name                         { get; set; } = "";
        public int                  InsideSurfaceColor           { get; set; } //0-white, 1-light, 2-medium, 3-dark for the ID number of 
                                                                              //max solar insolation values in table 5.5-*
        public float                InsideAbsorptivity           { get; set; } //0.0-1.0 - for calculating solar gain, if radiant system
        public int                  OutsideSurfaceColor          { get; set; } //same as above, within 5.5- table, the absorption value
        public float                OutsideAbsorptivity          { get; set; }
        public float                InsideSurfaceResistance      { get; set; } //m2.K/W
        public float                OutsideSurfaceResistance     { get; set; }
        public float                OverallUValue                { get; set; }
        public float                OverallWeight                { get; set; } //kg/m2
        public bool                 LayerOneIsOutside            { get; set; } //inside to outside is default, false.
        /// <summary>
        /// Both views read LayerIDs each time they are enumerated, so later edits to the list show
        /// up. Example: LayerIDs {3,7,9} with LayerOneIsOutside true gives 9,7,3 inside to outside
        /// and 3,7,9 outside to inside.
        /// </summary>
        [ComVisible(false)]
        public IEnumerable<int>     LayerIDsInsideToOutside      { get { return LayerOneIsOutside ? Enumerable.Reverse(LayerIDs) : LayerIDs; } }
        [ComVisible(false)]
        public IEnumerable<int>     LayerIDsOutsideToInside      { get { return LayerOneIsOutside ? LayerIDs : Enumerable.Reverse(LayerIDs); } }
        /// <summary>
        /// Hidden from COM because a generic List cannot be marshalled. COM clients get the layer
        /// order from GetLayerIDsInsideToOutside or GetLayerIDsOutsideToInside.
        /// </summary>
        [ComVisible(false)]
        public List<int>            LayerIDs                     { get; set; } = new List<int>();

        //These are only for exterior insulation. They are ignored for real walls
        public bool                 UsedForExteriorInsulation    { get; set; }
        public ExteriorInsulationConfiguration Configuration     { get; set; } //extends vertically, extends horizontally, both
        public float                ExtendsVertically            { get; set; } //in doc units for current doc
        public float                ExtendsHorizontally          { get; set; } //in doc units for current doc
        public int                  ExteriorInsulationLayerID    { get; set; }

        //COM IEnumerable helpers
        [System.Obsolete("For COM interop")]
        public System.Collections.IEnumerable GetLayerIDsInsideToOutside() { return LayerIDsInsideToOutside; }
        [System.Obsolete("For COM interop")]
        public System.Collections.IEnumerable GetLayerIDsOutsideToInside() { return LayerIDsOutsideToInside; }
    }
}
