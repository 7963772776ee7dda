// Stand-in for the Unity engine: only what src/ calls. Debug is the game's log, written to standard output.
using System;
using System.Collections.Generic;

namespace UnityEngine;

public enum KeyCode { None, A, B, C, D, E, F, G, H, I, J, K, L, M, N, O, P, Q, R, S, T, U, V, W, X, Y, Z }

public struct Vector2
{
    public float x, y;

    public Vector2(float x, float y) => (this.x, this.y) = (x, y);

    public override string ToString() => $"({x}, {y})";
}

public static class Debug
{
    public static void Log(object message) => Console.WriteLine(message);

    public static void LogWarning(object message) => Console.WriteLine("[Warning] " + message);
}

public static class Input
{
    // The keys held in the current frame, as the host sets them.
    public static HashSet<KeyCode> held = new();

    public static bool GetKey(KeyCode key) => held.Contains(key);
}
