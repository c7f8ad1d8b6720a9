using System.Collections;
using UnityEngine;

public class Shop : MonoBehaviour
{
    public static Shop _instance;
    public int coins;
    public int videoReward = 100;

    /// <summary>
    /// The first instance wins; later copies leave _instance unchanged.
    /// </summary>
    private void Awake()
    {
        if(_instance == null)
        {
            _instance = this;
        }
    }

    /// <summary>
    /// Pays the reward for a watched video.
    /// </summary>
    public IEnumerator Video()
    {
        coins += videoReward;
        yield break;
    }
}
