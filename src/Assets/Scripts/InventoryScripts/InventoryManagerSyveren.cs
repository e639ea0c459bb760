/*
 * Keeps the player's hotbar of items and the item currently held. Start writes each item's name
 * into the matching UI slot and holds the first item; each Update checks number keys from 1
 * upward, one per hotbar entry, and selects that item and slot. Entering or leaving a trigger
 * whose object has a ControlScript hands this player to it or resets it.
 */
using UnityEngine;

public class InventoryManagerSyveren : MonoBehaviour
{
    [SerializeField] private Item[] hotbar;

    public Item currentItem;

    private void Start()
    {
        for (int i = 0; i < hotbar.Length; i++)
        {
            InventoryUIManager.instance.UpdateItemSlot(hotbar[i].name, i);
        }

        currentItem = hotbar[0];
    }

    private void Update()
    {
        for (int i = 0; i < hotbar.Length; i++)
        {
            if (Input.GetKeyDown(KeyCode.Alpha1 + i))
            {
                currentItem = hotbar[i];
                InventoryUIManager.instance.UpdateSelection(i);
            }
        }
    }

    private void OnTriggerEnter(Collider other)
    {
        ControlScript pot = other.GetComponent<ControlScript>();
        if (pot) pot.SetPlayer(this);
    }

    private void OnTriggerExit(Collider other)
    {
        ControlScript pot = other.GetComponent<ControlScript>();
        if (pot) pot.Reset();
    }
}
