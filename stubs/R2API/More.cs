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
        public static ArtifactDef FindArtifact(int[] compounds) => codes.FirstOrDefault(p => p.Value.ArtifactCompounds.SequenceEqual(compounds)).Key;
    }
}

namespace R2API.ScriptableObjects
{
    /// <summary>A 3x3 code of compound values, row by row.</summary>
    public class ArtifactCode : ScriptableObject
    {
        public Vector3Int topRow, middleRow, bottomRow;
        public int[] ArtifactCompounds => new[] { topRow.x, topRow.y, topRow.z, middleRow.x, middleRow.y, middleRow.z, bottomRow.x, bottomRow.y, bottomRow.z };
    }
}

namespace R2API.AddressReferencedAssets
{
    /// <summary>An asset given directly or by its address, loaded on first use.</summary>
    public class AddressReferencedAsset<T> where T : UnityEngine.Object
    {
        T asset;
        public string Address { get; }
        public T Asset => asset ? asset : asset = UnityEngine.AddressableAssets.Addressables.LoadAssetAsync<T>(Address).WaitForCompletion();
        public AddressReferencedAsset(T asset) { this.asset = asset; }
        public AddressReferencedAsset(string address) { Address = address; }
        public static implicit operator AddressReferencedAsset<T>(T asset) => new AddressReferencedAsset<T>(asset);
        public static implicit operator AddressReferencedAsset<T>(string address) => new AddressReferencedAsset<T>(address);
        public static implicit operator T(AddressReferencedAsset<T> reference) => reference?.Asset;
    }
}

namespace R2API.ContentManagement
{
    public static class R2APIContentManager
    {
        /// <summary>The content R2API hands the game through its own provider.</summary>
        public static ContentPack ManagedContentPack => R2APIContentPackProvider.pack;
    }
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
        public static TReturn GetFieldValue<TReturn>(this Type staticType, string fieldName) => (TReturn)Field(staticType, fieldName).GetValue(null);
        public static void SetFieldValue<TValue>(this object instance, string fieldName, TValue value) => Field(instance.GetType(), fieldName).SetValue(instance, value);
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
