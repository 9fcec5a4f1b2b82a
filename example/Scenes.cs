// The game's scenes and prefabs, built as ../shared/HOST.md describes them: the objects, their
// components, and the fields that point at other objects. Art is a blank placeholder.
using System;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

static class Scenes
{
    public static void Register()
    {
        // Each prefab's name drops the folder, so "Prefab/ArrowFurther" gives "ArrowFurther".
        // RegisterPrefab takes the new object back out of the scene list.
        foreach (string path in new[] { "Prefab/Arrow", "Prefab/ArrowFurther", "Prefab/Arrow1" })
        {
            var arrow = new GameObject(path.Substring("Prefab/".Length)) { tag = "Arrow" };
            arrow.AddComponent<Rigidbody2D>();
            arrow.AddComponent<Collider2D>();
            Engine.RegisterPrefab(path, arrow);
        }
        // Each scene is a lambda, so every load builds fresh objects. Scene puts the camera first
        // and wires fields last. Only ShootingFurther starts with the camera away from 0, at x
        // -5.2.
        Engine.RegisterScene("Splash", () => Scene(0, () => Obj("Splash", 0, 0, typeof(StartGameArrow))));
        Engine.RegisterScene("Intro", () => Scene(0, () => Obj("Play", 0, 0, typeof(TouchControl), typeof(PlayButtonArrows), typeof(Renderer))));
        Engine.RegisterScene("Menu", () => Scene(0, Menu));
        Engine.RegisterScene("Shooting", () => Scene(0, Shooting));
        Engine.RegisterScene("ShootingFurther", () => Scene(-5.2f, ShootingFurther));
        Engine.RegisterScene("InfiniteShooting", () => Scene(0, InfiniteShooting));
    }

    static void Menu()
    {
        Obj("Next", 0, 0, typeof(nextGame), typeof(Renderer));
        string[] names = { "TimedTitle", "FurtherTitle", "EndlessTitle", "PlayTimed", "PlayFurther", "PlayEndless" };
        // Order matters for ChangeScene: titles at 0–2, play buttons at 3–5.
        GameObject[] shown = names.Select(name => Obj(name, 0, 0, typeof(Renderer))).ToArray();
        Obj("Modes", 0, 0, typeof(ChangeScene)).GetComponent<ChangeScene>().gameobjs = shown;
        string[] levels = { "Shooting", "ShootingFurther", "InfiniteShooting" };
        for (int mode = 0; mode < 3; mode++)
        {
            shown[3 + mode].AddComponent<TouchControl>();
            // Button 3 + mode gets levels[mode]: mode 0 gives Shooting, 1 gives ShootingFurther
            // and 2 gives InfiniteShooting.
            shown[3 + mode].AddComponent<PlayButtonArrows>().level = levels[mode];
        }
    }

    static void Shooting()
    {
        Aiming("InfiniteMouseStatePos", "InfiniteShootWeapon", -6.25f, -2.03f, "Arrow", "Force");
        foreach (int points in new[] { 5, 10, 15, 20 })
            Obj("Zone" + points, 0, 0, Script("Infinite" + points + "points"));
        Obj("Score", 0, 0, typeof(InfiniteScore), typeof(AudioSource));
        Obj("Clock", 0, 0, typeof(TimeLeft));
        var bonusText = Obj("BonusText", 0, 0, typeof(Text));
        // Set by hand because Best also has a Text. With two in the scene, Scene's wiring would
        // leave this field null.
        Obj("Bonus", 0, 0, typeof(Bonus)).GetComponent<Bonus>().text = bonusText.GetComponent<Text>();
        Obj("Best", 0, 0, typeof(BestScore), typeof(Text));
        Obj("Back", 0, 0, typeof(BackButton), typeof(Renderer));
        Obj("Background", 0, 0, typeof(BackgroundTemp), typeof(Renderer));
        Obj("Blocker", 0, 0, typeof(BlockScreen));
    }

    static void ShootingFurther()
    {
        // Camera.main works here because Scene made the camera before calling this builder.
        Camera.main.gameObject.AddComponent<MainCamera>();
        // null means this mode has no force bars.
        Aiming("MousePos", "ShootFurtherWeapom", -10.8f, -1.97f, "ArrowFurther", null);
        Obj("ArrowsLeft", 0, 0, typeof(ArrowLeft), typeof(Text));
        // 14 tables, 4 units apart at x = 0, 4, …, 52. ControllTables' move stops at 13, the last
        // index.
        var tables = Enumerable.Range(0, 14).Select(index => Obj("Table" + index, 4 * index, 0, typeof(Tables))).ToArray();
        foreach (GameObject table in tables)
            foreach (int points in new[] { 5, 10, 15, 20 })
                Child(table, "Zone" + points, typeof(PointsFurther)).GetComponent<PointsFurther>().points = points;
        // Only the array is set here. Its MousePos, ScoreShootingFurther and ArrowFurther fields
        // each have exactly one match in the scene, so Scene fills them.
        Obj("Tables", 0, 0, typeof(ControllTables)).GetComponent<ControllTables>().gmobject = tables;
        Obj("Advice", 0, 0, typeof(Advice), typeof(Text));
        Obj("Score", 0, 0, typeof(ScoreShootingFurther), typeof(Text), typeof(AudioSource));
        Obj("Popup", 0, 0, typeof(ScoreYouShooted), typeof(Text));
        Obj("Back", 0, 0, typeof(BackButtonFurther), typeof(Renderer));
        Child(Obj("Panel", 0, 0, typeof(TableMenuFurther), typeof(AudioSource)), "PanelButton");
        Obj("Background", 0, 0, typeof(BackgroundColors), typeof(Renderer));
        Obj("Ground", 0, 0, typeof(DestroyTables));
    }

    static void InfiniteShooting()
    {
        // The infinite mode's bow and shooter sit far lower and further left than in the timed
        // mode.
        Aiming("InfiniteMouseStatePos", "InfiniteShootWeapon", -23.93f, -10.95f, "InfiniteArrow", "InfiniteForce");
        var table = Obj("Table", 0, 0, typeof(InfiniteTable));
        foreach (int points in new[] { 5, 10, 15, 20 })
            Child(table, "Zone" + points, Script("Infinite" + points + "points"));
        Obj("Score", 0, 0, typeof(InfiniteScore), typeof(AudioSource));
        Obj("Back", 0, 0, typeof(InfiniteBackButton), typeof(Renderer));
        Child(Obj("Panel", 0, 0, typeof(InfiniteTableMenu)), "TryAgain", typeof(InfiniteTryAgain), typeof(Renderer));
        Obj("Background", 0, 0, typeof(InfiniteBackground), typeof(Renderer));
        Obj("Tutorial", 0, 0, typeof(Tutorial), typeof(Renderer));
        Obj("Ground", 0, 0, typeof(DestroyTables));
    }

    /// <summary>The drag area, the bow and the shooter at the bow, then the six force bars where the mode has them.</summary>
    static void Aiming(string dragArea, string bow, float x, float y, string shooter, string forceBars)
    {
        Obj("DragArea", 0, 0, Script(dragArea));
        Obj("Bow", x, y, Script(bow));
        Obj("Shooter", x, y, Script(shooter), typeof(AudioSource));
        // forceBars is tested on every pass, so null makes no bars and a name makes six, e.g.
        // "Force0" to "Force5".
        for (int level = 0; forceBars != null && level < 6; level++)
            Obj("Force" + level, 0, 0, Script(forceBars + level), typeof(Renderer));
    }

    /// <summary>A camera, the scene's objects, then every field still unset points at the one component of its type.</summary>
    static void Scene(float cameraX, Action build)
    {
        // Made before build so Camera.main finds it while the scene is built. The z of -10 places
        // it in front of the objects at z 0.
        Obj("Camera", 0, 0, typeof(Camera)).transform.position = new Vector3(cameraX, 0, -10);
        build();
        // Taken after build so children count. Prefabs were removed from the object list and are
        // never wired.
        var all = Engine.Objects.SelectMany(o => o.GetComponents<Component>()).ToArray();
        foreach (Component component in all)
            foreach (FieldInfo field in component.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public))
            {
                // Fields that aren't components are skipped, including GameObject, which derives
                // from Object, not Component. So are fields already set, so a builder's own
                // assignment always wins.
                if (!typeof(Component).IsAssignableFrom(field.FieldType) || field.GetValue(component) != null)
                    continue;
                var own = component.gameObject.GetComponents<Component>().FirstOrDefault(field.FieldType.IsInstanceOfType);
                var others = all.Where(field.FieldType.IsInstanceOfType).ToArray();
                // A component on the field's own object comes first. Otherwise only a match that
                // is unique in the scene is used; with two or more candidates the field stays
                // null.
                field.SetValue(component, own ?? (others.Length == 1 ? others[0] : null));
            }
    }

    static GameObject Obj(string name, float x, float y, params Type[] components)
    {
        var made = new GameObject(name);
        made.transform.position = new Vector3(x, y, 0);
        foreach (Type type in components)
            made.AddComponent(type);
        return made;
    }

    static GameObject Child(GameObject parent, string name, params Type[] components)
    {
        // The child is placed at its parent's position because here a parent does not carry its
        // children. It is also in the scene list, so Find and show reach it.
        var child = Obj(name, parent.transform.position.x, parent.transform.position.y, components);
        child.transform.parent = parent.transform;
        return child;
    }

    static Type Script(string name)
    {
        // Looks the name up among the game's scripts, the assembly holding MainCamera; an unknown
        // name gives null.
        return typeof(MainCamera).Assembly.GetType(name);
    }
}
