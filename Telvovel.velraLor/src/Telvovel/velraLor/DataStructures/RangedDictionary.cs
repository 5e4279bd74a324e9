/*
 * Dictionaries whose key set is fixed at construction. Every key in the given range is filled with
 * a generated or default value, and IsFrozen is set afterwards. The generator is kept so that
 * Reset can hand it to the base class. The int-keyed subclasses build the range from inclusive
 * bounds and give every key the same constant default.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Telvovel.velraLor.DataStructures
{
    public class RangedDictionary<TKey, TValue> : FreezableDictionaryBase<TKey, TValue>
    {
        public RangedDictionary(IEnumerable<TKey> range) : this(range, (Func<TValue>)null) { }
        /// <summary>
        /// Wraps a key-independent generator so that it ignores the key; a null generator stays
        /// null, so the keys then get default(TValue).
        /// </summary>
        public RangedDictionary(IEnumerable<TKey> range, Func<TValue> defaultValueGenerator) :
            this(range, (defaultValueGenerator==null) ? null : 
                new Func<TKey,TValue>(x=>defaultValueGenerator()))
        {
        }

        public RangedDictionary(IEnumerable<TKey> range, Func<TKey, TValue> defaultValueGenerator)
        {
            this.DefaultValueGenerator = defaultValueGenerator;
            foreach (var item in range)
            {
                if (this.DefaultValueGenerator != null)
                {
                    this[item] = defaultValueGenerator(item);
                }
                else
                {
                    this[item] = default;
                }
            }
            // Set only after every key in range has been written.
            this.IsFrozen = true;
        }


        public Func<TKey, TValue> DefaultValueGenerator { get; private set; }

        public void Reset()
        {
            Reset(this.DefaultValueGenerator);
        }
    }

    public class RangedDictionaryI2X<TValue> : RangedDictionary<int, TValue>
    {
        /// <summary>
        /// Keys run from min to max inclusive: min 3 and max 5 give 3, 4 and 5, while a max below
        /// min gives a count of zero and no keys. A null generator becomes one that returns
        /// default(TValue), so DefaultValueGenerator is never null here.
        /// </summary>
        protected RangedDictionaryI2X(int min, int max, Func<TValue> defaultValueGenerator) :
            base(Enumerable.Range(min, Math.Max(0, max - min + 1)),
                defaultValueGenerator ?? (() => default(TValue)))
        {
        }
    }
    public class RangedDictionaryI2I : RangedDictionaryI2X<int>  // int to int
    {
        /// <summary>
        /// The default is captured in a lambda, so every key starts at the same value and Reset
        /// passes the same generator on.
        /// </summary>
        public RangedDictionaryI2I(int min, int max, int defaultValue = 0) : 
            base( min, max, ()=>defaultValue)
        {
        }
    }

    public class RangedDictionaryI2F : RangedDictionaryI2X<float>  // int to float
    {
        public RangedDictionaryI2F(int min, int max, float defaultValue = 0) :
            base(min, max, () => defaultValue)
        {
        }
    }

    public class RangedDictionaryI2D : RangedDictionaryI2X<double>  // int to double
    {
        public RangedDictionaryI2D(int min, int max, double defaultValue = 0.0) :
            base(min, max, () => defaultValue)
        {
        }
    }
    public class RangedDictionaryI2B : RangedDictionaryI2X<bool>  // int to bool
    {
        public RangedDictionaryI2B(int min, int max, bool defaultValue = false) :
            base(min, max, () => defaultValue)
        {
        }
    }
}
