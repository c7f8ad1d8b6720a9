// Stand-in for the Unity engine, which is not on this machine: only the members this project calls.
using System.Collections;

namespace UnityEngine
{
    public class MonoBehaviour
    {
        // Runs the coroutine to its end at once.
        public void StartCoroutine(IEnumerator routine)
        {
            while(routine.MoveNext())
            {
            }
        }
    }

    public class GameObject
    {
        public bool activeSelf { get; private set; } = true;

        public void SetActive(bool value)
        {
            activeSelf = value;
        }
    }

    public enum NetworkReachability
    {
        NotReachable,
        ReachableViaLocalAreaNetwork
    }

    public static class Application
    {
        // Stands for the device's network: the host's part sets it.
        public static NetworkReachability internetReachability = NetworkReachability.ReachableViaLocalAreaNetwork;
    }
}

namespace UnityEngine.UI
{
}
