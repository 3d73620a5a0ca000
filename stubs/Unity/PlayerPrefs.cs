// Stand-in for the game engine (which does not run here): only what the project calls.
using System.Collections.Generic;

namespace UnityEngine
{
    /// <summary>
    /// Kept in memory for the run.
    /// </summary>
    public static class PlayerPrefs
    {
        private static readonly Dictionary<string, int> Ints = new Dictionary<string, int>();

        public static int GetInt(string key, int defaultValue)
        {
            return Ints.TryGetValue(key, out var value) ? value : defaultValue;
        }

        public static void SetInt(string key, int value)
        {
            Ints[key] = value;
        }
    }
}
