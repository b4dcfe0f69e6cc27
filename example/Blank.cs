// The host's stand-in for what a scene file holds besides the scripts: blank objects for the
// Inspector references that the scripts read, so that art, sound and UI exist as empty placeholders.
using System;
using System.Linq;
using System.Reflection;
using UnityEngine;
using Object = UnityEngine.Object;

public static class Blank
{
    /// <summary>A new object with that name, tag and, when given, parent and position.</summary>
    public static GameObject Make(string name, string tag = "Untagged", Transform parent = null, float x = 0, float y = 0)
    {
        var go = new GameObject(name) { tag = tag };
        if (parent != null) go.transform.SetParent(parent, false);
        go.transform.position = new Vector3(x, y, 0);
        return go;
    }

    /// <summary>A new object that carries T, returned as its T.</summary>
    public static T Add<T>(string name, Transform parent = null) where T : Component
    {
        GameObject go = Make(name, "Untagged", parent);
        return typeof(T) == typeof(Transform) ? (T)(Component)go.transform : go.AddComponent<T>();
    }

    /// <summary>n blank objects of T, named name0..name(n-1).</summary>
    public static T[] Many<T>(int n, string name, Transform parent = null) where T : Object =>
        Enumerable.Range(0, n).Select(i => (T)One(typeof(T), name + i, parent)).ToArray();

    static Object One(Type type, string name, Transform parent)
    {
        if (type == typeof(GameObject)) return Make(name, "Untagged", parent);
        if (typeof(Component).IsAssignableFrom(type))
        {
            GameObject go = Make(name, "Untagged", parent);
            return type == typeof(Transform) ? go.transform : go.AddComponent(type);
        }
        var o = (Object)Activator.CreateInstance(type);
        o.name = name;
        return o;
    }

    /// <summary>Gives every still-empty public reference of c (and every empty slot of its arrays) a
    /// blank object of its type, as a child of c's object; empty arrays become zero-length.</summary>
    public static T Fill<T>(T c) where T : Component
    {
        for (Type t = c.GetType(); t != typeof(MonoBehaviour) && t != null; t = t.BaseType)
            foreach (var f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.DeclaredOnly))
            {
                Type ft = f.FieldType;
                if (typeof(Object).IsAssignableFrom(ft) && (Object)f.GetValue(c) == null)
                    f.SetValue(c, One(ft, f.Name, c.transform));
                else if (ft.IsArray && typeof(Object).IsAssignableFrom(ft.GetElementType()))
                {
                    var a = (Array)f.GetValue(c) ?? Array.CreateInstance(ft.GetElementType(), 0);
                    for (int i = 0; i < a.Length; i++)
                        if ((Object)a.GetValue(i) == null) a.SetValue(One(ft.GetElementType(), f.Name + i, c.transform), i);
                    f.SetValue(c, a);
                }
            }
        return c;
    }
}
