/*
 * Loads the plug-in once in the static constructor, as the example host does, and judges it only
 * by console output. Output captures what a run of steps prints, Frame holds keys for one game
 * update, and Set changes a setting through its string form. Since plug-in state is shared, a test
 * that flips logging or changes a setting flips or sets it back in the same call.
 */
using System.Reflection;
using RWCustom;
using UnityEngine;
using Xunit;
using static UnityEngine.KeyCode;

namespace LogSwitch.Tests;

// The plug-in is loaded once, as in the game; a test puts back what it changes.
public class LogSwitchTests
{
    static readonly RainWorld rainWorld = new RainWorld();
    static readonly Menu.Remix.MixedUI.OptionInterface page;
    static readonly Action minor = () => Custom.Log("m"), important = () => Custom.LogImportant("i"), warning = () => Custom.LogWarning("w");

    static LogSwitchTests()
    {
        typeof(LogSwitch).GetMethod("OnEnable", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(new LogSwitch(), null);
        rainWorld.OnModsInit();
        page = MachineConnector.GetRegisteredOI(LogSwitch.PLUGIN_GUID);
    }

    static string Output(params Action[] steps)
    {
        var writer = new StringWriter();
        // The writer is not restored afterwards; each call installs a fresh one, so only text from
        // these steps is returned.
        Console.SetOut(writer);
        Array.ForEach(steps, step => step());
        return writer.ToString();
    }

    static Action Frame(params KeyCode[] keys) => () =>
    {
        Input.held = keys.ToHashSet();
        new RainWorldGame().Update();
    };

    const string flips = "Logs enabled: False\nLogs enabled: True\n";

    static Action Set(string key, string value) => () => page.config.configurables[key].ValueString = value;

    [Fact]
    public void LoadRegistersPageAndHooksOnce()
    {
        Assert.IsType<OptionsMenu>(page);
        // Running mod init again must not attach a second hook, or the warning would print twice.
        Assert.Equal("[Warning] w\n", Output(rainWorld.OnModsInit, warning));
    }

    [Fact]
    public void KeyFlipsLoggingOncePerPress()
    {
        // The first L press turns logging off and prints False, the held L on the next frame
        // prints nothing, and after the release a new press prints True.
        Assert.Equal(flips, Output(Frame(L), Frame(L), Frame(), Frame(L), Frame()));
        Assert.Equal(flips, Output(Set("logSwitchToggle", "K"), Frame(L), Frame(K), Frame(), Frame(K), Frame(), Set("logSwitchToggle", "L")));
    }

    [Fact]
    public void MinorMessagesNeedLogUnimportant()
    {
        Assert.Equal("a  b\n", Output(() => Custom.Log("a", "b")));
        Assert.Equal("i\n[Warning] w\n", Output(Set("logSwitchUnimportant", "false"), minor, important, warning, Set("logSwitchUnimportant", "true")));
    }

    [Fact]
    public void LoggingOffStopsAllButWarningsUnlessForcedOn()
    {
        Assert.Equal("Logs enabled: False\n[Warning] w\n", Output(Frame(L), Frame(), minor, important, warning));
        // The L press here restores logging for later tests, and the expected text has no flip
        // line while logging is forced on.
        Assert.Equal("m\ni\n", Output(Set("logSwitchForceOn", "true"), minor, important, Frame(L), Frame(), Set("logSwitchForceOn", "false")));
    }

    [Fact]
    public void NullValuesPrintNothing()
    {
        Assert.Equal("", Output(() => Custom.Log(null), () => Custom.LogImportant(null), () => Custom.LogWarning(null)));
    }

    [Fact]
    public void PageHoldsElementsAndDefaults()
    {
        page.Initialize();
        var tab = Assert.Single(page.Tabs);
        Assert.Equal("Config", tab.name);
        Assert.Equal("OpContainer (0, 0)|OpLabel (40, 550) Log Switch Keybind|OpKeyBinder (40, 510) logSwitchToggle L|OpCheckBox (60, 440) logSwitchForceOn False|OpLabel (95, 440) Force logs to stay on|OpCheckBox (60, 370) logSwitchUnimportant True|OpLabel (95, 370) Log Unimportant",
            string.Join("|", tab.items.Select(e => $"{e.GetType().Name} {e.pos} {e.text}{e.cfg?.key} {e.cfg?.ValueString}".Trim())));
        Assert.Equal("(150, 20)", tab.items[2].size.ToString());
    }
}
