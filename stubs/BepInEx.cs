// Stand-in for BepInEx, the plug-in loader: only what src/ calls. Its log is standard error.
using System;

namespace BepInEx;

public class BepInPlugin : Attribute
{
    public BepInPlugin(string guid, string name, string version)
    {
    }
}

public class LogSource
{
    public void LogError(object data) => Console.Error.WriteLine(data);
}

public class BaseUnityPlugin
{
    protected LogSource Logger { get; } = new LogSource();
}
