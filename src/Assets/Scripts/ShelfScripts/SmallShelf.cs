/*
 * Holds up to four item stacks. An incoming item first merges into a stack of the same item that
 * is below its maximum. Otherwise it fills the first empty slot. The method returns false if
 * neither is possible.
 */
using UnityEngine;

public class SmallShelf : MonoBehaviour
{
    [SerializeField] private InventoryItem[] shelfInventory = new InventoryItem[4];

    public bool AddItemToShelf(InventoryItem newItem)
    {


        for (int i = 0; i < shelfInventory.Length; i++)
        {
            // The ?. turns an empty slot into a null comparison.
            if (shelfInventory[i]?.item == newItem.item && shelfInventory[i].GetQuantity() != shelfInventory[i].GetMaxQuantity())
            {
                shelfInventory[i].AddToQuantity(newItem.GetQuantity());

                return true;
            }
        }

        for (int i = 0; i < shelfInventory.Length; i++)
        {
            if (shelfInventory[i] == null)
            {
                shelfInventory[i] = newItem;

                return true;
            }
        }

        return false;
    }
}
