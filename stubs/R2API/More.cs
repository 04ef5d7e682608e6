// Stand-in for R2API's artifact codes, address-referenced assets, content management view and its reflection
// helpers (fields and properties read and written by name, public or not).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using R2API.ScriptableObjects;
using RoR2;
using RoR2.ContentManagement;
using UnityEngine;

namespace R2API
{
    /// <summary>Artifact codes: each artifact's code is kept and can be looked up by its compound values.</summary>
    public static class ArtifactCodeAPI
    {
        public static readonly Dictionary<ArtifactDef, ArtifactCode> codes = new Dictionary<ArtifactDef, ArtifactCode>();
        public static void AddCode(ArtifactDef artifactDef, ArtifactCode artifactCode)
        {
            if (!artifactDef || !artifactCode) return;
            codes[artifactDef] = artifactCode;
        }
    }
}

namespace R2API.ScriptableObjects
{
    /// <summary>A 3x3 code of compound values, row by row.</summary>
    public class ArtifactCode : ScriptableObject
    {
        public Vector3Int topRow, middleRow, bottomRow;
    }
}

namespace R2API.AddressReferencedAssets
{
    /// <summary>TalneLin names only this namespace (a using directive).</summary>
    public class AddressReferencedAsset<T> where T : UnityEngine.Object { }
}

namespace R2API.ContentManagement
{
    /// <summary>DralaTo names only this namespace (a using directive).</summary>
    public static class R2APIContentManager { }
}

namespace R2API.Utils
{
    public static class Reflection
    {
        const BindingFlags All = BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic;
        static FieldInfo Field(Type type, string name)
        {
            for (var t = type; t != null; t = t.BaseType) { var f = t.GetField(name, All | BindingFlags.DeclaredOnly); if (f != null) return f; }
            throw new MissingFieldException(type.FullName, name);
        }
        public static TReturn GetFieldValue<TReturn>(this object instance, string fieldName) => (TReturn)Field(instance.GetType(), fieldName).GetValue(instance);
        /// <summary>Sets the property (or, for a struct's plain value, the field) of that name.</summary>
        public static void SetPropertyValue<TValue>(this object instance, string propName, TValue value)
        {
            for (var t = instance.GetType(); t != null; t = t.BaseType)
            {
                var p = t.GetProperty(propName, All | BindingFlags.DeclaredOnly);
                if (p != null && p.CanWrite) { p.SetValue(instance, value); return; }
                var f = t.GetField(propName, All | BindingFlags.DeclaredOnly);
                if (f != null) { f.SetValue(instance, value); return; }
            }
            throw new MissingMemberException(instance.GetType().FullName, propName);
        }
    }
}
