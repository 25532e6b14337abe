/*
 * Maps keys to values in insertion order, using two parallel lists that Add and Clear keep in
 * step, so index i in one list always pairs with index i in the other. Lookups are linear scans
 * that find the first matching key.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace LoadCalc
{
    public class OrderedDictionary<TKey, TValue>
    {
        private List<TKey> cKeys = new System.Collections.Generic.List<TKey>();
        private List<TValue> cValues = new System.Collections.Generic.List<TValue>();

        /// <summary>
        /// There is no duplicate check. Adding a key twice stores both entries, but lookups only
        /// ever reach the first one.
        /// </summary>
        public void Add(TKey pKey, TValue pValue)
        {
            cKeys.Add(pKey);
            cValues.Add(pValue);
        }

        public bool TryGetValue(TKey pKey, out TValue pValue)
        {
            pValue = default(TValue);
            int i = cKeys.IndexOf(pKey);
            if (i > -1)
            {
                pValue = cValues[i];
            }
            // A key stored with a null value reports false even though the key exists.
            return i > -1 && pValue != null;
        }
        /// <summary>
        /// Supplies the pattern that foreach needs, yielding pairs in insertion order.
        /// </summary>
        public System.Collections.Generic.IEnumerator<System.Collections.Generic.KeyValuePair<TKey, TValue>> GetEnumerator()
        {
            for (int iii = 0; iii < cKeys.Count; iii++)
            {
                yield return new System.Collections.Generic.KeyValuePair<TKey, TValue>(cKeys[iii], cValues[iii]);
            }
        }
        public int Count
        {
            get
            {
                return cKeys.Count();
            }
        }

        public bool ContainsKey(TKey pKey)
        {
            return cKeys.Contains(pKey);
        }

        public void Clear()
        {
            cKeys.Clear();
            cValues.Clear();
        }

        public TValue GetAt(TKey pKey)
        {
            // A missing key gives default(TValue) instead of throwing.
            TValue rvalue = default(TValue);
            int i = cKeys.IndexOf(pKey);
            if (i > -1)
                rvalue = cValues[i];
            return rvalue;
        }
    }
}
