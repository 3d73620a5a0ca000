// Stand-in for the game engine (which does not run here): only what the project calls.
using System;

namespace UnityEngine
{
    public static class Debug
    {
        public static void LogError(object message)
        {
            Console.Error.WriteLine(message);
        }
    }
}
