/*
 * Harmony patches that push the plugin's config values into the game. After a spray bottle's
 * Start, a weed killer gets its tank field set from the config. Shrink speeds passed to
 * ResizeMatrix are scaled before the original runs. After the terminal sets item sales, the Weed
 * Killer's price is overwritten.
 */
using HarmonyLib;
using UnityEngine;

namespace BetterWeedKiller
{
    [HarmonyPatch(typeof(SprayPaintItem))]
    public class WeedKillerPatch
    {
        [HarmonyPatch("Start")]
        [HarmonyPostfix]
        public static void IncreaseFuelPostfix(SprayPaintItem __instance)
        {
            if (__instance.isWeedKillerSprayBottle)
            {
                Traverse.Create(__instance).Field("sprayCanTank").SetValue(Plugin.FuelMultiplier.Value);
            }
        }

        [HarmonyPatch("ResizeMatrix")]
        [HarmonyPrefix]
        public static void IncreaseDamagePrefix(ref float shrinkSpeed, bool shrink)
        {
            if (shrink)
            {
                // Growing is left alone; for example, a shrink speed of 0.5 with a multiplier of 2
                // becomes 1.
                shrinkSpeed = shrinkSpeed * Plugin.KillSpeedMultiplier.Value;
            }
        }
    }
    [HarmonyPatch(typeof(Terminal))]
    internal class PricePatch
    {
        [HarmonyPatch("SetItemSales")]
        [HarmonyPostfix]
        private static void Postfix_SetPrice(Terminal __instance)
        {
            foreach (var item in __instance.buyableItemsList)
            {
                // The name match ignores case, and the loop stops at the first match.
                if (item != null && item.itemName.Equals("Weed Killer", System.StringComparison.OrdinalIgnoreCase))
                {
                    item.creditsWorth = Plugin.WeedKillerPrice.Value;
                    Debug.Log($"[WeedKillerTweaks] Set {item.itemName} price to {item.creditsWorth}");
                    break;
                }
            }
        }
    }
}
