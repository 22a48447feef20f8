using System;
using System.Reflection;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

// The scripts keep their state in statics.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>The editor's part for the tests: scenes by build index, frames, taps and filled-in objects.</summary>
public abstract class Host
{
    protected Host()
    {
        PlayerPrefs.DeleteAll();
        ButtonsSettings.sound = true;
        ButtonPause.ispause = false;
        for (int i = 0; i < 30; i++) Engine.scenes[i] = (i >= 5 && i <= 24 ? "level_" + (i - 4) : "scene_" + i, () => { });
        Level1.Register();
    }

    protected static void Load(int index, Action build = null)
    {
        if (build != null) Engine.scenes[index] = (Engine.scenes[index].name, build);
        SceneManager.LoadScene(index);
        Engine.Frame(0);
    }

    protected static void Run(float seconds)
    {
        for (int frame = 0; frame < Math.Round(seconds * 20); frame++) Engine.Frame(0.05f);
    }

    protected static void Tap(GameObject button)
    {
        Engine.MouseDown(button);
        Engine.MouseUp(button);
    }

    /// <summary>How often the application was asked to quit while the action ran.</summary>
    protected static int Quits(Action action)
    {
        int quits = 0;
        Action quit = () => quits++;
        Application.quitting += quit;
        action();
        Application.quitting -= quit;
        return quits;
    }

    protected static GameObject Thing(string name, params Type[] components)
    {
        var thing = new GameObject(name);
        foreach (var type in components) typeof(GameObject).GetMethod("AddComponent").MakeGenericMethod(type).Invoke(thing, null);
        return thing;
    }

    /// <summary>
    /// Gives a script's empty object fields fresh objects, as a scene would: each one a sprite, a
    /// sound, an animator, a box collider, a body and a text; those named platform or pl_ also get a
    /// PlatformScript that watches the given player.
    /// </summary>
    protected static T Fill<T>(T script, GameObject player = null) where T : Component
    {
        foreach (var field in typeof(T).GetFields(BindingFlags.Instance | BindingFlags.Public))
        {
            if (field.GetValue(script) != null) continue;
            if (field.FieldType == typeof(Sprite)) field.SetValue(script, new Sprite { name = field.Name });
            if (field.FieldType != typeof(GameObject) && !field.FieldType.IsSubclassOf(typeof(Component))) continue;
            var thing = Thing(field.Name, typeof(SpriteRenderer), typeof(AudioSource), typeof(Animator), typeof(BoxCollider2D), typeof(Rigidbody2D), typeof(Text));
            thing.GetComponent<AudioSource>().playOnAwake = false;
            if (field.Name.Contains("platform") || field.Name.StartsWith("pl_") || field.FieldType == typeof(PlatformScript)) thing.AddComponent<PlatformScript>().player = player;
            var component = field.FieldType == typeof(GameObject) ? (object)thing : typeof(GameObject).GetMethod("GetComponent").MakeGenericMethod(field.FieldType).Invoke(thing, null);
            field.SetValue(script, component);
        }
        return script;
    }
}
