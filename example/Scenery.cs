using System;
using UnityEngine;

/// <summary>
/// What a scene file would hold: objects made with the engine stand-in's host part and linked as the
/// editor links them. Shared by the example and the tests.
/// </summary>
public static class Scenery
{
    public static GameObject Obj(string name, GameObject parent = null, Vector3 position = default, string tag = null, bool active = true)
    {
        var go = new GameObject(name);
        if (tag != null) go.tag = tag;
        if (parent != null) go.transform.parent = parent.transform;
        go.transform.localPosition = position;
        go.SetActive(active);
        return go;
    }

    /// <summary>An object with a box collider, for rays and triggers.</summary>
    public static GameObject Solid(string name, GameObject parent, Vector3 position, string tag = null, float width = 1, float height = 1, bool trigger = false)
    {
        var go = Obj(name, parent, position, tag);
        Add<Collider>(go, c => { c.size = new Vector3(width, height, 1); c.isTrigger = trigger; });
        return go;
    }

    public static T Add<T>(GameObject go, Action<T> set = null) where T : Component, new()
    {
        var c = go.AddComponent<T>();
        set?.Invoke(c);
        return c;
    }

    public static T Get<T>(string name) => GameObject.Find(name).GetComponent<T>();

    public static GUIText Text(string name, GameObject parent = null) => Add<GUIText>(Obj(name, parent));

    public static AudioSource Sound(GameObject go) => Add<AudioSource>(go);
}
