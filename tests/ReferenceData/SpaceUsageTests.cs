/*
 * Tests the ASHRAE 62.1 ventilation usages, the 90.1 energy usages, and the space-type repository
 * that joins them with its own columns. Usages are fetched by edition and unit system. Loading the
 * metric tables returns quantities already converted to English units with English unit IDs, which
 * the tests check against the standard L/s-to-cfm and m²-to-ft² factors. The space-type repository
 * stays empty until ReadSpaceTypes receives an edition pair, and a later call with other editions
 * and metric units changes what GetSpaceTypeRecord returns. Lookups by an older edition's usage ID
 * map onto the matching usage of a newer edition.
 */
using System;
using System.Linq;
using Telvovel.velraLor.ReferenceData;
using Telvovel.velraLor.ReferenceData.ASHRAE62_1SpaceUsages;
using Telvovel.velraLor.ReferenceData.ASHRAE90_1SpaceUsages;
using Telvovel.velraLor.ReferenceData.SpaceTypes;
using Telvovel.velraLor.UnitsOfMeasure;
using Xunit;

namespace Telvovel.Tests.ReferenceData
{
    public class SpaceUsageTests
    {
        /// <summary>
        /// Short aliases for the two unit systems passed to every lookup below.
        /// </summary>
        private const UnitOfMeasureSystem English = UnitOfMeasureSystem.UNITS_IN_ENGLISH;
        private const UnitOfMeasureSystem Metric = UnitOfMeasureSystem.UNITS_IN_METRIC;

        [Fact]
        public void VentilationUsagesOfEveryEditionInBothUnitSystems()
        {
            // Runs through every 62.1 edition, so each one must have data in both unit systems.
            foreach (var version in Versions.AllVersions)
            {
                var english = SpaceUsageTypes.GetSpaceUsages(version, English);
                var metric = SpaceUsageTypes.GetSpaceUsages(version, Metric);
                Assert.NotEmpty(english);
                // Keys are sorted before comparing, so only the set of IDs must match between the
                // two unit systems, not the dictionary order.
                Assert.Equal(english.Keys.OrderBy(k => k), metric.Keys.OrderBy(k => k));
                Assert.All(english.Values, u => Assert.Equal(version, u.StandardVersion));
                // The usages come out in name order rather than ID order, because enumerating
                // Values must already match the sorted names.
                Assert.Equal(english.Values.Select(u => u.Name).OrderBy(n => n), english.Values.Select(u => u.Name));
            }

            var office = SpaceUsageTypes.GetSpaceUsage(VersionOf62_1.ASHRAE_Std_62_1_2019, English, 201901);
            Assert.Equal("Office space", office.Name);
            // The English 2019 table gives office space 5 cfm per person and 0.06 cfm per ft².
            Assert.Equal(5f, office.OA1.Quantity);
            Assert.Equal(0.06f, office.OA2.Quantity);
            var officeFromMetric = SpaceUsageTypes.GetSpaceUsage(VersionOf62_1.ASHRAE_Std_62_1_2019, Metric, 201901);
            // The metric table's 2.5 L/s per person ÷ 0.4719474 L/s per cfm ≈ 5.297 cfm per
            // person. The quantity is converted and tagged CFM_PERSON, and the check runs to three
            // decimals.
            Assert.Equal(2.5 / 0.4719474, officeFromMetric.OA1.Quantity, 3);
            // By the same route, 0.3 L/s per m² ÷ 0.4719474 ÷ 10.7639104 ft² per m² ≈ 0.0591 cfm
            // per ft².
            Assert.Equal(0.3 / 0.4719474 / 10.7639104, officeFromMetric.OA2.Quantity, 3);
            Assert.Equal(UnitConversionIDs.CFM_PERSON, officeFromMetric.OA1.UnitsOfMeasure);

            // A 2004 usage ID is absent from the 2019 edition, so the lookup returns null.
            Assert.Null(SpaceUsageTypes.GetSpaceUsage(VersionOf62_1.ASHRAE_Std_62_1_2019, English, 200401));
        }

        [Fact]
        public void EnergyUsagesWithAndWithoutALightingMethod()
        {
            var version = VersionOf90_1.ASHRAE_Std_90_1_2019;
            var all = EnergySpaceUsageTypes.GetSpaceUsages(version, English);
            var buildingArea = EnergySpaceUsageTypes.GetSpaceUsages(version, English, LightingMethod.BUILDING_AREA_METHOD);
            var spaceBySpace = EnergySpaceUsageTypes.GetSpaceUsages(version, English, LightingMethod.SPACE_BY_SPACE_METHOD);
            Assert.NotEmpty(buildingArea);
            Assert.NotEmpty(spaceBySpace);
            // The two filtered counts add up to the unfiltered count, so in the 2019 edition every
            // usage belongs to exactly one of these two lighting methods.
            Assert.Equal(all.Count, buildingArea.Count + spaceBySpace.Count);
            Assert.All(buildingArea.Values, u => Assert.Equal(LightingMethod.BUILDING_AREA_METHOD, u.LightingMethod));

            var office = EnergySpaceUsageTypes.GetSpaceUsage(version, English, 201901);
            Assert.Equal("Office", office.Name);
            Assert.Equal(0.64f, office.LPD.Quantity);
            // The metric table, once converted, gives the same 0.64 as the English one, compared
            // to two decimals.
            Assert.Equal(0.64f, EnergySpaceUsageTypes.GetSpaceUsage(version, Metric, 201901).LPD.Quantity, 2);
            Assert.Null(EnergySpaceUsageTypes.GetSpaceUsage(version, English, 1));
            // Every 90.1 edition must have metric energy usages.
            foreach (var edition in EnergyStdVersions.AllVersions)
            {
                Assert.NotEmpty(EnergySpaceUsageTypes.GetSpaceUsages(edition, Metric));
            }
        }

        [Fact]
        public void SpaceTypesTakeMatchedUsagesAndLevelsOrKeepTheirOwnColumns()
        {
            var repository = new SpaceTypeDataRepository();
            // Before ReadSpaceTypes runs, the repository holds no records, so the lookup returns
            // null.
            Assert.Null(repository.GetSpaceTypeRecord(1));
            repository.ReadSpaceTypes(VersionOf62_1.ASHRAE_Std_62_1_2019, VersionOf90_1.ASHRAE_Std_90_1_2019);

            var office = repository.GetSpaceTypeRecord(1);
            Assert.Equal("Office - Enclosed", office.SpaceType);
            Assert.Equal(201901, office.VentSpaceUsage);
            // Req1 of 5 in CFM_PERSON equals the OA1 of the 2019 office usage 201901 checked in
            // the ventilation test, the usage this record is matched to.
            Assert.Equal(5f, office.Req1);
            Assert.Equal((int)UnitConversionIDs.CFM_PERSON, office.Req1Units);
            Assert.Equal(201903, office.EnergySpaceUsage);
            Assert.Equal(0.74f, office.Overhead);
            Assert.Equal((int)UnitConversionIDs.WSQFT_TO_WSQM, office.OverheadUnits);
            // The office record carries activity level 2 together with people sensible heat of
            // 245.
            Assert.Equal(2, office.ActivityLevel);
            Assert.Equal(245f, office.PeopleSensible);
            Assert.Equal("Office Lighting", office.OverheadSchedule);

            var classroom = repository.GetSpaceTypeRecord(4);
            // The classroom uses the building area lighting method, stored as the enum's int
            // value, with an overhead of 0.72.
            Assert.Equal((int)LightingMethod.BUILDING_AREA_METHOD, classroom.EnergyReqMethod);
            Assert.Equal(0.72f, classroom.Overhead);

            var corridor = repository.GetSpaceTypeRecord(3);
            // The corridor has activity level 0 yet still holds people loads of 250 and 200, taken
            // from its own columns.
            Assert.Equal(0, corridor.ActivityLevel);
            Assert.Equal((250f, 200f), (corridor.PeopleSensible, corridor.PeopleLatent));

            var storage = repository.GetSpaceTypeRecord(5);
            // Storage has no ventilation or energy usage (0 for both), so Req2, Overhead and
            // InfilEnergySimAirflow come from its own columns.
            Assert.Equal(0, storage.VentSpaceUsage);
            Assert.Equal(0.12f, storage.Req2);
            Assert.Equal(0, storage.EnergySpaceUsage);
            Assert.Equal(0.5f, storage.Overhead);
            Assert.Equal(0.3f, storage.InfilEnergySimAirflow);

            // Rereading with the older editions in metric changes record 1. Its Req1 becomes 10
            // L/s ÷ 0.4719474 ≈ 21.19 cfm per person, so metric reads still end up in English
            // units.
            repository.ReadSpaceTypes(VersionOf62_1.ASHRAE_Std_62_2001, VersionOf90_1.ASHRAE_Std_90_1_2004, UnitOfMeasureSystem.UNITS_IN_METRIC);
            Assert.Equal(10 / 0.4719474, repository.GetSpaceTypeRecord(1).Req1, 3);
            Assert.Equal(1.1f, repository.GetSpaceTypeRecord(1).Overhead, 2);
        }

        [Fact]
        public void SpaceTypesByBuildingTypeAndBuildingTypeNames()
        {
            var repository = new SpaceTypeDataRepository();
            repository.ReadSpaceTypes(VersionOf62_1.ASHRAE_Std_62_1_2022, VersionOf90_1.ASHRAE_Std_90_1_2022);
            // Building type 1 has three space types, returned in name order.
            Assert.Equal(new[] { "Conference Room", "Corridor", "Office - Enclosed" }, repository.GetSpaceTypes(1).Select(s => s.SpaceType));
            // An argument of -1 returns five space types, more than building type 1 alone.
            Assert.Equal(5, repository.GetSpaceTypes(-1).Count);
            // An unknown building type gives an empty list, not null.
            Assert.Empty(repository.GetSpaceTypes(99));
            // The set overload returns four records for types 1 and 2 together, and none for an
            // empty set.
            Assert.Equal(4, repository.GetSpaceTypes(new[] { 1, 2 }).Count());
            Assert.Empty(repository.GetSpaceTypes(Enumerable.Empty<int>()));
            Assert.Equal("School", repository.GetBuildingTypeName(2));
            // An unknown building type name comes back as an empty string, not null.
            Assert.Equal("", repository.GetBuildingTypeName(99));
            // The activity level name lookup trims spaces and ignores case, and returns 0 when
            // nothing matches.
            Assert.Equal(2, repository.QueryActivityLevelIDByName(" office work "));
            Assert.Equal(0, repository.QueryActivityLevelIDByName("Juggling"));
        }

        [Fact]
        public void LookupsByAnOldEditionsUsageId()
        {
            var repository = new SpaceTypeDataRepository();
            // Usage 200403 from the 2004 edition maps to 201903 in the 2019 edition.
            var usage = repository.GetVentStdDataByOldUsageID(200403, VersionOf62_1.ASHRAE_Std_62_1_2019);
            Assert.Equal(201903, usage.ID);
            Assert.Equal("Classrooms (age 9 plus)", usage.Name);
            // IDs 2004 and 200499 give null, while 199901 throws UnexpectedValueException instead.
            Assert.Null(repository.GetVentStdDataByOldUsageID(2004, VersionOf62_1.ASHRAE_Std_62_1_2019));
            Assert.Null(repository.GetVentStdDataByOldUsageID(200499, VersionOf62_1.ASHRAE_Std_62_1_2019));
            Assert.Throws<UnexpectedValueException>(() => repository.GetVentStdDataByOldUsageID(199901, VersionOf62_1.ASHRAE_Std_62_1_2019));

            // Energy usage 201002 maps to 2016's 201602, whose LPD is 0.81.
            var energy = repository.GetEnergyStdDataByOldUsageID(201002, VersionOf90_1.ASHRAE_Std_90_1_2016);
            Assert.Equal(201602, energy.ID);
            Assert.Equal(0.81f, energy.LPD.Quantity);
            Assert.Null(repository.GetEnergyStdDataByOldUsageID(12, VersionOf90_1.ASHRAE_Std_90_1_2016));
            // As with ventilation, an unknown ID such as 12 gives null while 200101 throws.
            Assert.Throws<UnexpectedValueException>(() => repository.GetEnergyStdDataByOldUsageID(200101, VersionOf90_1.ASHRAE_Std_90_1_2016));
        }
    }
}
