// Stand-in for the host library's schema: each element kind (by schema key) and its attributes with
// defaults. The table is read from the element classes' own static cDefaults... lists (name, default, ...;
// a class may hold several, in partial files), a class's lists adding to those of its base classes.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace PPL_Lib
{
    public partial class PPLSchema
    {
        private static readonly Dictionary<string, Type> cTypes = new Dictionary<string, Type>();
        private static PPLSchema cDefault;

        public PPLGridModel.Model Model = new PPLGridModel.Model();

        static PPLSchema()
        {
            foreach (Type lType in typeof(PPLElement).Assembly.GetTypes())
            {
                if (typeof(PPLElement).IsAssignableFrom(lType) && !lType.IsAbstract && lType.IsPublic)
                    cTypes[PPLElement.SchemaNameOf(lType)] = lType;
            }
        }

        public PPLSchema()
        {
            foreach (KeyValuePair<string, Type> lPair in cTypes)
            {
                PPLGridModel.Object lObject = new PPLGridModel.Object { cKey = lPair.Key };
                List<Type> lChain = new List<Type>();
                for (Type t = lPair.Value; t != null && t != typeof(object); t = t.BaseType) lChain.Insert(0, t);
                foreach (FieldInfo lField in lChain.SelectMany(t => t.GetFields(BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Static | BindingFlags.DeclaredOnly)))
                {
                    object[] lDefaults = lField.Name.StartsWith("cDefaults") ? lField.GetValue(null) as object[] : null;
                    if (lDefaults == null) continue;
                    for (int i = 0; i + 1 < lDefaults.Length; i += 2)
                    {
                        string lName = (string)lDefaults[i];
                        lObject.cAttributes.RemoveAll(a => a.cAttrName == lName);
                        PPLGridModel.Attribute lAttr = lObject.AddAttrDef(lName, lName, PPLGridModel.Attribute.TypeOf(lDefaults[i + 1]), 10);
                        lAttr.cDefaultValue = lDefaults[i + 1];
                    }
                }
                Model.cObjects[lPair.Key] = lObject;
            }
        }

        /// <summary>The schema elements fall back on when made without one.</summary>
        public static PPLSchema Default
        {
            get { return cDefault ?? (cDefault = new PPLSchema()); }
        }

        public static Type TypeOf(string pKey)
        {
            Type lType;
            return cTypes.TryGetValue(pKey, out lType) ? lType : null;
        }

        public static IEnumerable<string> Keys
        {
            get { return cTypes.Keys.ToList(); }
        }
    }
}
