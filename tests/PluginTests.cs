/*
 * Checks the plug-in's patches through the game stubs. A static constructor writes a config file,
 * redirects console output into a buffer and runs Awake once. Each test then calls a stub method
 * and checks the field the patch changed or the text it logged. All tests share one config and one
 * output buffer, so output checks use Contains.
 */
using System;
using System.IO;
using System.Reflection;
using BetterWeedKiller;
using HarmonyLib;
using Xunit;

public class PluginTests
{
    const string ConfigPath = "BepInEx/config/com.daltavan.WeedKillerUtils.cfg";
    static readonly StringWriter Output = new StringWriter();

    // Harmony patches are process-wide, so the plug-in is loaded once, as the loader does.
    static PluginTests()
    {
        Directory.CreateDirectory("BepInEx/config");
        // The file holds only two of the keys, so loading shows both that saved values are read
        // and that a missing default such as Effectiveness Multiplier is appended.
        File.WriteAllText(ConfigPath, "[General]\nTank Capacity Multiplier = 2.5\nPrice = 35\n");
        Console.SetOut(Output);
        typeof(Plugin).GetMethod("Awake", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(new Plugin(), null);
    }

    [Fact]
    public void LoadReadsSavedSettingsAndWritesMissingDefaults()
    {
        Assert.Contains("WeedKillerUtils Loaded!", Output.ToString());
        Assert.Equal(2.5f, Plugin.FuelMultiplier.Value);
        Assert.Contains("# How much faster the weeds get killed.\nEffectiveness Multiplier = 1\n", File.ReadAllText(ConfigPath));
    }

    [Fact]
    public void TankIsSetForWeedKillerOnly()
    {
        var bottle = new SprayPaintItem { isWeedKillerSprayBottle = true };
        var can = new SprayPaintItem();
        bottle.Start();
        can.Start();
        Assert.Equal(2.5f, Traverse.Create(bottle).Field<float>("sprayCanTank").Value);
        Assert.Equal(1f, Traverse.Create(can).Field<float>("sprayCanTank").Value);
    }

    [Fact]
    public void ShrinkingIsSpedUpAndGrowingIsNot()
    {
        // Writing to the shared entry changes the patched shrink step. A shrink of 0.25 from 1
        // becomes 1 − 0.75 = 0.25, while growing still adds only 0.25, giving 0.5.
        Plugin.KillSpeedMultiplier.Value = 3f;
        var weeds = new SprayPaintItem();
        weeds.ResizeMatrix(0.25f, true);
        Assert.Equal(0.25f, weeds.weedSize);
        weeds.ResizeMatrix(0.25f, false);
        Assert.Equal(0.5f, weeds.weedSize);
    }

    [Fact]
    public void PriceIsSetOnFirstWeedKillerOnly()
    {
        // The null entry, the odd-case name and the later exact match check that nulls are
        // skipped, names match regardless of case, and only the first match is priced.
        var items = new[] { new Item { itemName = "Shovel" }, null, new Item { itemName = "weed KILLER" }, new Item { itemName = "Weed Killer" } };
        new Terminal { buyableItemsList = items }.SetItemSales();
        Assert.Equal(new[] { 0, 35, 0 }, new[] { items[0].creditsWorth, items[2].creditsWorth, items[3].creditsWorth });
        Assert.Contains("Set weed KILLER price to 35", Output.ToString());
    }

    [Fact]
    public void RoundStartIsLogged()
    {
        new StartOfRound().Start();
        Assert.Contains("ROUND START DETECTED", Output.ToString());
    }
}
