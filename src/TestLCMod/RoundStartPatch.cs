/*
 * Logs a message after StartOfRound's Start runs, marking that a round has begun.
 */
using HarmonyLib;
using UnityEngine;

namespace TestLCMod
{
    [HarmonyPatch(typeof(StartOfRound))]
    public class RoundStartPatch
    {
        [HarmonyPatch("Start")]
        [HarmonyPostfix]
        public static void RoundStartPostfix()
        {
            Debug.Log("ROUND START DETECTED");
        }
    }
}
