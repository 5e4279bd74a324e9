/*
 * A dictionary base that wraps a private Dictionary and lets derived classes freeze its set of
 * keys, since only they can set IsFrozen. When frozen, Add, both Remove overloads, Clear and the
 * indexer setter for a new key throw InvalidOperationException. Setting an existing key and Reset
 * still work. Reads go straight to the inner dictionary, so reading a missing key through the
 * indexer throws KeyNotFoundException.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace Telvovel.velraLor.DataStructures
{
    /// <summary>
    /// A dictionary whose keys can no longer be added or removed once IsFrozen is set; the values
    /// of the keys it holds can still be set.
    /// </summary>
    public abstract class FreezableDictionaryBase<TKey, TValue> : IDictionary<TKey, TValue>
    {
        private readonly Dictionary<TKey, TValue> items = new Dictionary<TKey, TValue>();

        public bool IsFrozen { get; protected set; }

        public TValue this[TKey key]
        {
            get { return this.items[key]; }
            // The freeze is checked only for a key not yet present, so values stay writable. For
            // example, when frozen with {A:1}, this[A] = 2 works but this[B] = 3 throws.
            set
            {
                if (!this.items.ContainsKey(key)) this.CheckNotFrozen();
                this.items[key] = value;
            }
        }

        /// <summary>
        /// Every key's value back to the generator's, or default when the generator is null.
        /// </summary>
        public void Reset(Func<TKey, TValue> generator)
        {
            // The keys are copied to a list before the loop, so writing values inside the loop
            // never touches a live key enumerator. Reset changes no keys, so it ignores IsFrozen,
            // and it does nothing on an empty dictionary.
            foreach (var key in this.items.Keys.ToList())
            {
                this.items[key] = generator == null ? default : generator(key);
            }
        }

        private void CheckNotFrozen()
        {
            if (this.IsFrozen) throw new InvalidOperationException("The dictionary is frozen: keys cannot be added or removed.");
        }

        public ICollection<TKey> Keys => this.items.Keys;
        public ICollection<TValue> Values => this.items.Values;
        public int Count => this.items.Count;
        /// <summary>
        /// This stays false even when frozen, because the values of existing keys can still be set.
        /// </summary>
        public bool IsReadOnly => false;

        public void Add(TKey key, TValue value)
        {
            this.CheckNotFrozen();
            this.items.Add(key, value);
        }

        public void Add(KeyValuePair<TKey, TValue> item) => this.Add(item.Key, item.Value);

        public bool Remove(TKey key)
        {
            this.CheckNotFrozen();
            return this.items.Remove(key);
        }

        public bool Remove(KeyValuePair<TKey, TValue> item)
        {
            this.CheckNotFrozen();
            // This removes the entry only when both the key and the value match.
            return ((ICollection<KeyValuePair<TKey, TValue>>)this.items).Remove(item);
        }

        public void Clear()
        {
            this.CheckNotFrozen();
            this.items.Clear();
        }

        public bool ContainsKey(TKey key) => this.items.ContainsKey(key);
        public bool Contains(KeyValuePair<TKey, TValue> item) => ((ICollection<KeyValuePair<TKey, TValue>>)this.items).Contains(item);
        public bool TryGetValue(TKey key, out TValue value) => this.items.TryGetValue(key, out value);
        public void CopyTo(KeyValuePair<TKey, TValue>[] array, int arrayIndex) => ((ICollection<KeyValuePair<TKey, TValue>>)this.items).CopyTo(array, arrayIndex);
        public IEnumerator<KeyValuePair<TKey, TValue>> GetEnumerator() => this.items.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => this.GetEnumerator();
    }
}
