// The hosts' part: the loader creates the plug-in and calls Awake, then the game plays a round.
using System;
using System.Reflection;
using BetterWeedKiller;
using HarmonyLib;

typeof(Plugin).GetMethod("Awake", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(new Plugin(), null);
new StartOfRound().Start();

var bottle = new SprayPaintItem { isWeedKillerSprayBottle = true };
bottle.Start();
bottle.ResizeMatrix(0.1f, true);
Console.WriteLine($"Tank: {Traverse.Create(bottle).Field("sprayCanTank").GetValue()}, weeds: {bottle.weedSize}");

var items = new[] { new Item { itemName = "Shovel", creditsWorth = 30 }, new Item { itemName = "Weed Killer", creditsWorth = 25 } };
new Terminal { buyableItemsList = items }.SetItemSales();
foreach (var item in items)
    Console.WriteLine($"{item.itemName}: {item.creditsWorth}");
