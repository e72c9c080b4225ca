// Stand-in for the Unity Analytics service (namespace UnityEngine.Analytics): nothing is sent
// anywhere; each event is printed and its name kept.
using System;
using System.Collections.Generic;

namespace UnityEngine.Analytics
{
    public static class Analytics
    {
        public static readonly List<string> Sent = new List<string>();

        public static void CustomEvent(string customEventName)
        {
            Console.WriteLine("analytics event: " + customEventName);
            Sent.Add(customEventName);
        }
    }
}
