/*
 * Runs a packaging station from local key input. E loads the amount held when the table is empty,
 * or collects the packaged units once nothing unpacked remains. Each P press turns one unpacked
 * unit into a packed one. The two model arrays mirror the counts by showing and hiding objects.
 */
using Unity.Collections;
using Unity.Netcode;
using Unity.Netcode.Components;
using UnityEngine;

public class PackagingTable : MonoBehaviour
{
    [SerializeField]
    private GameObject[] weed;
    [SerializeField]
    private GameObject[] weedPacked;

    public int amountOfProduct;
    public int amountOfPackagedProduct;
    public bool canPackage;
    public int amountInHand;
    public void AddProduct(int _amount)
    {
        amountOfProduct = _amount;
        // Packaging is only enabled when at least one unit was loaded.
        canPackage = amountOfProduct > 0;

        // Shows the first _amount unpacked models, so weed must have at least that many entries.
        for (int i = 0; i < amountOfProduct; i++)
        {
            weed[i].SetActive(true);
        }
    }

    void Update()
    {
        if (Input.GetKeyDown(KeyCode.P) && canPackage)
        {
            // Example: with 3 units, P leaves 2 unpacked and 1 packed, hides weed[2] and shows
            // weedPacked[0].
            amountOfProduct--;
            amountOfPackagedProduct++;
            if (amountOfProduct == 0) canPackage = false;
            weed[amountOfProduct].SetActive(false);
            weedPacked[amountOfPackagedProduct-1].SetActive(true);
        }

        if (Input.GetKeyDown(KeyCode.E))
        {
            // After loading a positive amount, amountOfProduct is above zero, so the next check
            // cannot also run on the same press.
            if (amountOfPackagedProduct == 0 && amountOfProduct == 0)
            {
                AddProduct(amountInHand);
            }
            if (amountOfProduct == 0 && amountOfPackagedProduct > 0)
            {
                // The returned count is not used here.
                TakePackagedProducts();
            }
        }
    }

    public int TakePackagedProducts()
    {
        // Hides every packed model, not only the ones that were shown.
        for (int i = 0; i < weedPacked.Length; i++)
        {
            weedPacked[i].SetActive(false);
        }

        int returnInt = amountOfPackagedProduct;

        amountOfPackagedProduct = 0;
        canPackage = false; // Disable packaging table
        return returnInt; // Return the number of packaged products to add to inventory
    }
}
