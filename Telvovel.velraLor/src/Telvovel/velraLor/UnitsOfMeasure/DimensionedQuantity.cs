/*
 * Defines the abstract base for quantities holding a float value in English units, whose unit
 * comes from the concrete subclass rather than a field. UnitsOfMeasure asks
 * DimensionedQuantityFactory, which maps each subclass type to one UnitConversionIDs value, and
 * the creation helpers go back through that factory, so copies and arithmetic results are of the
 * subclass matching the unit. Equality, hashing, comparison, + and - all use both value and unit;
 * Sum applies the same rule to a sequence.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace Telvovel.velraLor.UnitsOfMeasure
{
    [ClassInterface(ClassInterfaceType.AutoDual)]
    [Guid("307AE2AD-A186-466E-A1E8-98EFDE129A41")]
    [ComVisible(true)]
    public abstract class DimensionedQuantity : IComparable
    {
        public float Quantity { get; set; }
        /// <summary>
        /// Read from the runtime type on every access; a subclass missing from the factory's map
        /// makes this throw KeyNotFoundException.
        /// </summary>
        public UnitConversionIDs UnitsOfMeasure { get => DimensionedQuantityFactory.UnitsOfMeasureFor(this); }
        public DimensionedQuantity(float quantity) => this.Quantity = quantity;

        public override string ToString() => $"{Quantity} {this.UnitsOfMeasure}";

        public override bool Equals(object obj)
            => obj is DimensionedQuantity dq ? dq.Quantity == Quantity && dq.UnitsOfMeasure == UnitsOfMeasure : false;

        public static bool operator ==(DimensionedQuantity first, DimensionedQuantity second)
            => (first as object) != null ? first.Equals(second) : Object.Equals(second, null);

        public static bool operator !=(DimensionedQuantity first, DimensionedQuantity second)
            => !(first == second);

        public override int GetHashCode() => HashCode.Combine(Quantity, UnitsOfMeasure);

        /// <summary>
        /// A non-DimensionedQuantity argument, null included, returns 0; different units throw
        /// instead of comparing.
        /// </summary>
        public int CompareTo(Object obj)
        {
            if (!(obj is DimensionedQuantity d))
                return 0;
            if (d.UnitsOfMeasure != UnitsOfMeasure)
                throw new Exception("Can't compare quantities with different units of measure");
            return Quantity.CompareTo(d.Quantity);
        }

        public static DimensionedQuantity FromEnglish(float value, UnitConversionIDs unitsOfMeasure)
            => DimensionedQuantityFactory.FromEnglish(value, unitsOfMeasure);

        public static T FromEnglish<T>(float value) where T : DimensionedQuantity
            => (T)DimensionedQuantityFactory.FromEnglish(value, DimensionedQuantityFactory.UnitsOfMeasureFor<T>());

        /// <summary>
        /// The metric value is turned into English before construction, since Quantity holds the
        /// English value.
        /// </summary>
        public static DimensionedQuantity FromMetric(float value, UnitConversionIDs unitsOfMeasure)
            => DimensionedQuantityFactory.FromEnglish(Units.MetricToEnglishF(value, unitsOfMeasure), unitsOfMeasure);

        public static T FromMetric<T>(float value) where T : DimensionedQuantity
            => (T)DimensionedQuantityFactory.FromMetric(value, DimensionedQuantityFactory.UnitsOfMeasureFor<T>());

        public static T Copy<T>(T d) where T : DimensionedQuantity
            => (T)DimensionedQuantityFactory.FromEnglish(d.Quantity, d.UnitsOfMeasure);

        public static DimensionedQuantity operator +(DimensionedQuantity a, DimensionedQuantity b)
        {
            if (a.UnitsOfMeasure == b.UnitsOfMeasure)
            {
                return FromEnglish(a.Quantity + b.Quantity, a.UnitsOfMeasure);
            }
            throw new ArgumentException("Units of measure must be the same");
        }

        public static DimensionedQuantity operator -(DimensionedQuantity a, DimensionedQuantity b)
        {
            if (a.UnitsOfMeasure == b.UnitsOfMeasure)
            {
                return FromEnglish(a.Quantity - b.Quantity, a.UnitsOfMeasure);
            }
            throw new ArgumentException("Units of measure must be the same");
        }
    }

    public static class DimensionedQuantityExtensions
    {
        /// <summary>
        /// The source is enumerated several times, so a lazy sequence runs again on each pass.
        /// Empty gives null; Area 10 and Area 5 give a new Area 15, while any later item in another
        /// unit throws.
        /// </summary>
        public static DimensionedQuantity Sum(this IEnumerable<DimensionedQuantity> dqs)
        {
            if (!dqs.Any())
                return null;

            var uom = dqs.First().UnitsOfMeasure;
            if (dqs.Skip(1).Where(dq => dq.UnitsOfMeasure != uom).Any())
                throw new ArgumentException("All quantities must have the same units of measure");

            return DimensionedQuantity.FromEnglish(dqs.Sum(dq => dq.Quantity), uom);
        }
    }

}
