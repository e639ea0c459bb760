/*
 * Keeps a static instance that other code reaches to update the hotbar. It highlights the selected
 * slot and writes item names into slots by index.
 */
using UnityEngine;

public class InventoryUIManager : MonoBehaviour
{
    [SerializeField] private ItemSlotUI[] inventorySlots = null;
    [SerializeField] private int selection = 0;

    public static InventoryUIManager instance;

    private void Start()
    {
        if (instance)
        {
            Destroy(this);
        }

        instance = this;

        inventorySlots[selection].SetSelected();
    }

    public void UpdateSelection(int newSelection)
    {
        // The old slot is cleared before the index changes, so only one slot stays highlighted.
        inventorySlots[selection].SetSelected(false);
        selection = newSelection;
        inventorySlots[selection].SetSelected();
    }

    public void UpdateItemSlot(string itemName, int index)
    {
        inventorySlots[index].SetInfo(itemName);
    }
}
