/*
 * An asset that tags an item with one of six item kinds.
 */
using UnityEngine;

public class Item : ScriptableObject
{
    public ItemType itemType;

    public enum ItemType
    {
        GrowingMedium,
        WateringCan,
        Seed,
        GrowLight,
        LightStand,
        Clippers
    }
}
