/*
 * Drives a whole Scene through frames of key presses and trigger events, then checks which models
 * are active, what the hotbar shows and what the table gives back. Play builds a fresh Scene and
 * feeds it the frames in order; Shows splits Active into model names. Keys Alpha1 to Alpha6 select
 * GrowingMedium, Seed, WateringCan, LightStand, GrowLight and Clippers, and the tests press E
 * after each selection.
 */
using System.Linq;
using Unity.Netcode;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class GameTests
{
    private static Scene Play(params string[] frames)
    {
        Scene scene = new Scene();
        foreach (string frame in frames) scene.Frame(frame);
        return scene;
    }

    private static bool Shows(Scene scene, string model) => scene.Active().Split(' ').Contains(model);

    [Fact]
    public void PotGrowsAndIsHarvested()
    {
        // Inside the pot's trigger the player adds medium, seed, water, stand and light, in that
        // order.
        Scene scene = Play("enter", "E", "Alpha2", "E", "Alpha3", "E", "Alpha4", "E", "Alpha5", "E");
        // StartsWith is used because the table's models follow the pot's in Active.
        Assert.StartsWith("growMedium plant lightStand growLight ", scene.Active());
        scene.Frame("Alpha6");
        scene.Frame("E");
        // Clippers and E removed only the plant; medium, stand and light stay on.
        Assert.StartsWith("growMedium lightStand growLight ", scene.Active());
        // The harvest took the water too: a new plant must be watered before it is cut.
        foreach (string frame in new[] { "Alpha2", "E", "Alpha6", "E" }) scene.Frame(frame);
        Assert.True(Shows(scene, "plant"));
    }

    [Fact]
    public void PotRefusesStepsOutOfOrder()
    {
        // A seed without grow medium is refused.
        Assert.False(Shows(Play("enter", "Alpha2", "E"), "plant"));
        // A light without a stand is refused.
        Assert.False(Shows(Play("enter", "Alpha5", "E"), "growLight"));
        // No water was given, so the harvest is refused and the plant stays.
        Assert.True(Shows(Play("enter", "E", "Alpha2", "E", "Alpha4", "E", "Alpha5", "E", "Alpha6", "E"), "plant"));
        // No light was added, so the plant stays.
        Assert.True(Shows(Play("enter", "E", "Alpha2", "E", "Alpha3", "E", "Alpha6", "E"), "plant"));
        // The water came before the seed, when there was no plant, so it did nothing and the
        // harvest is refused.
        Assert.True(Shows(Play("enter", "E", "Alpha3", "E", "Alpha2", "E", "Alpha4", "E", "Alpha5", "E", "Alpha6", "E"), "plant"));
    }

    [Fact]
    public void PotIgnoresPlayerWhoLeftOrNoHost()
    {
        // The player leaves the trigger before E, so no grow medium appears.
        Assert.False(Shows(Play("enter", "exit", "E"), "growMedium"));
        Scene scene = new Scene();
        // This manager becomes Singleton without StartHost, so IsListening is false and the pot
        // ignores E.
        new GameObject("NetworkManager").AddComponent<NetworkManager>();
        scene.Frame("enter");
        scene.Frame("E");
        Assert.False(Shows(scene, "growMedium"));
    }

    [Fact]
    public void NumberKeyMovesHighlightAndHeldItem()
    {
        // Active is empty because nothing was placed.
        Assert.Equal("held: WateringCan | hotbar: GrowingMedium Seed [WateringCan] LightStand GrowLight Clippers | active: ",
            Play("Alpha3").ToString());
    }

    [Fact]
    public void TableLoadsPacksAndGivesBackProduct()
    {
        // No enter is sent, so the pot's models stay off and only the table's models show here.
        Assert.Equal("weed1 weed2 weedPacked1", Play("E", "P").Active());
        Scene scene = Play("E", "P", "P", "P", "P");
        Assert.Equal("weedPacked1 weedPacked2 weedPacked3", scene.Active());
        scene.Frame("E");
        Assert.Equal("", scene.Active());
        // Two presses of P give back 2 packaged products.
        Assert.Equal(2, Play("E", "P", "P").table.TakePackagedProducts());
    }

    [Fact]
    public void ShelfStacksSameKindAndRefusesWhenFull()
    {
        Item seed = new Item(), clippers = new Item();
        SmallShelf shelf = new GameObject("Shelf").AddComponent<SmallShelf>();
        InventoryItem seeds = new InventoryItem(seed, 2, 10), fullClippers = new InventoryItem(clippers, 10, 10);
        Assert.True(shelf.AddItemToShelf(seeds));
        Assert.True(shelf.AddItemToShelf(new InventoryItem(seed, 3, 10)));
        // The second seed stack merged into the first: 2 + 3 = 5.
        Assert.Equal(5, seeds.GetQuantity());
        Assert.True(shelf.AddItemToShelf(fullClippers));
        Assert.True(shelf.AddItemToShelf(new InventoryItem(clippers, 1, 10)));
        // A full stack stays at 10, yet the add still reports success.
        Assert.Equal(10, fullClippers.GetQuantity());
        Assert.True(shelf.AddItemToShelf(new InventoryItem(new Item(), 1, 10)));
        // One more new kind fits, and the next is refused.
        Assert.False(shelf.AddItemToShelf(new InventoryItem(new Item(), 1, 10)));
    }
}
