/*
 * Writes each warning as one line to standard error, prefixed with "Warning: ".
 */
using System;

namespace SongsOfConquest
{
    public class Log : ILog
    {
        public void Warning(string message)
        {
            Console.Error.WriteLine($"Warning: {message}");
        }
    }
}
