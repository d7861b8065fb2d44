// Stand-in for the Unity engine: only what the plug-in calls.
using System;

namespace UnityEngine
{
    public class MonoBehaviour { }

    public static class Debug
    {
        public static void Log(object message) => Console.WriteLine(message);
    }
}
