/*
 * A single hotbar slot. It shows an item name as text and marks selection by tinting its
 * background green, or white when not selected.
 */
using TMPro;
using UnityEngine;
using UnityEngine.UI;

public class ItemSlotUI : MonoBehaviour
{
    [SerializeField] private TMP_Text itemTXT;
    [SerializeField] private Image background;

    public string itemName;

    public void SetInfo(string newItemName)
    {
        itemName = newItemName;
        itemTXT.text = itemName;
    }

    public void SetSelected(bool isSelected = true)
    {
        if (isSelected)
        {
            background.color = Color.green;
        } else
        {
            background.color = Color.white;
        }
    }
}
