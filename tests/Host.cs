using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

// The engine stand-in is one static world, so tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Each test starts on an empty world and reads the log.</summary>
public abstract class Host
{
    protected readonly List<string> log = new List<string>();

    protected Host()
    {
        Engine.Reset();
        Application.RegisterLogCallback((line, _, _) => log.Add(line));
    }

    /// <summary>
    /// An object with the script. Its empty public fields get new objects named after them:
    /// a GameObject, eight for an array, or an object holding the component the field asks for.
    /// </summary>
    protected static T Make<T>(string name = null) where T : MonoBehaviour, new()
    {
        var script = Obj(name ?? typeof(T).Name).AddComponent<T>();
        foreach (var f in typeof(T).GetFields().Where(f => f.GetValue(script) == null))
            if (f.FieldType == typeof(GameObject)) f.SetValue(script, Obj(f.Name));
            else if (f.FieldType == typeof(GameObject[])) f.SetValue(script, Enumerable.Range(0, 8).Select(i => Obj(f.Name + i)).ToArray());
            else if (f.FieldType == typeof(Transform)) f.SetValue(script, Obj(f.Name).transform);
            else if (typeof(Component).IsAssignableFrom(f.FieldType))
                f.SetValue(script, typeof(GameObject).GetMethod("AddComponent").MakeGenericMethod(f.FieldType).Invoke(Obj(f.Name), null));
        return script;
    }

    /// <summary>An object with an Animation holding the clips, each a second long.</summary>
    protected static GameObject Obj(string name, params string[] clips)
    {
        var go = new GameObject(name);
        go.AddComponent<Animation>();
        Clips(go, clips);
        return go;
    }

    protected static void Clips(GameObject go, params string[] clips)
    {
        foreach (var clip in clips) go.animation.AddClip(new AnimationClip(), clip);
    }

    /// <summary>The player's dog, tagged Player, with its controller as the collider it enters triggers with.</summary>
    protected static GameObject Dog(params string[] clips)
    {
        var dog = Obj("GermanShepherd", clips);
        dog.tag = "Player";
        dog.AddComponent<CharacterController>();
        dog.AddComponent<Rigidbody>();
        return dog;
    }

    protected static void Enter(Component trigger, GameObject other) =>
        trigger.gameObject.SendMessage("OnTriggerEnter", other.GetComponent<Collider>() ?? other.AddComponent<SphereCollider>());

    /// <summary>A path of waypoints along the x axis.</summary>
    protected static SWS.PathManager Path(params float[] xs)
    {
        var path = new GameObject("path").AddComponent<SWS.PathManager>();
        path.waypoints = xs.Select(x => { var wp = new GameObject("wp"); wp.transform.position = new Vector3(x, 0, 0); return wp.transform; }).ToArray();
        return path;
    }

    /// <summary>A suspect that follows a path.</summary>
    protected static SWS.splineMove Runner(GameObject suspect, float length = 100)
    {
        var move = suspect.AddComponent<SWS.splineMove>();
        move.pathContainer = Path(0, length);
        return move;
    }

    /// <summary>Registers the scene, loads it and runs its first frame.</summary>
    protected static void InScene(string name, Action build)
    {
        Engine.AddScene(name, build);
        Application.LoadLevel(name);
        Engine.Step();
        Engine.Step();
    }

    protected static void Scenes(params string[] names)
    {
        foreach (var name in names) Engine.AddScene(name, () => { });
    }

    protected static void On(params GameObject[] objects) => Assert.All(objects, o => Assert.True(o.activeSelf, o.name + " hidden"));
    protected static void Off(params GameObject[] objects) => Assert.All(objects, o => Assert.False(o.activeSelf, o.name + " shown"));

    protected static void Press(KeyCode key)
    {
        Input.SetKey(key, true);
        Engine.Step();
        Input.SetKey(key, false);
    }
}
