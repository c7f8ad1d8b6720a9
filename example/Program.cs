// Does Unity's part, as Unity is not on this machine: builds the scene as a scene file would,
// sends Awake and Start, then turns each typed line into a button press and runs one frame.
using System;
using System.Reflection;
using UnityEngine;

public class Scene
{
    public Shop shop = new Shop();
    public Demo demo = new Demo();

    public Scene()
    {
        demo.CheckNoloadVideoDialog = new GameObject();
        demo.checkNetwork = new GameObject();
        demo.checkNetwork.SetActive(false);
        Send(shop, "Awake");
        Send(demo, "Awake");
        Send(demo, "Start");
    }

    /// <summary>
    /// Sends a message such as Awake by name, as Unity does.
    /// </summary>
    public static void Send(object target, string message)
    {
        target.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(target, null);
    }

    /// <summary>
    /// One typed line: the device's network, or a button of Demo; then one frame.
    /// </summary>
    public string Press(string line)
    {
        if(line == "offline" || line == "online")
        {
            Application.internetReachability = line == "offline" ? NetworkReachability.NotReachable : NetworkReachability.ReachableViaLocalAreaNetwork;
        }
        else
        {
            MethodInfo button = typeof(Demo).GetMethod(line, BindingFlags.Instance | BindingFlags.Public | BindingFlags.DeclaredOnly, null, Type.EmptyTypes, null);
            if(button == null)
            {
                Console.WriteLine("Demo has no button " + line);
            }
            else
            {
                button.Invoke(demo, null);
            }
        }
        Send(demo, "Update");
        return "no-video dialog: " + demo.CheckNoloadVideoDialog.activeSelf + ", offline dialog: " + demo.checkNetwork.activeSelf + ", coins: " + shop.coins;
    }

    public static void Main()
    {
        Scene scene = new Scene();
        string line;
        while((line = Console.ReadLine()) != null)
        {
            Console.WriteLine(scene.Press(line.Trim()));
        }
    }
}
