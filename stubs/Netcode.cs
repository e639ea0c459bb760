// Stand-in for Netcode for GameObjects (Unity.Netcode): one host in this process with no remote clients,
// so an Rpc method simply runs where it is called; nothing is forwarded.
using UnityEngine;

namespace Unity.Collections { }

namespace Unity.Netcode.Components { }

namespace Unity.Netcode
{
    public class NetworkManager : MonoBehaviour
    {
        public static NetworkManager Singleton;

        public bool IsListening { get; private set; }

        public NetworkManager() { Singleton = this; }

        /// <summary>
        /// Only sets IsListening; Netcode's starts server and client.
        /// </summary>
        public bool StartHost() => IsListening = true;
    }

    public class NetworkBehaviour : MonoBehaviour
    {
        public NetworkManager NetworkManager => NetworkManager.Singleton;
    }

    public enum SendTo { Server, ClientsAndHost }

    public class RpcAttribute : System.Attribute
    {
        public RpcAttribute(SendTo target) { }
    }
}
