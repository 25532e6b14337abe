/*
 * Base for persisted model objects. By default, Save writes one block named after the runtime
 * type, with one attribute per property declared directly on that type, and then lets subclasses
 * append child blocks. Restore scans forward to a block with that name, reads the same attributes
 * back, steps past the block start, and then restores the children. Subclasses with fields or
 * conditional children override SaveChildren and RestoreChildren, or replace Save and Restore, and
 * must keep the read order identical to the write order.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace LoadCalc
{
    public class Serializer
    {
        public virtual string SerializationKey
        {
            get
            {
                return this.GetType().Name;
            }
        }

        public virtual void Save(SerializationWriter pWriter)
        {
            pWriter.StartBlock(SerializationKey);
            // DeclaredProperties returns only the properties declared on the runtime type itself.
            // It includes neither inherited properties nor fields.
            IEnumerable<PropertyInfo> properties = IntrospectionExtensions.GetTypeInfo(GetType()).DeclaredProperties;
            foreach (PropertyInfo p in properties)
            {
                if (!p.Name.Contains("SeriaizationKey"))
                {
                    object value = p.GetValue(this, null);
                    // A null value writes no attribute at all.
                    if (value != null)
                    {
                        pWriter.SetAttr(p.Name, value.ToString());
                    }
                }
            }
            SaveChildren(pWriter);
            pWriter.EndBlock();
        }
        
        public virtual void SaveChildren(SerializationWriter pWriter)
        {
        }

        public virtual void Restore(SerializationReader pReader)
        {
            while (!(pReader.State == SerializationReader.ReaderState.BlockStart && pReader.BlockName == this.SerializationKey))
                pReader.Read();

            IEnumerable<PropertyInfo> properties = IntrospectionExtensions.GetTypeInfo(GetType()).DeclaredProperties;
            foreach (PropertyInfo p in properties)
            {
                if (!p.Name.Contains("SeriaizationKey"))
                {
                    try
                    {
                        string svalue = pReader.GetAttr(p.Name);
                        Type pType = p.PropertyType;

                        // Only these property types are converted; any other type, such as an
                        // enum, is left untouched. Any conversion or reader failure is swallowed,
                        // and the property keeps its prior value.
                        if (pType == typeof(string))
                            p.SetValue(this, svalue);
                        else if (pType == typeof(double))
                            p.SetValue(this, Convert.ToDouble(svalue));
                        else if (pType == typeof(Int32))
                            p.SetValue(this, Convert.ToInt32(svalue));
                        else if (pType == typeof(bool))
                            p.SetValue(this, Convert.ToBoolean(svalue));
                        else if (pType == typeof(Guid))
                            p.SetValue(this, Guid.Parse(svalue));
                        else if (pType == typeof(DateTime))
                            p.SetValue(this, DateTime.Parse(svalue));
                    }
                    catch { }
                }
            }
            // Moves off the block start before the children are restored, so each child is found
            // by its own forward scan rather than stopping on this block.
            pReader.Read();
            RestoreChildren(pReader);
        }

        public virtual void RestoreChildren(SerializationReader pReader)
        {
        }
    }
}
