// Stand-in for the rest of the engine that the mods touch: gizmos, the post-processing stack's volumes, profiles
// and effect settings, the serialization attributes and the Unity.* namespaces. Values are held; nothing is drawn.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public static class Gizmos
    {
        public static Color color { get; set; } = Color.white;
        public static Matrix4x4 matrix { get; set; } = Matrix4x4.identity;
        public static void DrawWireCube(Vector3 center, Vector3 size) { }
    }
}

namespace UnityEngine.Serialization
{
    /// <summary>TalneLin names only this namespace (a using directive).</summary>
    [AttributeUsage(AttributeTargets.Field, AllowMultiple = true)]
    public sealed class FormerlySerializedAsAttribute : Attribute { }
}

namespace UnityEngine.Rendering.PostProcessing
{
    public abstract class ParameterOverride
    {
        public bool overrideState;
    }
    public class ParameterOverride<T> : ParameterOverride
    {
        public T value;
    }
    public sealed class FloatParameter : ParameterOverride<float> { }
    public sealed class BoolParameter : ParameterOverride<bool> { }
    public sealed class ColorParameter : ParameterOverride<Color> { }

    /// <summary>One effect's settings; its parameters are the ParameterOverride fields of the type.</summary>
    public class PostProcessEffectSettings : ScriptableObject
    {
        public BoolParameter enabled = new BoolParameter { value = false, overrideState = true };
    }

    public sealed class PostProcessProfile : ScriptableObject
    {
        public List<PostProcessEffectSettings> settings = new List<PostProcessEffectSettings>();
        public bool isDirty = true;
        public PostProcessEffectSettings AddSettings(PostProcessEffectSettings effect)
        {
            if (HasSettings(effect.GetType())) throw new InvalidOperationException("An effect of type " + effect.GetType().Name + " is already in the profile");
            settings.Add(effect);
            isDirty = true;
            return effect;
        }
        public bool HasSettings(Type type) => settings.Any(s => s && s.GetType() == type);
    }

    public sealed class PostProcessVolume : MonoBehaviour
    {
        public PostProcessProfile sharedProfile;
        PostProcessProfile instanced;
        /// <summary>Reading gives this volume its own copy of the shared profile, as in the engine.</summary>
        public PostProcessProfile profile
        {
            get
            {
                if (!instanced && sharedProfile)
                {
                    instanced = ScriptableObject.CreateInstance<PostProcessProfile>();
                    instanced.name = sharedProfile.name;
                    instanced.settings.AddRange(sharedProfile.settings.Select(s => (PostProcessEffectSettings)Object.Instantiate(s)));
                }
                else if (!instanced) instanced = ScriptableObject.CreateInstance<PostProcessProfile>();
                return instanced;
            }
            set => instanced = value;
        }
    }
}

namespace Unity.Collections
{
    /// <summary>GarviRio names only this namespace (a using directive).</summary>
    [AttributeUsage(AttributeTargets.Field | AttributeTargets.Parameter)]
    public sealed class ReadOnlyAttribute : Attribute { }
}
