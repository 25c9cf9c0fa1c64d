// The host's part of the engine stand-in (not a Unity API): what the Unity player and the physics
// engine would do, for the example and the tests. Reset the world, register scenes and prefabs,
// give touches, deliver contacts, run frames, and read back what nothing draws or plays.
using System;
using System.Collections.Generic;
using System.Linq;
using Facebook.Unity;
using UnityEngine;

public static class Host
{
    public const double FrameTime = 0.02;

    public static void Reset()
    {
        foreach (var g in Engine.scene.ToList()) Engine.DestroyNow(g);
        Engine.scenes.Clear();
        Engine.assets.Clear();
        Engine.destroys.Clear();
        Engine.time = 0;
        Engine.activeScene = "";
        Engine.pendingScene = null;
        Engine.touches = new Touch[0];
        Time.timeScale = 1;
        AudioListener.pause = false;
        AudioSource.clipsPlayed.Clear();
        Physics2D.ignored.Clear();
        Application.quit = false;
        FB.IsInitialized = FB.IsLoggedIn = false;
        FB.user = null;
        FB.savedLogin = false;
        FB.shared.Clear();
    }

    public static string DataFolder
    {
        get { return Application.persistentDataPath; }
        set { Application.persistentDataPath = value; }
    }

    public static void RegisterScene(string name, Action build) { Engine.scenes[name] = build; }

    // The prefab is built outside the scene: it is an asset until instantiated.
    public static void RegisterPrefab(string path, Func<GameObject> build)
    {
        Engine.building = true;
        try
        {
            var prefab = build();
            foreach (var g in Engine.scene.Where(g => g == prefab || g.transform.IsChildOf(prefab.transform)).ToList())
            {
                g.inScene = false;
                Engine.scene.Remove(g);
            }
            Engine.assets[path] = prefab;
        }
        finally { Engine.building = false; }
    }

    public static void LoadScene(string name)
    {
        Engine.Load(name);
    }

    public static void SetTouches(params Touch[] touches) { Engine.touches = touches; }

    public static void Frame() { Engine.Frame(FrameTime); }

    public static void Run(float seconds)
    {
        for (int i = (int)Math.Round(seconds / FrameTime); i > 0 && !Application.quit; i--) Frame();
    }

    // A contact between two bodies, as the physics engine reports it to both.
    public static void Collide(GameObject a, GameObject b)
    {
        a.SendMessage("OnCollisionEnter2D", new Collision2D { gameObject = b });
        b.SendMessage("OnCollisionEnter2D", new Collision2D { gameObject = a });
    }

    // A trigger message (OnTriggerEnter2D, OnTriggerStay2D, OnTriggerExit2D) between two bodies.
    public static void Trigger(string message, GameObject a, GameObject b)
    {
        a.SendMessage(message, b.GetComponent<Collider2D>());
        b.SendMessage(message, a.GetComponent<Collider2D>());
    }

    public static string Scene => Engine.activeScene;
    public static bool Quit => Application.quit;
    public static IReadOnlyList<AudioClip> ClipsPlayed => AudioSource.clipsPlayed;
    public static string StatePlayed(Animator animator) { return animator.state; }
    public static bool Ignored(Collider2D a, Collider2D b) { return Physics2D.ignored.Contains((a, b)); }

    public static string FacebookUser { get { return FB.user; } set { FB.user = value; } }
    public static bool FacebookSavedLogin { set { FB.savedLogin = value; } }
    public static IReadOnlyList<string> FacebookPermissions => FB.permissions;
    public static IReadOnlyList<Uri> FacebookShared => FB.shared;
}
