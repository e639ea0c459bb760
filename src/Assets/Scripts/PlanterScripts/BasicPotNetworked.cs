using UnityEngine;

public class BasicPotNetworked : MonoBehaviour
{
    [SerializeField] private GameObject growMedium;
    [SerializeField] private GameObject plant;
    [SerializeField] private GameObject lightStand;
    [SerializeField] private GameObject growLight;

    public bool hasGrowMedium;
    public bool hasPlant;
    public bool isWatered;
    public bool hasLightStand;
    public bool hasGrowLight;

    public void AddGrowMedium()
    {
        hasGrowMedium = true;
        growMedium.SetActive(true);
    }

    public void AddSeed()
    {
        if (!hasGrowMedium) return;
        hasPlant = true;
        plant.SetActive(true);
    }

    public void WaterPlant()
    {
        if (hasPlant) isWatered = true;
    }

    public void AddLightStand()
    {
        hasLightStand = true;
        lightStand.SetActive(true);
    }

    public void AddGrowLight()
    {
        if (!hasLightStand) return;
        hasGrowLight = true;
        growLight.SetActive(true);
    }

    public void HarvistPlant()
    {
        if (!hasPlant || !isWatered || !hasGrowLight) return;
        hasPlant = false;
        isWatered = false;
        plant.SetActive(false);
    }
}
