using BepInEx;
using HarmonyLib;
using UnityEngine;
using BepInEx.Configuration;

namespace BetterWeedKiller
{
    [BepInPlugin("com.daltavan.WeedKillerUtils", "WeedKillerUtils", "1.0.0")]
    public class Plugin : BaseUnityPlugin
    {
        /// <summary>
        /// The patches read .Value on each call, so they use the current setting.
        /// </summary>
        public static ConfigEntry<float> FuelMultiplier;
        public static ConfigEntry<float> KillSpeedMultiplier;
        public static ConfigEntry<int> WeedKillerPrice;

        void Awake()
        {
            // Bind returns the value saved in the config file and writes the default only when
            // none is saved.
            FuelMultiplier = Config.Bind(
            "General",          // The category name (usually "General")
            "Tank Capacity Multiplier",    // The name of the variable in the config
            1.0f,               // The default value
            "How much more fuel the Weed Killer has.");   // The description that appears in the config file
            KillSpeedMultiplier = Config.Bind(
            "General",          // The category name (usually "General")
            "Effectiveness Multiplier",    // The name of the variable in the config
            1.0f,               // The default value
            "How much faster the weeds get killed."); // The description that appears in the config file
            WeedKillerPrice = Config.Bind(
            "General",
            "Price",
            20,
            "The price of the Weed Killer in the terminal store.");

            var harmony = new Harmony("com.daltavan.WeedKillerUtils");
            // PatchAll applies every [HarmonyPatch] class in this assembly, including
            // RoundStartPatch in another namespace.
            harmony.PatchAll();
            
            Logger.LogInfo("WeedKillerUtils Loaded!");
        }
    }
}
