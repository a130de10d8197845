using System;
using UnityEngine;

/// <summary>
/// The start: loads the level, runs its frames of one second, and prints its objects.
/// </summary>
public static class Program
{
    private static Level level;

    public static void Main()
    {
        level = Level.Load();
        Level.Run(1f);
        Print(null, "");
    }

    /// <summary>
    /// Prints the children of parent, each with its own children indented under it.
    /// </summary>
    private static void Print(Transform parent, string indent)
    {
        foreach (GameObject gameObject in level.Objects.FindAll(o => o.transform.parent == parent))
        {
            Console.WriteLine("{0}{1}: {2}", indent, gameObject.name, gameObject.activeSelf ? "active" : "inactive");
            Print(gameObject.transform, indent + "  ");
        }
    }
}
