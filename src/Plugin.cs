/*
 * Once the plugin loads, it applies every Harmony patch in this assembly, including the HookArm
 * prefix, then logs a message.
 */
using BepInEx;
using HarmonyLib;
using UnityEngine;

namespace WallGrappleMod
{
    [BepInPlugin("com.ultrakill.wallgrapple", "Everything is Whippable Clone", "1.0.0")]
    public class Plugin : BaseUnityPlugin
    {
        private void Awake()
        {
            var harmony = new Harmony("com.ultrakill.wallgrapple");
            harmony.PatchAll();
            
            Logger.LogInfo("Everything is Whippable Clone загружен!");
        }
    }
}
