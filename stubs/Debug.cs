// Stand-in for the engine's UnityEngine.Debug: the console is standard error.
namespace UnityEngine;

public static class Debug
{
    public static void LogWarning(object message)
    {
        System.Console.Error.WriteLine(message);
    }
}
