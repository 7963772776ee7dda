/*
 * Defines the mod's remix options: three configurables bound in the constructor and kept in static
 * fields that the plugin's hooks read directly, plus a single tab laying out a keybinder and two
 * labelled checkboxes.
 */
using Menu.Remix.MixedUI;
using UnityEngine;

namespace LogSwitch;

public class OptionsMenu : OptionInterface
{
    public static Configurable<KeyCode> logToggle;
    public static Configurable<bool> forceOn;
    public static Configurable<bool> unimportant;

    public OptionsMenu(LogSwitch plugin)
    {

        // Defaults are the L key, force-on off and unimportant logging on; each construction
        // replaces these static fields.
        logToggle = config.Bind<KeyCode>("logSwitchToggle", KeyCode.L, null);
        forceOn = config.Bind<bool>("logSwitchForceOn", false, null);
        unimportant = config.Bind<bool>("logSwitchUnimportant", true, null);

    }

    public override void Initialize()
    {
        base.Initialize();

        float scaleX = 40f;
        float scaleY = 550f;
        float scaleRow = 200f;
        float scaleYoffset = -40f;

        // ensuring the keybind menu is centered vertically
        float keyBinderHeight = scaleYoffset * -1f - 20f;
        float keyBinderWidth = scaleRow - 50f;

        float checkBoxX = 60f;
        float labelX = checkBoxX + 35f;

        float setCheckBoxYOffset = 70f;

        OpTab optab = new OpTab(this, "Config");
        Tabs = new OpTab[]{optab};

        OpContainer container = new OpContainer(new Vector2(0f, 0f));
        optab.AddItems(container);

        // scaleY is changed inside the initializer, which runs top to bottom: title at y 550,
        // keybinder at 510 (150 by 20), first checkbox and label at 440, second at 370, with
        // labels 35 units right of the boxes at x 95.
        UIelement[] uIelements = new UIelement[]
        {
            new OpLabel(scaleX, scaleY, "Log Switch Keybind", true),

            new OpKeyBinder(logToggle, new Vector2(scaleX, scaleY += scaleYoffset), 
            new Vector2(keyBinderWidth, keyBinderHeight), false),

            new OpCheckBox(forceOn, checkBoxX, scaleY -= setCheckBoxYOffset),

            new OpLabel(labelX, scaleY, "Force logs to stay on", false),

            new OpCheckBox(unimportant, checkBoxX, scaleY -= setCheckBoxYOffset),
            
            new OpLabel(labelX, scaleY, "Log Unimportant", false)
        };

        optab.AddItems(uIelements);
    }

}
