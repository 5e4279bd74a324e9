/*
 * Tests the reference-data repositories for construction assemblies, layers, doors, windows,
 * glazings and schedules, covering ID lookups, filtering, sorting and how reads accumulate. The
 * construction, door and window repositories are instances that collect records from every
 * ReadVersionedAssemblies, ReadGenericAssemblies or ReadAllAssemblies call until ClearAll empties
 * them. Each test therefore builds its own repository and reads data before it queries. Layer and
 * schedule data are reached through static repository members and COM helper objects. Unknown IDs
 * return null, while an undefined assembly type throws.
 */
using System.Linq;
using Telvovel.velraLor.ReferenceData;
using Telvovel.velraLor.ReferenceData.ConstructionAssemblies;
using Telvovel.velraLor.ReferenceData.Doors;
using Telvovel.velraLor.ReferenceData.Schedules;
using Telvovel.velraLor.ReferenceData.Windows;
using Xunit;

namespace Telvovel.Tests.ReferenceData
{
#pragma warning disable CS0618 // the COM helpers are what the application calls
    /// <summary>
    /// Each test builds fresh repository instances, because the counts asserted below depend on
    /// exactly which reads have happened on that instance.
    /// </summary>
    public class AssemblyTests
    {
        [Fact]
        public void ConstructionAssembliesAccumulateUntilCleared()
        {
            // A new repository holds no records until a read call fills it.
            var repository = new ConstructionAssemblyDataRepository();
            repository.ReadVersionedAssemblies(VersionOf90_1.ASHRAE_Std_90_1_2019);
            // ID 201902 comes from the 2019 edition just read. LayerIDs and
            // LayerIDsInsideToOutside hold the same four layers in opposite orders: {11,3,2,1}
            // against {1,2,3,11}.
            var wall = repository.GetAssemblyRecord(201902);
            Assert.Equal("90.1-2019 Wall - Steel-Framed", wall.Name);
            Assert.Equal(0.055f, wall.OverallUValue);
            Assert.Equal(WallAssemblyTypes.SteelFramed, wall.WallType);
            Assert.Equal(new[] { 11, 3, 2, 1 }, wall.LayerIDs);
            Assert.Equal(new[] { 1, 2, 3, 11 }, wall.LayerIDsInsideToOutside);
            // ID 1 is not part of the 2019 edition, so the lookup returns null instead of
            // throwing.
            Assert.Null(repository.GetAssemblyRecord(1));

            int count = repository.Assemblies.Count();
            // Reading the same edition again adds a second copy of every record rather than
            // replacing them. With count records from one read, two reads give 2 × count.
            repository.ReadVersionedAssemblies(VersionOf90_1.ASHRAE_Std_90_1_2019);
            Assert.Equal(2 * count, repository.Assemblies.Count());
            // ClearAll removes every record, so the next read starts from an empty collection.
            repository.ClearAll();
            Assert.Empty(repository.Assemblies);

            repository.ReadAllAssemblies();
            // The expected total assumes each of the seven editions yields as many records as the
            // 2019 edition did, plus six more.
            Assert.Equal(7 * count + 6, repository.Assemblies.Count());
            var names = repository.SortedAssemblies.Select(a => a.Name.ToUpper()).ToList();
            // Names are upper-cased and compared ordinally, so the check is that SortedAssemblies
            // orders names without regard to case, by character code.
            Assert.Equal(names.OrderBy(n => n, System.StringComparer.Ordinal).ToList(), names);
            var board = repository.GetAssemblyRecord(6);
            Assert.True(board.UsedForExteriorInsulation);
            Assert.Equal(ExteriorInsulationConfiguration.Both, board.Configuration);
            // Layer 3, named here as the insulation layer, is one of the two wall Insulation
            // layers (2 and 3) asserted in LayersByCategoryAndOrder.
            Assert.Equal(3, board.ExteriorInsulationLayerID);
        }

        [Fact]
        public void ConstructionFiltersByTypeClassAndClimateZone()
        {
            var repository = new ConstructionAssemblyDataRepository();
            repository.ReadVersionedAssemblies(VersionOf90_1.ASHRAE_Std_90_1_2013);
            // In every filtered result below, the 2013 records come before the generic ones, which
            // is the order in which they were read.
            repository.ReadGenericAssemblies();

            Assert.Equal(5, repository.GetAssemblies().Count());
            // The climate zone decides between the two mass walls. Zone 5 gives only 201303, and
            // zone 4 gives only generic record 5.
            Assert.Equal(new[] { 201303 }, repository.GetAssemblies(ConstructionAssemblyTypes.Wall, WallAssemblyTypes.Mass, climateZone: 5).Select(a => a.ID));
            Assert.Equal(new[] { 5 }, repository.GetAssemblies(ConstructionAssemblyTypes.Wall, WallAssemblyTypes.Mass, climateZone: 4).Select(a => a.ID));
            // With no wall class given, zone 5 leaves out generic record 5 while zone 9 includes
            // it. This matches the mass-wall results above, where record 5 passes at zone 4 but
            // not at zone 5.
            Assert.Equal(new[] { 201302, 201303, 1, 6 }, repository.GetAssemblies(ConstructionAssemblyTypes.Wall, climateZone: 5).Select(a => a.ID));
            Assert.Equal(new[] { 201302, 201303, 1, 5, 6 }, repository.GetAssemblies(ConstructionAssemblyTypes.Wall, climateZone: 9).Select(a => a.ID));
            // For a floor query the wall class Mass does not narrow the result. Only the floor
            // class SteelJoist selects 201305.
            Assert.Equal(new[] { 201305 }, repository.GetAssemblies(ConstructionAssemblyTypes.Floor, WallAssemblyTypes.Mass, FloorAssemblyTypes.SteelJoist).Select(a => a.ID));
            Assert.Equal(new[] { 201304 }, repository.GetAssemblies(ConstructionAssemblyTypes.Floor, floorType: FloorAssemblyTypes.Mass).Select(a => a.ID));
            // Passing wall class Mass to a roof query still returns both roof records, 201301 and
            // 4.
            Assert.Equal(new[] { 201301, 4 }, repository.GetAssemblies(ConstructionAssemblyTypes.Roof, WallAssemblyTypes.Mass).Select(a => a.ID));
            // The COM variant returns an untyped collection, hence the Cast. Exactly one ceiling
            // exists across the read data.
            Assert.Single(repository.GetAssembliesCOM(ConstructionAssemblyTypes.Ceiling).Cast<ConstructionAssemblyRecord>());
            // An undefined ConstructionAssemblyTypes value throws UnexpectedValueException rather
            // than returning an empty sequence.
            Assert.Throws<UnexpectedValueException>(() => repository.GetAssemblies((ConstructionAssemblyTypes)9));
        }

        [Fact]
        public void LayersByCategoryAndOrder()
        {
            var helper = new ConstructionLayerDataRepositoryCOMHelper();
            var all = ConstructionLayerDataRepository.GetLayers(ConstructionAssemblyTypes.Wall).ToList();
            // Roofing and floor coverings are not offered for walls.
            Assert.Equal(10, all.Count);
            // Comparing the Order values against their sorted copy proves that layers come back in
            // ascending Order.
            Assert.Equal(all.Select(l => l.Order).OrderBy(o => o), all.Select(l => l.Order));
            Assert.DoesNotContain(ConstructionLayerDataRepository.GetLayers(ConstructionAssemblyTypes.Floor), l => l.Category == LayerCategories.Roofing);
            // Asking for a category that is not offered for the assembly type gives an empty
            // result, not an exception.
            Assert.Empty(ConstructionLayerDataRepository.GetLayers(ConstructionAssemblyTypes.Floor, LayerCategories.Roofing));
            // For walls, the Insulation category holds layers 2 and 3, in that order.
            Assert.Equal(new[] { 2, 3 }, helper.GetLayersCOM(ConstructionAssemblyTypes.Wall, LayerCategories.Insulation).Cast<LayerRecord>().Select(l => l.ID));
            Assert.Equal("1/2 in. Gypsum Board", helper.GetLayerRecord(1).EnglishName);
            Assert.Equal(2.29f, helper.GetLayerRecord(2).ThermalResistance);
            Assert.Null(helper.GetLayerRecord(99));
            Assert.Equal("Insulations", helper.GetLayerCategoryName(LayerCategories.Insulation));
            // The All category has no display name, so the lookup throws KeyNotFoundException. By
            // contrast, an unknown layer ID gives null.
            Assert.Throws<System.Collections.Generic.KeyNotFoundException>(() => helper.GetLayerCategoryName(LayerCategories.All));
            Assert.Contains(LayerCategories.FloorCoverings, helper.GetAvailableCategories(ConstructionAssemblyTypes.Floor).Cast<LayerCategories>());

            var repository = new ConstructionAssemblyDataRepository();
            repository.ReadAllAssemblies();
            // Every layer ID used by any assembly in the ReadAllAssemblies data resolves to a
            // layer record, so no such assembly points at a missing layer.
            Assert.All(repository.Assemblies.SelectMany(a => a.LayerIDs), id => Assert.NotNull(helper.GetLayerRecord(id)));
        }

        [Fact]
        public void DoorsByEditionAndClimateZone()
        {
            var repository = new DoorAssemblyDataRepository();
            repository.ReadVersionedAssemblies(VersionOf90_1.ASHRAE_Std_90_1_2004);
            Assert.Equal(0.70f, repository.GetAssemblyRecord(200401).OpaqueUValue);
            repository.ReadGenericAssemblies();
            // Generic door 2 is found only after ReadGenericAssemblies has added the generic
            // records to the 2004 edition's.
            Assert.Equal(0.75f, repository.GetAssemblyRecord(2).GlassFraction);
            Assert.Null(repository.GetAssemblyRecord(99));
            // GetAssemblies(zone) returns an untyped collection. Zone 5 gives five doors, zone 3
            // gives three, and zone 12 gives five, the same count as zone 5.
            Assert.Equal(5, repository.GetAssemblies(5).Cast<DoorAssemblyRecord>().Count());
            Assert.Equal(3, repository.GetAssemblies(3).Cast<DoorAssemblyRecord>().Count());
            Assert.Equal(5, repository.GetAssemblies(12).Cast<DoorAssemblyRecord>().Count());
            // The first sorted name is upper-cased before comparing, so the check does not depend
            // on the stored capitalisation.
            Assert.Equal("90.1-2004 NONSWINGING DOOR", repository.SortedAssemblies.First().Name.ToUpper());

            repository.ClearAll();
            repository.ReadAllAssemblies();
            // ClearAll comes first so that the records already read are not counted twice in the
            // all-editions total.
            Assert.Equal(7 * 2 + 3, repository.Assemblies.Count());
        }

        [Fact]
        public void WindowsByEditionAndClimateZoneAndGlazings()
        {
            var repository = new WindowDataRepository();
            repository.ReadVersionedAssemblies(VersionOf90_1.ASHRAE_Std_90_1_2022);
            repository.ReadGenericAssemblies();
            Assert.Equal(0.34f, repository.GetAssemblyRecord(202201).OverallUValue);
            // Only the 2022 and generic window records were read, so the 2019 ID is not found.
            Assert.Null(repository.GetAssemblyRecord(201901));
            // Zone 5 gives five windows and zone 3 gives four. Calling GetAssemblies with no zone
            // returns all six records from this read.
            Assert.Equal(5, repository.GetAssemblies(5).Cast<WindowAssemblyRecord>().Count());
            Assert.Equal(4, repository.GetAssemblies(3).Cast<WindowAssemblyRecord>().Count());
            Assert.Equal(6, repository.GetAssemblies().Cast<WindowAssemblyRecord>().Count());
            repository.ClearAll();
            repository.ReadAllAssemblies();
            Assert.Equal(7 * 2 + 4, repository.Assemblies.Count());

            // Glazing data is available without any read call, unlike the assembly repositories
            // above.
            var glazings = new GlazingDataRepository();
            Assert.Equal(4, glazings.GetGlazings().Cast<GlazingRecord>().Count());
            Assert.Equal("6 mm Bronze Tinted Glass", glazings.GetGlazingRecord(3).MetricName);
            Assert.Equal(0.49f, glazings.GetGlazingRecord(3).Transmissivity);
            Assert.Null(glazings.GetGlazingRecord(99));
        }

        [Fact]
        public void SchedulesByIdNameAndUsageWithProfilesAndAssignments()
        {
            var helper = new ScheduleDataRepositoryCOMHelper();
            var names = helper.GetSchedules().Cast<ScheduleRecord>().Select(s => s.Name).ToList();
            // GetSchedules returns schedules in name order under the default string comparison.
            Assert.Equal(names.OrderBy(n => n), names);
            Assert.Equal(new[] { "Exhaust Fan" }, helper.GetSchedulesByUsage(ScheduleUsages.Exhaust).Cast<ScheduleRecord>().Select(s => s.Name));

            var lighting = helper.GetScheduleRecord(1);
            Assert.Equal(ScheduleTypes.Schedule, lighting.Type);
            // Lookup by name ignores surrounding spaces and letter case. It returns the very same
            // record object as the lookup by ID, not an equal copy.
            Assert.Same(lighting, helper.GetScheduleRecord("  office LIGHTING "));
            Assert.Null(helper.GetScheduleRecord("Nothing"));
            Assert.Null(helper.GetScheduleRecord(99));
            Assert.Equal(2, ScheduleDataRepository.QueryScheduleIDByName("office occupancy"));
            // QueryScheduleIDByName reports an unknown name as 0, whereas GetScheduleRecord
            // reports one as null.
            Assert.Equal(0, ScheduleDataRepository.QueryScheduleIDByName("Nothing"));
            Assert.Equal(ScheduleTypes.UnitTypeProfileSelection, helper.GetScheduleRecord(6).Type);

            var profiles = lighting.Profiles.ToList();
            Assert.Equal(new[] { "Office Lighting - Weekday", "Office Lighting - Weekend" }, profiles.Select(p => p.Name));
            // Each profile holds 24 hourly values. For the weekday lighting profile, hour 9 reads
            // 90.
            Assert.Equal(24, profiles[0].HourlyValue.Count);
            Assert.Equal(90, profiles[0].GetHourlyValue(9));
            // Assignments pair a day number with a profile number: day 1 with profile 1, and day 7
            // with profile 2.
            Assert.Equal(new[] { (1, 1), (7, 2) }, lighting.Assignments.Select(a => (a.Day, a.AssignedProfileNum)));
            // No schedule in the static list contains a null profile.
            Assert.All(ScheduleDataRepository.Schedules, s => Assert.All(s.Profiles, Assert.NotNull));
            // Schedule 6, of type UnitTypeProfileSelection, has no day assignments at all.
            Assert.Empty(helper.GetScheduleRecord(6).Assignments);
        }
    }
#pragma warning restore CS0618
}
