// Stand-in for the game's mod-settings menu: a page's settings and elements, kept so that the menu can list them.
using System.Collections.Generic;
using System.ComponentModel;
using UnityEngine;

namespace Menu.Remix.MixedUI;

public abstract class ConfigurableBase
{
    public string key;

    public abstract string ValueString { get; set; }
}

public class Configurable<T> : ConfigurableBase
{
    public T Value;

    public override string ValueString
    {
        get => Value.ToString();
        set => Value = (T)TypeDescriptor.GetConverter(typeof(T)).ConvertFromInvariantString(value);
    }
}

public class ConfigHolder
{
    public Dictionary<string, ConfigurableBase> configurables = new();

    public Configurable<T> Bind<T>(string key, T defaultValue, object info) => (Configurable<T>)(configurables[key] = new Configurable<T> { key = key, Value = defaultValue });
}

public class OptionInterface
{
    public ConfigHolder config = new();
    public OpTab[] Tabs;

    public virtual void Initialize()
    {
    }
}

public class OpTab
{
    public string name;
    public List<UIelement> items = new();

    public OpTab(OptionInterface owner, string name) => this.name = name;

    public void AddItems(params UIelement[] elements) => items.AddRange(elements);
}

public class UIelement
{
    public Vector2 pos, size;
    public string text;
    public ConfigurableBase cfg;
}

public class OpContainer : UIelement
{
    public OpContainer(Vector2 pos) => this.pos = pos;
}

public class OpLabel : UIelement
{
    /// <summary>
    /// The bigText argument is dropped here, unlike the game's label, which uses it to pick a
    /// larger font.
    /// </summary>
    public OpLabel(float x, float y, string text, bool bigText) => (pos, this.text) = (new Vector2(x, y), text);
}

public class OpKeyBinder : UIelement
{
    public OpKeyBinder(Configurable<KeyCode> config, Vector2 pos, Vector2 size, bool collisionCheck) => (cfg, this.pos, this.size) = (config, pos, size);
}

public class OpCheckBox : UIelement
{
    public OpCheckBox(Configurable<bool> config, float x, float y) => (cfg, pos) = (config, new Vector2(x, y));
}
