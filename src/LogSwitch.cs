/*
 * Gates the game's Custom.Log calls behind a key-toggled flag and saved options. A one-time
 * mods-init setup registers the options interface and four hooks. Each game update then watches
 * the configured key and flips a shared enable flag, which the log hooks check before writing to
 * the Unity log.
 */
using BepInEx;
using On;
using RWCustom;
using UnityEngine;

namespace LogSwitch;

[BepInPlugin(PLUGIN_GUID, PLUGIN_NAME, PLUGIN_VERSION)]
public class LogSwitch : BaseUnityPlugin
{
    public const string PLUGIN_GUID = "evbenex.logSwitch";
    public const string PLUGIN_NAME = "Log Switch";
    public const string PLUGIN_VERSION = "1.0.3";

    private bool initialized;
    private bool enableLog = true;
    private int logSwitchCounter;

    OptionsMenu optionsMenuInstance;

    void OnEnable()
    {
        On.RainWorld.OnModsInit += RainWorld_OnModsInit;
    }
    private void RainWorld_OnModsInit(On.RainWorld.orig_OnModsInit orig, RainWorld self)
    {
        orig(self);

        if (initialized)
        {
            return;
        }

        initialized = true;

        optionsMenuInstance = new OptionsMenu(this);
        

        try
        {
            MachineConnector.SetRegisteredOI(PLUGIN_GUID, optionsMenuInstance);
        }
        catch (System.Exception ex)
        {
            Debug.Log($"{PLUGIN_GUID}: OnModsInit options failed init error {optionsMenuInstance}{ex}");
            Logger.LogError(ex);
        }

        // Hooks are attached only after the options object exists, because every hook reads its
        // static configurables.
        On.RainWorldGame.Update += updateHook;
        On.RWCustom.Custom.Log += logHook;
        On.RWCustom.Custom.LogImportant += logImportantHook;
        On.RWCustom.Custom.LogWarning += logWarningHook;


    }

    // LogWarning
    private void logWarningHook(On.RWCustom.Custom.orig_LogWarning orig, string[] values)
    {
        // Warnings ignore the toggle and options: any non-null array is joined with two spaces and
        // written, and the original method is never called.
        if (values != null && values.GetType().IsArray)
        {
            Debug.LogWarning(string.Join("  ",values));
        }
    }

    // LogImportant
    private void logImportantHook(On.RWCustom.Custom.orig_LogImportant orig, string[] values)
    {
        if (values != null && values.GetType().IsArray && (enableLog || OptionsMenu.forceOn.Value))
        {
            Debug.Log(string.Join("  ",values));
        }
    }

    private bool isSwitchPressed()
    {
        if (Input.GetKey(OptionsMenu.logToggle.Value))
        {
            // Counts consecutive updates with the key held, and releasing resets it to zero, so a
            // three-frame hold gives 1, 2, 3.
            logSwitchCounter++;
        }
        else
        {
            logSwitchCounter = 0;
        }
        return false;
    }


    // Actual LOG Switch thing
    private void updateHook(On.RainWorldGame.orig_Update orig, RainWorldGame self)
    {
        orig(self);

        isSwitchPressed();

        // Only the first held frame toggles, so holding the key flips the flag once rather than on
        // every update.
        if (logSwitchCounter == 1)
        {
            enableLog = !enableLog;
            if (!OptionsMenu.forceOn.Value)
            {
                Debug.Log("Logs enabled: " + enableLog.ToString());
            }
        }

    }

    // Setting the Log to on or off
    private void logHook(On.RWCustom.Custom.orig_Log orig, string[] values)
    {
        // Ordinary logs need the unimportant option on, plus either the toggle or force-on; values
        // go to Debug.Log in place of the original.
        if (values != null && values.GetType().IsArray && OptionsMenu.unimportant.Value && (enableLog || OptionsMenu.forceOn.Value))
        {
            Debug.Log(string.Join("  ",values));
        }
    }

}
