// The scene that Unity would load (network host, hotbar UI, player, pot, packaging table), and its frames.
using System;
using System.Collections.Generic;
using System.Linq;
using TMPro;
using Unity.Netcode;
using UnityEngine;
using UnityEngine.UI;
using static Item.ItemType;

public class Scene
{
    /// <summary>
    /// Only objects receive Start and Update messages; models are the inactive parts whose active
    /// flags Active reports.
    /// </summary>
    private readonly List<GameObject> objects = new List<GameObject>();
    private readonly List<GameObject> models = new List<GameObject>();
    /// <summary>
    /// Index i of labels and backgrounds belongs to hotbar slot i, and ToString reads them in that
    /// order.
    /// </summary>
    private readonly TMP_Text[] labels = new TMP_Text[6];
    private readonly Image[] backgrounds = new Image[6];
    private readonly InventoryManagerSyveren player;
    private readonly Collider pot;
    public readonly PackagingTable table;

    public Scene()
    {
        // A NetworkManager created later replaces this one as NetworkManager.Singleton.
        new GameObject("NetworkManager").AddComponent<NetworkManager>().StartHost();

        ItemSlotUI[] slots = new ItemSlotUI[6];
        // Fill stores the array reference, so the slots assigned in the loop below are the ones
        // the manager sees.
        SceneLoader.Fill(Add("HotbarUI").AddComponent<InventoryUIManager>(), "inventorySlots", slots);
        for (int i = 0; i < 6; i++)
        {
            GameObject slot = new GameObject("Slot" + i);
            slots[i] = slot.AddComponent<ItemSlotUI>();
            SceneLoader.Fill(slots[i], "itemTXT", labels[i] = slot.AddComponent<TMP_Text>());
            SceneLoader.Fill(slots[i], "background", backgrounds[i] = slot.AddComponent<Image>());
        }

        player = Add("Player").AddComponent<InventoryManagerSyveren>();
        // This order sets the keys: Alpha1 GrowingMedium, Alpha2 Seed, Alpha3 WateringCan, Alpha4
        // LightStand, Alpha5 GrowLight, Alpha6 Clippers.
        Item.ItemType[] hotbar = { GrowingMedium, Seed, WateringCan, LightStand, GrowLight, Clippers };
        SceneLoader.Fill(player, "hotbar", hotbar.Select(type => new Item { name = type.ToString(), itemType = type }).ToArray());

        GameObject potObject = Add("Pot");
        potObject.AddComponent<ControlScript>();
        BasicPotNetworked basicPot = potObject.AddComponent<BasicPotNetworked>();
        // The collider shares an object with ControlScript, so the player's trigger handlers find
        // it with GetComponent.
        pot = potObject.AddComponent<Collider>();
        // Each name must match a BasicPotNetworked field, or GetField returns null and Fill
        // throws.
        foreach (string part in new[] { "growMedium", "plant", "lightStand", "growLight" }) SceneLoader.Fill(basicPot, part, Model(part));

        table = Add("PackagingTable").AddComponent<PackagingTable>();
        SceneLoader.Fill(table, "weed", Enumerable.Range(1, 4).Select(i => Model("weed" + i)).ToArray());
        SceneLoader.Fill(table, "weedPacked", Enumerable.Range(1, 4).Select(i => Model("weedPacked" + i)).ToArray());
        SceneLoader.Fill(table, "amountInHand", 3);

        // Start is sent only after every field is filled, in the order the objects were added,
        // HotbarUI first.
        objects.ForEach(o => o.SendMessage("Start"));
    }

    private GameObject Add(string name)
    {
        objects.Add(new GameObject(name));
        return objects.Last();
    }

    private GameObject Model(string name)
    {
        models.Add(new GameObject(name));
        // Models start inactive, so Active lists only parts that play has turned on.
        models.Last().SetActive(false);
        return models.Last();
    }

    // Each word is a key going down in this frame, or the player walking into ("enter") or out of ("exit") the pot's trigger.
    public void Frame(string line)
    {
        string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        // Trigger events are sent before Update, so a key on the same line acts on the new trigger
        // state, as in "enter E".
        if (words.Contains("enter")) player.gameObject.SendMessage("OnTriggerEnter", pot);
        if (words.Contains("exit")) player.gameObject.SendMessage("OnTriggerExit", pot);
        // Every other word must be a KeyCode name or Enum.Parse throws; keysDown is replaced each
        // frame.
        Input.keysDown = words.Except(new[] { "enter", "exit" }).Select(Enum.Parse<KeyCode>).ToArray();
        objects.ForEach(o => o.SendMessage("Update"));
    }

    /// <summary>
    /// Names come in creation order: growMedium, plant, lightStand, growLight, then weed1 to weed4
    /// and weedPacked1 to weedPacked4.
    /// </summary>
    public string Active() => string.Join(" ", models.Where(model => model.activeSelf).Select(model => model.name));

    /// <summary>
    /// A slot whose background is green is bracketed; after Alpha3 this gives "[WateringCan]".
    /// </summary>
    public override string ToString() => $"held: {player.currentItem?.name} | hotbar: "
        + string.Join(" ", labels.Select((label, i) => backgrounds[i].color.Equals(Color.green) ? $"[{label.text}]" : label.text))
        + " | active: " + Active();
}
