// The host's part: the prefabs that the scripts load from Resources, built in code as the engine's
// assets would hold them (tags, layers, scripts, child transforms, colliders). Every other path stays
// a blank placeholder (missing art and sound).
using UnityEngine;

public static class Prefabs
{
    // The colours of both modes, in the order of PanickingSceneScript's and FallingScript's lists.
    public static readonly string[] Colors = { "1", "2", "3", "1y2", "1y3", "2y3", "1y2_1", "1y2_2", "1y3_1", "1y3_3", "2y3_2", "2y3_3", "1y2_3", "1y3_2", "2y3_1", "4" };

    const int FirstColorLayer = 8;

    public static void Register()
    {
        for (int i = 0; i < Colors.Length; i++)
        {
            string color = Colors[i];
            int layer = FirstColorLayer + i;
            Host.RegisterPrefab("Prefabs/PanickingColors/pcolor_" + color, () => PanickingColor("pcolor_" + color));
            Host.RegisterPrefab("Prefabs/FallingColors/fcolor_" + color, () => FallingColor("fcolor_" + color, "Falling_Color", layer));
            Host.RegisterPrefab("Prefabs/FallingColors/mcolor_" + color, () => FallingColor("mcolor_" + color, "Fallen_Color", layer));
        }
        Host.RegisterPrefab("Prefabs/PanickingColors/SaveGame", () => With<SaveGameScript>("SaveGame").gameObject);
        Host.RegisterPrefab("Prefabs/FallingColors/SaveGameObject", () => With<SaveGameScript>("SaveGameObject").gameObject);
        Host.RegisterPrefab("Prefabs/PanickingColors/MixGuide", () => With<DestroyScript>("MixGuide").gameObject);
        Host.RegisterPrefab("Prefabs/FallingColors/Crab", () =>
        {
            var crab = Body<CrabScript>("Crab", new Vector2(1, 0.6f));
            crab.gameObject.AddComponent<Animator>();
            crab.gameObject.AddComponent<Rigidbody2D>();
            return crab.gameObject;
        });
        foreach (string monkey in new[] { "Monkey", "Monkey_2" })
            Host.RegisterPrefab("Prefabs/FallingColors/" + monkey, () => Body<MonkeyScript>(monkey, new Vector2(1, 1)).gameObject);
        foreach (string protector in new[] { "line_protector", "line_protector_2" })
            Host.RegisterPrefab("Prefabs/FallingColors/" + protector, () => Body<LineProtectorScript>(protector, new Vector2(1.1f, 0.1f)).gameObject);
        Host.RegisterPrefab("Prefabs/FallingColors/Fireball", () =>
        {
            var fireball = Body<FireballScript>("Fireball", new Vector2(0.8f, 0.8f));
            fireball.gameObject.tag = "Fire";
            fireball.gameObject.AddComponent<Rigidbody2D>();
            return fireball.gameObject;
        });
        Host.RegisterPrefab("Prefabs/FallingColors/Wave", () => Body<WaveScript>("Wave", new Vector2(6, 1)).gameObject);
        for (int i = 1; i <= 4; i++)
        {
            string snow = "snow" + i;
            Host.RegisterPrefab("Prefabs/FallingColors/" + snow, () =>
            {
                var g = new GameObject(snow) { tag = "Snow" };
                g.AddComponent<BoxCollider2D>();
                return g;
            });
        }
    }

    // A colour of the PC levels: dragged by touch, it remembers where it started.
    static GameObject PanickingColor(string name)
    {
        var g = new GameObject(name) { tag = "Panicking_Color" };
        g.AddComponent<BoxCollider2D>();
        g.AddComponent<Rigidbody2D>();
        g.AddComponent<DragScript>();
        g.AddComponent<PanickingColorsLocatorScript>();
        return g;
    }

    // A colour of the FC levels, one layer a colour, with the rays that SideMixScript and
    // FallingDetectionCollisionScript cast from its sides and its top. A falling colour mixes where it
    // lands; a mixed one (mcolor) is fallen at once and mixes only when the colour below lends it a
    // CollisionsScript.
    static GameObject FallingColor(string name, string tag, int layer)
    {
        var g = new GameObject(name) { tag = tag, layer = layer };
        g.AddComponent<BoxCollider2D>();
        g.AddComponent<Rigidbody2D>();
        if (tag == "Falling_Color") g.AddComponent<CollisionsScript>();
        var top = g.AddComponent<FallingDetectionCollisionScript>();
        top.startTopRay = Point(g, 0, 0.55f);
        top.endTopRay = Point(g, 0, 0.65f);
        var side = g.AddComponent<SideMixScript>();
        side.startLeftRay = Point(g, -0.55f, 0);
        side.endLeftRay = Point(g, -0.65f, 0);
        side.startRightRay = Point(g, 0.55f, 0);
        side.endRightRay = Point(g, 0.65f, 0);
        return g;
    }

    static Transform Point(GameObject parent, float x, float y)
    {
        var point = new GameObject("ray");
        point.transform.position = new Vector2(x, y);
        point.transform.SetParent(parent.transform, true);
        return point.transform;
    }

    static T With<T>(string name) where T : Component, new()
    {
        return new GameObject(name).AddComponent<T>();
    }

    static T Body<T>(string name, Vector2 size) where T : Component, new()
    {
        var script = With<T>(name);
        script.gameObject.AddComponent<BoxCollider2D>().size = size;
        return script;
    }
}
