// Stand-in for the BepInEx mod loader: only what the plug-in calls.
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using BepInEx.Configuration;
using BepInEx.Logging;
using UnityEngine;

namespace BepInEx
{
    /// <summary>
    /// The name and version arguments are dropped here, while BepInEx keeps them as Name and
    /// Version.
    /// </summary>
    public class BepInPlugin : Attribute
    {
        public string GUID;
        public BepInPlugin(string GUID, string Name, string Version) { this.GUID = GUID; }
    }

    public class BaseUnityPlugin : MonoBehaviour
    {
        protected ConfigFile Config { get; }
        protected ManualLogSource Logger { get; } = new ManualLogSource();

        protected BaseUnityPlugin()
        {
            Config = new ConfigFile("BepInEx/config/" + GetType().GetCustomAttribute<BepInPlugin>().GUID + ".cfg");
        }
    }
}

namespace BepInEx.Logging
{
    public class ManualLogSource
    {
        public void LogInfo(object data) => Console.WriteLine(data);
    }
}

namespace BepInEx.Configuration
{
    public class ConfigEntry<T>
    {
        public T Value;
    }

    public class ConfigFile
    {
        private readonly string path;

        public ConfigFile(string path) { this.path = path; }

        /// <summary>
        /// Each call rereads and rewrites the file and returns a fresh entry, while BepInEx reads
        /// the file once and returns the existing entry for a key already bound.
        /// </summary>
        public ConfigEntry<T> Bind<T>(string section, string key, T defaultValue, string description)
        {
            var lines = (File.Exists(path) ? File.ReadAllLines(path) : new string[0]).ToList();
            int i = lines.IndexOf($"[{section}]");
            if (i < 0)
            {
                lines.Add($"[{section}]");
                i = lines.Count - 1;
            }
            while (++i < lines.Count && !lines[i].StartsWith("["))
            {
                var pair = lines[i].Split('=', 2);
                if (pair[0].Trim() == key)
                    return new ConfigEntry<T> { Value = (T)Convert.ChangeType(pair[1].Trim(), typeof(T), CultureInfo.InvariantCulture) };
            }
            lines.InsertRange(i, new[] { "# " + description, FormattableString.Invariant($"{key} = {defaultValue}") });
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            File.WriteAllLines(path, lines);
            return new ConfigEntry<T> { Value = defaultValue };
        }
    }
}
