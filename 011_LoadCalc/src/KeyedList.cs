using System;
using System.Collections;
using System.Collections.Generic;

namespace LoadCalc
{
    /// <summary>
    /// Items kept in insertion order and looked up by a key each item carries (its name, size key
    /// or guy key). Saved as one block holding Count and then the items; a duplicate key is kept,
    /// and lookups return the first match, as in OrderedDictionary.
    /// </summary>
    public class KeyedList<T> : Serializer, IEnumerable<T> where T : Serializer, new()
    {
        private OrderedDictionary<string, T> cItems = new OrderedDictionary<string, T>();
        private Func<T, string> cKeyOf;
        private string cBlockName;

        public KeyedList(string pBlockName, Func<T, string> pKeyOf)
        {
            cBlockName = pBlockName;
            cKeyOf = pKeyOf;
        }

        public override string SerializationKey
        {
            get
            {
                return cBlockName;
            }
        }

        public virtual void Add(T pItem)
        {
            cItems.Add(cKeyOf(pItem), pItem);
        }

        public bool TryGet(string pKey, out T pItem)
        {
            return cItems.TryGetValue(pKey, out pItem);
        }

        public T Get(string pKey)
        {
            T lItem;
            if (!cItems.TryGetValue(pKey, out lItem))
                throw new KeyNotFoundException("\"" + pKey + "\" not found in " + cBlockName);
            return lItem;
        }

        public bool ContainsKey(string pKey)
        {
            return cItems.ContainsKey(pKey);
        }

        public int Count
        {
            get
            {
                return cItems.Count;
            }
        }

        public IEnumerator<T> GetEnumerator()
        {
            foreach (KeyValuePair<string, T> lPair in cItems)
                yield return lPair.Value;
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

        /// <summary>
        /// Attributes of the list block itself, written before Count.
        /// </summary>
        protected virtual void SaveAttrs(SerializationWriter pWriter)
        {
        }

        protected virtual void RestoreAttrs(SerializationReader pReader)
        {
        }

        public override void Save(SerializationWriter pWriter)
        {
            pWriter.StartBlock(SerializationKey);
            SaveAttrs(pWriter);
            pWriter.SetAttr("Count", Count.ToString());
            // Extra child blocks of the list come before the items, and are read back first.
            SaveChildren(pWriter);
            foreach (T lItem in this)
                lItem.Save(pWriter);
            pWriter.EndBlock();
        }

        public override void Restore(SerializationReader pReader)
        {
            while (!(pReader.State == SerializationReader.ReaderState.BlockStart && pReader.BlockName == this.SerializationKey))
                pReader.Read();
            RestoreAttrs(pReader);
            int lCount = pReader.GetAttrInt("Count");
            pReader.Read();
            RestoreChildren(pReader);
            cItems.Clear();
            for (int i = 0; i < lCount; i++)
            {
                T lItem = new T();
                lItem.Restore(pReader);
                Add(lItem);
            }
        }

        /// <summary>
        /// A list of strings as a block with Count and one "Item" block per string.
        /// </summary>
        public static void SaveStrings(SerializationWriter pWriter, string pBlockName, List<string> pValues)
        {
            pWriter.StartBlock(pBlockName);
            pWriter.SetAttr("Count", pValues.Count.ToString());
            foreach (string lValue in pValues)
            {
                pWriter.StartBlock("Item");
                pWriter.SetAttr("Value", lValue);
                pWriter.EndBlock();
            }
            pWriter.EndBlock();
        }

        public static void RestoreStrings(SerializationReader pReader, string pBlockName, List<string> pValues)
        {
            while (!(pReader.State == SerializationReader.ReaderState.BlockStart && pReader.BlockName == pBlockName))
                pReader.Read();
            int lCount = pReader.GetAttrInt("Count");
            pValues.Clear();
            for (int i = 0; i < lCount; i++)
            {
                pReader.Read();
                while (!(pReader.State == SerializationReader.ReaderState.BlockStart && pReader.BlockName == "Item"))
                    pReader.Read();
                pValues.Add(pReader.GetAttr("Value"));
            }
            pReader.Read();
        }
    }
}
