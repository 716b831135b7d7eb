/*
 * Provides two general-purpose collections. OrderedDictionary<TKey, TValue> wraps the non-generic
 * System.Collections.Specialized.OrderedDictionary, which keeps entries in insertion order and
 * reachable by index, and casts keys and values back to the generic types on the way out. The
 * object-keyed indexer, Insert and Contains(object) check types with VerifyKeyType and
 * VerifyValueType before passing through. Set<T> stores its members as the keys of a Dictionary<T,
 * bool>, so adding, removing and membership tests are hash lookups. Union and Intersect build new
 * sets rather than changing either operand.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.Collections;
using System.Collections.Specialized;
using System.Linq.Expressions;
using System.Security.Cryptography;
using System.Xml.Serialization;

namespace CALRAZO.Entity.Collections
{
    [Serializable]
    public class OrderedDictionary<TKey, TValue> : ICollection<KeyValuePair<TKey, TValue>>, IEnumerable<KeyValuePair<TKey, TValue>>
    {
        /// <summary>
        /// Holds all the entries and is the only state. Every public member delegates to it, so
        /// insertion order and index positions come from its behaviour.
        /// </summary>
        private readonly OrderedDictionary _orderedDictionary;

        public OrderedDictionary()
        {
            _orderedDictionary = new OrderedDictionary();
        }

        /// <summary>
        /// Each call copies the keys into a new List, so the result is a snapshot in current order.
        /// Editing it does not touch the dictionary, and a later Add does not show up in it.
        /// </summary>
        public ICollection<TKey> Keys
        {
            get { return AsGenericCollection<TKey>(_orderedDictionary.Keys); }
        }

        public ICollection<TValue> Values
        {
            get { return AsGenericCollection<TValue>(_orderedDictionary.Values); }
        }

        #region ICollection<KeyValuePair<TKey,TValue>> Members

        public int Count
        {
            get { return _orderedDictionary.Count; }
        }

        public bool IsReadOnly
        {
            get { return _orderedDictionary.IsReadOnly; }
        }

        #endregion

        public bool IsFixedSize
        {
            get { return ((IDictionary)_orderedDictionary).IsFixedSize; }
        }

        public bool IsSynchronized
        {
            get { return ((ICollection)_orderedDictionary).IsSynchronized; }
        }

        public object SyncRoot
        {
            get { return ((ICollection)_orderedDictionary).SyncRoot; }
        }

        /// <summary>
        /// Reading a missing key gets the null the inner dictionary returns, and the cast turns it
        /// into null for reference types or an exception for value types. Writing a missing key
        /// appends it at the end, while writing an existing key keeps its position.
        /// </summary>
        public TValue this[TKey key]
        {
            get { return (TValue)_orderedDictionary[key]; }
            set { _orderedDictionary[key] = value; }
        }

        /// <summary>
        /// Gives position-based access in insertion order, so the index must lie within 0..Count-1.
        /// </summary>
        public object this[int index]
        {
            get { return _orderedDictionary[index]; }
            set { _orderedDictionary[index] = value; }
        }

        /// <summary>
        /// Both types are checked first, so a wrong-typed or null key or value fails with
        /// ArgumentException before it reaches the inner dictionary.
        /// </summary>
        public object this[object key]
        {
            get
            {
                VerifyKeyType(key);
                return _orderedDictionary[key];
            }
            set
            {
                VerifyKeyType(key);
                VerifyValueType(value);
                _orderedDictionary[key] = value;
            }
        }

        /// <summary>
        /// Throws if the key is already present, unlike the indexer setter, which overwrites.
        /// </summary>
        public void Add(TKey key, TValue value)
        {
            _orderedDictionary.Add(key, value);
        }

        public bool ContainsKey(TKey key)
        {
            return _orderedDictionary.Contains(key);
        }

        /// <summary>
        /// The inner Remove returns nothing, so Contains is checked first to report whether
        /// anything was removed.
        /// </summary>
        public bool Remove(TKey key)
        {
            if (_orderedDictionary.Contains(key))
            {
                _orderedDictionary.Remove(key);
                return true;
            }
            return false;
        }

        /// <summary>
        /// Checking Contains first means a missing key leaves value at default(TValue) and returns
        /// false, instead of casting the inner dictionary's null.
        /// </summary>
        public bool TryGetValue(TKey key, out TValue value)
        {
            value = default(TValue);
            if (_orderedDictionary.Contains(key))
            {
                value = (TValue)_orderedDictionary[key];
                return true;
            }
            return false;
        }

        /// <summary>
        /// Places the entry at index and moves later entries one position on; for example,
        /// inserting at 0 into A, B gives new, A, B.
        /// </summary>
        public void Insert(int index, object key, object value)
        {
            VerifyKeyType(key);
            VerifyValueType(value);
            _orderedDictionary.Insert(index, key, value);
        }

        public void RemoveAt(int index)
        {
            _orderedDictionary.RemoveAt(index);
        }

        public void Add(object key, object value)
        {
            _orderedDictionary.Add(key, value);
        }

        public bool Contains(object key)
        {
            VerifyKeyType(key);
            return _orderedDictionary.Contains(key);
        }

        public void Remove(object key)
        {
            _orderedDictionary.Remove(key);
        }

        public void CopyTo(Array array, int index)
        {
            _orderedDictionary.CopyTo(array, index);
        }

        #region ICollection<KeyValuePair<TKey,TValue>> Members

        public void Add(KeyValuePair<TKey, TValue> item)
        {
            _orderedDictionary.Add(item.Key, item.Value);
        }

        public void Clear()
        {
            _orderedDictionary.Clear();
        }

        /// <summary>
        /// A pair matches only if the key exists and the stored value equals item.Value under
        /// object.Equals, which treats two nulls as equal.
        /// </summary>
        public bool Contains(KeyValuePair<TKey, TValue> item)
        {
            if (_orderedDictionary.Contains(item.Key))
            {
                TValue value = (TValue)_orderedDictionary[item.Key];
                return Equals(value, item.Value);
            }
            return false;
        }

        /// <summary>
        /// Copies pairs in insertion order starting at arrayIndex, so the array needs at least
        /// Count free slots from there.
        /// </summary>
        public void CopyTo(KeyValuePair<TKey, TValue>[] array, int arrayIndex)
        {
            int index = arrayIndex;
            foreach (TKey key in _orderedDictionary.Keys)
            {
                TValue value = (TValue)_orderedDictionary[key];
                array[index++] = new KeyValuePair<TKey, TValue>(key, value);
            }
        }

        /// <summary>
        /// Removes only when both key and value match, so a pair with the right key but a different
        /// value leaves the entry in place.
        /// </summary>
        public bool Remove(KeyValuePair<TKey, TValue> item)
        {
            if (!Contains(item))
            {
                return false;
            }
            return Remove(item.Key);
        }
        
        /// <summary>
        /// Returns the inner dictionary's enumerator, which yields DictionaryEntry values rather
        /// than KeyValuePair.
        /// </summary>
        IEnumerator IEnumerable.GetEnumerator()
        {
            return _orderedDictionary.GetEnumerator();
        }

        /// <summary>
        /// Walks the keys in insertion order and looks up each value, yielding typed pairs lazily
        /// as the caller iterates.
        /// </summary>
        public IEnumerator<KeyValuePair<TKey, TValue>> GetEnumerator()
        {
            foreach (TKey key in _orderedDictionary.Keys)
            {
                TValue value = (TValue)_orderedDictionary[key];
                yield return new KeyValuePair<TKey, TValue>(key, value);
            }
        }

        #endregion

        /// <summary>
        /// The foreach casts each element to T, so an element of another type throws
        /// InvalidCastException.
        /// </summary>
        private static ICollection<T> AsGenericCollection<T>(ICollection collection)
        {
            List<T> newList = new List<T>();
            foreach (T item in collection)
            {
                newList.Add(item);
            }
            return newList;
     
        }

        /// <summary>
        /// The is test is false for null, so a null key is rejected here even when TKey is a
        /// reference type; VerifyValueType treats values the same way.
        /// </summary>
        private static void VerifyKeyType(object key)
        {
            if (!(key is TKey))
            {
                throw new ArgumentException("Type of the key is invalid. Should be '" + typeof(TKey) + "'.", "key");
            }
        }

        private static void VerifyValueType(object value)
        {
            if (!(value is TValue))
            {
                throw new ArgumentException("Type of the value is invalid. Should be '" + typeof(TValue) + "'.", "value");
            }
        }
    }
}

namespace CALRAZO.Entity.Collections
{
    [Serializable]
    public class Set<T> : ISet<T>
    {
        /// <summary>
        /// Members are the dictionary's keys. The bool value is always true and never read, so the
        /// dictionary's comparer decides equality and duplicates collapse to one entry.
        /// </summary>
        private readonly Dictionary<T, bool> _innerDict;

     
        /// <summary>
        /// Two sets are equal when they have the same count and every member of this one is in obj.
        /// With equal counts and no duplicates, that means the same members, regardless of order.
        /// </summary>
        public bool Equals(Set<T> obj)
        {
            if (ReferenceEquals(null, obj)) return false;
            if (ReferenceEquals(this, obj)) return true;

            if ((_innerDict == null) && (obj._innerDict == null))
                return true;

            if ((_innerDict == null) || (obj._innerDict == null))
                return false;

            if (_innerDict.Count != obj._innerDict.Count)
            {
                return false;
            }

            foreach (T item in this)
            {
                if (!obj.Contains(item))
                {
                    return false;
                }
            }

            return true;
        }

        public override bool Equals(object obj)
        {
            if (ReferenceEquals(null, obj)) return false;
            if (ReferenceEquals(this, obj)) return true;
            // Requires the exact runtime type Set<T>, so an instance of a derived class never
            // equals a plain Set<T> through this overload.
            if (obj.GetType() != typeof(Set<T>)) return false;
            return Equals((Set<T>)obj);
        }

        public override int GetHashCode()
        {
            // Order-independent combination of the element hashes, so sets that are equal under
            // Equals hash alike; do not change a set while it is used as a key.
            if (_innerDict == null) return 0;
            int hash = 0;
            foreach (T item in _innerDict.Keys)
            {
                hash ^= _innerDict.Comparer.GetHashCode(item);
            }
            return hash;
        }

        public Set()
        {
            _innerDict = new Dictionary<T, bool>();
        }

        /// <summary>
        /// Duplicates in items are merged, so new Set&lt;int&gt;(new[] {1, 1, 2}) has Count 2.
        /// </summary>
        public Set(IEnumerable<T> items)
            : this()
        {
            if (items == null) throw new ArgumentNullException("items");

            foreach (T item in items)
            {
                _innerDict[item] = true;
            }
         }

        public int Count
        {
            get { return _innerDict.Count; }
        }

        public bool IsReadOnly
        {
            get { return false; }
        }

        /// <summary>
        /// Adding an existing item just rewrites its entry, so Count stays the same and no
        /// exception is thrown.
        /// </summary>
        public void Add(T item)
        {
            _innerDict[item] = true;
        }

        public bool Contains(T item)
        {
            return _innerDict.ContainsKey(item);
        }

        public void Clear()
        {
            _innerDict.Clear();
        }

        public bool Remove(T item)
        {
            return _innerDict.Remove(item);
        }

        public void CopyTo(T[] array, int arrayIndex)
        {
            int index = arrayIndex;
            foreach (T item in _innerDict.Keys)
            {
                array[index++] = item;
            }
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

        /// <summary>
        /// Yields the dictionary's key order, which callers cannot rely on being sorted or in
        /// insertion order.
        /// </summary>
        public IEnumerator<T> GetEnumerator()
        {
            foreach (T item in _innerDict.Keys)
            {
                yield return item;
            }
        }

        public void AddRange(IEnumerable<T> items)
        {
            foreach (T item in items)
            {
                Add(item);
            }
        }

        /// <summary>
        /// Builds a fresh set from both operands and leaves them unchanged; an item found in both
        /// appears once.
        /// </summary>
        public ISet<T> Union(ISet<T> set)
        {
            Set<T> result = new Set<T>();

            foreach (T item in this)
            {
                result._innerDict[item] = true;
            }

            foreach (T item in set)
            {
                result._innerDict[item] = true;
            }

            return result;
        }

        public ISet<T> Intersect(ISet<T> set)
        {
            Set<T> result = new Set<T>();

            ISet<T> smaller;
            ISet<T> larger;

            // Iterating the smaller set keeps the number of Contains calls at the smaller count,
            // e.g. 3 lookups for sets of 3 and 1000 items. On a tie, the argument set is iterated.
            if (Count < set.Count)
            {
                smaller = this;
                larger = set;
            }
            else
            {
                smaller = set;
                larger = this;
            }

            foreach (T item in smaller)
            {
                if (larger.Contains(item))
                {
                    result._innerDict[item] = true;
                }
            }

            return result;
        }
    }
}
