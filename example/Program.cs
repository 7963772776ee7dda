// The start: does the loader's and the game's part for the plug-in, driven by commands on standard input.
using System.Reflection;
using RWCustom;
using UnityEngine;

// Calls the plug-in's non-public OnEnable by reflection, runs the game's mod init so its hooks
// attach and its page registers, then fetches that page by GUID. Each input line becomes one
// command: the first word picks the action and the rest are its arguments, so that frame, set and
// menu all act on the same hooks, held keys and page.
typeof(LogSwitch.LogSwitch).GetMethod("OnEnable", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(new LogSwitch.LogSwitch(), null);
var rainWorld = new RainWorld();
rainWorld.OnModsInit();
var page = MachineConnector.GetRegisteredOI(LogSwitch.LogSwitch.PLUGIN_GUID);

string line;
while ((line = Console.ReadLine()) != null)
{
    // A blank line gives no first word, so the switch falls to the unknown-command case.
    string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries), values = words.Skip(1).ToArray();
    Action command = words.FirstOrDefault() switch
    {
        "frame" => () =>
        {
            Input.held = values.Select(Enum.Parse<KeyCode>).ToHashSet();
            new RainWorldGame().Update();
        },
        "log" => () => Custom.Log(values),
        "important" => () => Custom.LogImportant(values),
        "warning" => () => Custom.LogWarning(values),
        "menu" => ShowMenu,
        "set" => () => page.config.configurables[values[0]].ValueString = values[1],
        "init" => rainWorld.OnModsInit,
        _ => () => Console.WriteLine($"unknown command: {line}"),
    };
    command();
}

void ShowMenu()
{
    page.Initialize();
    foreach (var tab in page.Tabs)
    {
        Console.WriteLine($"tab {tab.name}");
        foreach (var e in tab.items)
        {
            Console.WriteLine($"  {e.GetType().Name} {e.pos} {e.text}{e.cfg?.key} {e.cfg?.ValueString}");
        }
    }
}
