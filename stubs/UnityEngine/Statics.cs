// Stand-in for the Unity engine (not rebuilt): time, stored preferences, the application, input
// and the log. EngineHost sets what the engine would.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public static class Time
    {
        /// <summary>Both are scaled by timeScale: at 0 they stand still.</summary>
        public static float time { get; internal set; }
        public static float deltaTime { get; internal set; }
        public static float timeScale = 1;
    }

    /// <summary>Kept in memory for the run.</summary>
    public static class PlayerPrefs
    {
        internal static Dictionary<string, int> ints = new Dictionary<string, int>();

        public static int GetInt(string key)
        {
            int value;
            return ints.TryGetValue(key, out value) ? value : 0;
        }

        public static void SetInt(string key, int value)
        {
            ints[key] = value;
        }
    }

    public static class Application
    {
        public static int loadedLevel { get; internal set; }

        /// <summary>The scene is swapped for build index sceneBuildIndex at the start of the next frame.</summary>
        public static void LoadLevelAsync(int sceneBuildIndex)
        {
            EngineHost.loading = sceneBuildIndex;
        }

        /// <summary>Prints and records the address; nothing is opened.</summary>
        public static void OpenURL(string url)
        {
            Debug.Log("OpenURL " + url);
            EngineHost.openedURL = url;
        }

        public static void Quit()
        {
            EngineHost.quit = true;
        }
    }

    public enum KeyCode
    {
        Escape = 27
    }

    public static class Input
    {
        /// <summary>True in the frame after the host released the key.</summary>
        public static bool GetKeyUp(KeyCode key)
        {
            return EngineHost.keysUp.Contains(key);
        }
    }

    public static class Debug
    {
        public static void Log(object message)
        {
            Console.WriteLine(message);
        }

        public static void LogError(object message)
        {
            Console.WriteLine("Error: " + message);
            EngineHost.errors.Add(message.ToString());
        }

        /// <summary>Drawn only in the editor: nothing here.</summary>
        public static void DrawRay(Vector3 start, Vector3 dir, Color color)
        {
        }
    }
}
