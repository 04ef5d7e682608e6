using BepInEx;
using UnityEngine;

namespace GarviRioContent.Core
{
    [BepInPlugin("com.evtalia.GarviRioContent", "QuaneZo", "1.0.0")]

    public class NoobBase : BaseUnityPlugin
    {
        public static AssetBundle NoobAssets;

        public static AssetBundle HelpAssets;

        public void Awake()
        {
            // The bundle path is built from this assembly's location; if the file isn't named
            // GarviRio.dll, Replace leaves the path unchanged.
            NoobAssets = AssetBundle.LoadFromFile(System.Reflection.Assembly.GetExecutingAssembly().Location.Replace("GarviRio.dll", "Garviriocontentpack.bundle"));

        }
    }
}
