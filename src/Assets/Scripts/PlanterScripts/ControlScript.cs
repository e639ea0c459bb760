/*
 * Each frame, while a player is set and holds an item, a press of E sends one pot action chosen by
 * that item's type. The request goes to the server. The server checks that the network is running
 * and relays it to every client and the host. Each of them then calls the matching method on the
 * BasicPotNetworked component of the same object. SetPlayer turns this input on and Reset turns it
 * off. The client-side handlers use the component cached in Start, so Start must have run on every
 * peer before any action arrives.
 */
using Unity.Netcode;
using UnityEngine;

public class ControlScript : NetworkBehaviour
{
    private BasicPotNetworked basicPot;

    public bool canInteract;
    public InventoryManagerSyveren player;

    // Start is called before the first frame update
    void Start()
    {
        // Cached once here; every client-side RPC below dereferences it.
        basicPot = GetComponent<BasicPotNetworked>();
    }

    /// <summary>
    /// Called from outside to bind a player; from then on Update polls input for that player.
    /// </summary>
    public void SetPlayer(InventoryManagerSyveren _player)
    {
        player = _player;
        canInteract = true;
    }

    /// <summary>
    /// Clears the binding so Update returns at once. Unity also calls a method with this name when
    /// the component is reset in the editor.
    /// </summary>
    public void Reset()
    {
        player = null;
        canInteract = false;
    }

    void Update()
    {
        // With no player bound, or nothing in hand, no keys are polled at all.
        if (player == null)
        {
            return;
        }
        if (player.currentItem == null)
        {
            return;
        }

        // itemType has one value, so at most one of the branches below matches. One E press
        // therefore sends at most one request.
        Item currentItem = player.currentItem;

        if (currentItem.itemType == Item.ItemType.GrowingMedium)
        {
            if (Input.GetKeyDown(KeyCode.E))
            {
                AddGrowMediumServerRpc();
            }
        }

        if (currentItem.itemType == Item.ItemType.WateringCan)
        {
            if (Input.GetKeyDown(KeyCode.E))
            {
                WaterPlantServerRpc();
            }
        }

        if (currentItem.itemType == Item.ItemType.Seed)
        {
            if (Input.GetKeyDown(KeyCode.E))
            {
                AddSeedServerRpc();
            }
        }

        if (currentItem.itemType == Item.ItemType.GrowLight)
        {
            if (Input.GetKeyDown(KeyCode.E))
            {
                AddGrowLightServerRpc();
            }
        }

        if (currentItem.itemType == Item.ItemType.LightStand)
        {
            if (Input.GetKeyDown(KeyCode.E))
            {
                AddLightStandServerRpc();
            }
        }

        if (currentItem.itemType == Item.ItemType.Clippers)
        {
            if (Input.GetKeyDown(KeyCode.E))
            {
                HarvistPlantServerRpc();    
            }
        }
    }

    /// <summary>
    /// Server half of the watering pair. It only forwards, so every peer applies the change through
    /// its own pot component.
    /// </summary>
    [Rpc(SendTo.Server)]
    private void WaterPlantServerRpc()
    {
        // Skips the relay when no network session is active.
        if (NetworkManager == null || !NetworkManager.IsListening)
        {
            return;
        }
        WaterPlantClientRpc();
    }

    /// <summary>
    /// ClientsAndHost includes the host, so the host applies the pot change once as a client as
    /// well.
    /// </summary>
    [Rpc(SendTo.ClientsAndHost)]
    private void WaterPlantClientRpc()
    {
        if (NetworkManager == null || !NetworkManager.IsListening)
        {
            return;
        }

        // I'm forwarding a call on every client to a local behaviour
        basicPot.WaterPlant();
    }

    /// <summary>
    /// Same server-to-everyone relay as watering, for adding a seed.
    /// </summary>
    [Rpc(SendTo.Server)]
    private void AddSeedServerRpc()
    {
        if (NetworkManager == null || !NetworkManager.IsListening)
        {
            return;
        }
        AddSeedClientRpc();
    }

    [Rpc(SendTo.ClientsAndHost)]
    private void AddSeedClientRpc()
    {
        if (NetworkManager == null || !NetworkManager.IsListening)
        {
            return;
        }

        // I'm forwarding a call on every client to a local behaviour
        basicPot.AddSeed();
    }

    /// <summary>
    /// Relay for adding growing medium.
    /// </summary>
    [Rpc(SendTo.Server)]
    private void AddGrowMediumServerRpc()
    {
        if (NetworkManager == null || !NetworkManager.IsListening)
        {
            return;
        }
        AddGrowMediumClientRpc();
    }

    [Rpc(SendTo.ClientsAndHost)]
    private void AddGrowMediumClientRpc()
    {
        if (NetworkManager == null || !NetworkManager.IsListening)
        {
            return;
        }

        // I'm forwarding a call on every client to a local behaviour
        basicPot.AddGrowMedium();
    }

    /// <summary>
    /// Relay for adding a grow light.
    /// </summary>
    [Rpc(SendTo.Server)]
    private void AddGrowLightServerRpc()
    {
        if (NetworkManager == null || !NetworkManager.IsListening)
        {
            return;
        }
        AddGrowLightClientRpc();
    }

    [Rpc(SendTo.ClientsAndHost)]
    private void AddGrowLightClientRpc()
    {
        if (NetworkManager == null || !NetworkManager.IsListening)
        {
            return;
        }

        // I'm forwarding a call on every client to a local behaviour
        basicPot.AddGrowLight();
    }

    /// <summary>
    /// Relay for adding a light stand.
    /// </summary>
    [Rpc(SendTo.Server)]
    private void AddLightStandServerRpc()
    {
        if (NetworkManager == null || !NetworkManager.IsListening)
        {
            return;
        }
        AddLightStandClientRpc();
    }

    [Rpc(SendTo.ClientsAndHost)]
    private void AddLightStandClientRpc()
    {
        if (NetworkManager == null || !NetworkManager.IsListening)
        {
            return;
        }

        // I'm forwarding a call on every client to a local behaviour
        basicPot.AddLightStand();
    }

    /// <summary>
    /// Relay for the clippers action; the method names are used as they stand.
    /// </summary>
    [Rpc(SendTo.Server)]
    private void HarvistPlantServerRpc()
    {
        if (NetworkManager == null || !NetworkManager.IsListening)
        {
            return;
        }
        HarvistPlantClientRpc();
    }

    [Rpc(SendTo.ClientsAndHost)]
    private void HarvistPlantClientRpc()
    {
        if (NetworkManager == null || !NetworkManager.IsListening)
        {
            return;
        }

        // I'm forwarding a call on every client to a local behaviour
        basicPot.HarvistPlant();
    }
}
