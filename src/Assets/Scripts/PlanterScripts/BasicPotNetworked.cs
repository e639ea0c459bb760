/*
 * Tracks a pot's growth through four part models and a watered flag. A seed needs grow medium,
 * water needs a plant, and the light needs a stand. HarvistPlant needs the plant, water and light
 * together; it removes the plant and clears the water but leaves the other parts.
 */
using UnityEngine;

public class BasicPotNetworked : MonoBehaviour
{
    [SerializeField] private GameObject growMedium;
    [SerializeField] private GameObject plant;
    [SerializeField] private GameObject lightStand;
    [SerializeField] private GameObject growLight;

    public bool isWatered;

    public void AddGrowMedium()
    {
        growMedium.SetActive(true);
    }

    public void AddSeed()
    {
        if (growMedium.activeSelf) plant.SetActive(true);
    }

    public void WaterPlant()
    {
        if (plant.activeSelf) isWatered = true;
    }

    public void AddLightStand()
    {
        lightStand.SetActive(true);
    }

    public void AddGrowLight()
    {
        if (lightStand.activeSelf) growLight.SetActive(true);
    }

    public void HarvistPlant()
    {
        if (!plant.activeSelf || !isWatered || !growLight.activeSelf) return;
        isWatered = false;
        plant.SetActive(false);
    }
}
