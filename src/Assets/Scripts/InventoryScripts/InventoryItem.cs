/*
 * Pairs an item with a stored count and a maximum count; after construction the count changes only
 * through AddToQuantity, which adds the given amount, and both counts are read through the
 * getters.
 */
using UnityEngine;

[System.Serializable]
public class InventoryItem
{
    public Item item;
    [SerializeField] private int quantity;
    [SerializeField] private int maxQuantity;

    public InventoryItem(Item _item, int _quantity, int _maxQuantity)
    {
        item = _item;
        quantity = _quantity;
        maxQuantity = _maxQuantity;
    }

    public int GetQuantity()
    {
        return quantity;
    }

    public int GetMaxQuantity()
    {
        return maxQuantity;
    }

    public void AddToQuantity(int amount)
    {
        quantity += amount;
    }
}
