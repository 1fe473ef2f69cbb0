// The start. It plays Unity's part for the scripts of src/ and no more. There are no scene files: the scene
// list below is built from what the scripts use, and each script's public fields are filled by their types.
// Each input line is a click, 类.方法, or a number of seconds to let pass frame by frame; after each click and
// each frame it prints what changed on screen. The saves live in the working directory.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

var host = new Host(Console.Out);
for (string line; (line = Console.ReadLine()) != null;)
{
    if (line.Trim() != "") host.Run(line.Trim());
}

public class Host
{
    public const float FrameTime = 0.02f;
    public const string FirstScene = "开始";
    static readonly Dictionary<string, Type[]> scenes = new Dictionary<string, Type[]>
    {
        [FirstScene] = new[] { typeof(开始游戏), typeof(昵称) },
        ["主界面"] = new[] { typeof(属性), typeof(技能), typeof(成就), typeof(升级等级), typeof(升级技能), typeof(升级成就), typeof(切换场景), typeof(昵称), typeof(管理装备), typeof(ltemOW) },
        ["战斗"] = new[] { typeof(属性), typeof(切换场景) },
        ["训练场"] = new[] { typeof(属性), typeof(生成战斗信息), typeof(训练场), typeof(切换场景) },
        ["大森林"] = new[] { typeof(属性), typeof(成就), typeof(生成战斗信息), typeof(大森林战斗), typeof(切换场景) },
        ["绿野平原"] = new[] { typeof(属性), typeof(成就), typeof(生成战斗信息), typeof(绿野平原), typeof(切换场景) },
        ["山脉"] = new[] { typeof(属性), typeof(切换场景) },
    };
    const BindingFlags Fields = BindingFlags.Public | BindingFlags.Instance;

    readonly TextWriter output;
    // The assets (the two items and the shared 装备列表), by field name; they last for the run.
    readonly Dictionary<string, ScriptableObject> assets = new Dictionary<string, ScriptableObject>();
    // What is on screen, by 类.字段.
    readonly Dictionary<string, string> screen = new Dictionary<string, string>();
    public string Scene { get; private set; }
    public List<MonoBehaviour> Scripts { get; } = new List<MonoBehaviour>();

    public Host(TextWriter output)
    {
        this.output = output;
        Load(FirstScene);
    }

    public T Find<T>() where T : MonoBehaviour => Scripts.OfType<T>().FirstOrDefault();

    public void Run(string line)
    {
        if (float.TryParse(line, NumberStyles.Float, CultureInfo.InvariantCulture, out var seconds))
        {
            for (int frame = 0; frame < Math.Round(seconds / FrameTime); frame++)
            {
                Time.deltaTime = FrameTime;
                Scripts.Where(script => script != null).ToList().ForEach(script => Call(script, "Update"));
                EndFrame();
            }
            return;
        }
        var parts = line.Split('.');
        // A button on a hidden panel can't be clicked.
        var target = Scripts.FirstOrDefault(script => script.GetType().Name == parts[0] && script != null && script.gameObject.activeSelf);
        var button = parts.Length == 2 ? target?.GetType().GetMethod(parts[1], Fields) : null;
        if (button == null)
        {
            output.WriteLine("no button " + line + " on screen");
            return;
        }
        button.Invoke(target, null);
        EndFrame();
    }

    static void Call(MonoBehaviour script, string name)
    {
        script.GetType().GetMethod(name, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance)?.Invoke(script, null);
    }

    void EndFrame()
    {
        UnityEngine.Object.EndFrame();
        var next = SceneManager.requestedScene;
        SceneManager.requestedScene = null;
        if (next != null) Load(next);
        else Show();
    }

    /// <summary>Removes the current scene's scripts, as loading another scene or quitting does.</summary>
    public void Unload()
    {
        Scripts.ForEach(script => UnityEngine.Object.Destroy(script.gameObject));
        UnityEngine.Object.EndFrame();
        Scripts.Clear();
    }

    void Load(string name)
    {
        Unload();
        screen.Clear();
        Scene = name;
        output.WriteLine("== " + name);
        foreach (var type in scenes[name])
        {
            // 开始游戏's hidden 创建角色 panel holds 昵称.
            var holder = type == typeof(昵称) && Find<开始游戏>() is 开始游戏 start ? start.创建角色 : new GameObject();
            var script = (MonoBehaviour)holder.AddComponent(type);
            Fill(script, holder.transform);
            Scripts.Add(script);
        }
        foreach (var script in Scripts)
        {
            Call(script, "Awake");
            Call(script, "OnEnable");
        }
        Scripts.ForEach(script => Call(script, "Start"));
        Show();
    }

    /// <summary>Gives the public fields what the scene would: "" for a string, an object of its type for the rest.</summary>
    void Fill(object target, Transform parent)
    {
        foreach (var field in target.GetType().GetFields(Fields))
        {
            var type = field.FieldType;
            if (type == typeof(string))
            {
                field.SetValue(target, "");
            }
            else if (type == typeof(GameObject))
            {
                // Panels and hints start hidden; the slot container is on screen.
                var panel = new GameObject();
                panel.SetActive(field.Name == "装备位");
                panel.transform.SetParent(parent);
                field.SetValue(target, panel);
            }
            else if (typeof(Component).IsAssignableFrom(type))
            {
                var holder = new GameObject();
                holder.transform.SetParent(parent);
                var component = holder.AddComponent(type);
                // A script here is a prefab, such as the slot with its own 数量 Text.
                if (component is MonoBehaviour) Fill(component, holder.transform);
                field.SetValue(target, component);
            }
            else if (typeof(ScriptableObject).IsAssignableFrom(type))
            {
                if (!assets.TryGetValue(field.Name, out var asset))
                {
                    assets[field.Name] = asset = (ScriptableObject)Activator.CreateInstance(type);
                    if (asset is Item item)
                    {
                        item.装备名字 = field.Name;
                        item.装备数量 = 1;
                    }
                }
                field.SetValue(target, asset);
            }
        }
    }

    void Show()
    {
        foreach (var script in Scripts)
        {
            foreach (var field in script.GetType().GetFields(Fields))
            {
                var key = script.GetType().Name + "." + field.Name;
                var value = field.GetValue(script);
                if (value is Text text) Print(key, text.text);
                if (value is Image image) Print(key, image.fillAmount.ToString("0.###", CultureInfo.InvariantCulture));
                if (value is GameObject panel)
                {
                    Print(key, panel.activeSelf ? "shown" : "hidden");
                    var slots = Enumerable.Range(0, panel.transform.childCount).Select(i => panel.transform.GetChild(i).gameObject.GetComponent<slot>());
                    Print(key + " slots", string.Join(", ", slots.Where(slot => slot != null).Select(slot => slot.更新.装备名字 + " " + slot.数量.text)));
                }
            }
        }
    }

    void Print(string key, string value)
    {
        // Until it changes, a value is the scene's own: empty, 0 or hidden.
        if (!screen.TryGetValue(key, out var old)) old = value == "0" || value == "hidden" ? value : "";
        if (value == old) return;
        screen[key] = value;
        // A log that grew by new lines shows just those lines.
        var grew = value.StartsWith(old, StringComparison.Ordinal) && value[old.Length] == '\n';
        output.WriteLine(grew ? key + " +: " + value.Substring(old.Length).Trim('\n') : key + ": " + value);
    }
}
