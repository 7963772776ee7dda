// Stand-in for the game and its generated hooks (On.*): a game method runs its hooks, each handed an empty orig.
using System.Collections.Generic;
using Menu.Remix.MixedUI;

public class RainWorld
{
    public void OnModsInit() => On.RainWorld.OnModsInit?.Invoke(s => { }, this);
}

public class RainWorldGame
{
    public void Update() => On.RainWorldGame.Update?.Invoke(s => { }, this);
}

public static class MachineConnector
{
    private static readonly Dictionary<string, OptionInterface> registered = new();

    public static void SetRegisteredOI(string modID, OptionInterface oi) => registered[modID] = oi;

    public static OptionInterface GetRegisteredOI(string modID) => registered[modID];
}

namespace RWCustom
{
    public static class Custom
    {
        public static void Log(params string[] values) => On.RWCustom.Custom.Log?.Invoke(v => { }, values);

        public static void LogImportant(params string[] values) => On.RWCustom.Custom.LogImportant?.Invoke(v => { }, values);

        public static void LogWarning(params string[] values) => On.RWCustom.Custom.LogWarning?.Invoke(v => { }, values);
    }
}

namespace On
{
    public class RainWorld
    {
        public delegate void orig_OnModsInit(global::RainWorld self);
        public delegate void hook_OnModsInit(orig_OnModsInit orig, global::RainWorld self);
        /// <summary>
        /// A plain static delegate: each attached hook runs in turn with the same empty orig,
        /// unlike MonoMod's generated events, where each orig calls the next hook.
        /// </summary>
        public static hook_OnModsInit OnModsInit;
    }

    public class RainWorldGame
    {
        public delegate void orig_Update(global::RainWorldGame self);
        public delegate void hook_Update(orig_Update orig, global::RainWorldGame self);
        public static hook_Update Update;
    }
}

namespace On.RWCustom
{
    public class Custom
    {
        public delegate void orig_Log(string[] values);
        public delegate void hook_Log(orig_Log orig, string[] values);
        public delegate void orig_LogImportant(string[] values);
        public delegate void hook_LogImportant(orig_LogImportant orig, string[] values);
        public delegate void orig_LogWarning(string[] values);
        public delegate void hook_LogWarning(orig_LogWarning orig, string[] values);
        public static hook_Log Log;
        public static hook_LogImportant LogImportant;
        public static hook_LogWarning LogWarning;
    }
}
