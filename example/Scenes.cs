/*
 * Builds the game's four scenes in code. Register puts the builders into Engine.Scenes, where list
 * position is the build index, and each builder creates objects, parents them and links components
 * through their public fields. Scripts go on through Add, which then fills each still-null public
 * asset field with a blank asset named after the field.
 */
using System;
using System.Linq;
using UnityEngine;
using Object = UnityEngine.Object;

/// <summary>
/// The game's four scenes, built in code as Unity would load them from its scene files. The art and
/// sounds are missing: each public asset field that a scene leaves empty gets a blank placeholder
/// named after the field.
/// </summary>
public static class Scenes
{
    public static void Register()
    {
        // Clearing first keeps the indexes 0 to 3 right if Register runs again.
        Engine.Scenes.Clear();
        Engine.Scenes.AddRange(new Action[] { Splash, MainMenu, Map, Game });
    }

    // 0: the splash and the first menu, both leading to scene 1.
    static void Splash()
    {
        var menuObject = new GameObject("Menu");
        var music = new GameObject("MenuAudio");
        // As a child of Menu, the music is destroyed with it when a level change removes the root
        // objects.
        music.transform.parent = menuObject.transform;
        // Awake and OnEnable run inside AddComponent, before MenuAudio is assigned; Start, on the
        // first frame, sees it.
        Add<menu>(menuObject).MenuAudio = music;
        Add<AnimatedSplash>(menuObject);
    }

    // 1: the main menu, whose start button leads to scene 2.
    static void MainMenu()
    {
        var camera = new GameObject("Main Camera");
        camera.AddComponent<Camera>();
        var mainMenu = Add<MainMenue>(new GameObject("MainMenue"));
        mainMenu.script = camera.AddComponent<SmoothLookAt>();
        mainMenu.mainGUIScript = mainMenu;
    }

    // 2: the map; its music object is kept across loads until the map removes it.
    static void Map()
    {
        var map = Add<MapAnimate>(new GameObject("Map"));
        map.mapAnimate = map;
        // A level change skips it, since only root objects without this mark are removed then;
        // Engine.Load still removes it.
        Object.DontDestroyOnLoad(new GameObject("Audio Camera"));
    }

    // 3: the level. The player stands at the origin looking along +z, the zombies come down that line.
    static void Game()
    {
        var player = new GameObject("Player");
        // The waypoint clips sit on the Player's own Animation, the one PlayerAutoMove polls for
        // the end of the walk.
        var waypoints = player.AddComponent<Animation>();
        Clip(waypoints, "Waypoint1", 3);
        Clip(waypoints, "Waypoint2", 3);
        var autoMove = player.AddComponent<PlayerAutoMove>();
        player.AddComponent<CapsuleCollider>().radius = 1;
        var cameraRoot = new GameObject("MainCameraRoot");
        cameraRoot.transform.parent = player.transform;
        var camera = new GameObject("Main Camera");
        camera.transform.parent = cameraRoot.transform;
        camera.AddComponent<Camera>();
        var weapon = camera.AddComponent<WeaponScript>();

        Clip(new GameObject("BreathAnim").AddComponent<Animation>(), "Breath2", 1);
        var fireButton = new GameObject("FireButton");
        Add<FireButton>(fireButton);
        autoMove.fireButton = fireButton;
        var controller = new GameObject("GameController");
        controller.AddComponent<AudioSource>();
        var game = Add<GameController>(controller);
        game.weaponScript = weapon;
        game.fireButton = fireButton;

        // The first pack puts zombies at z 15 and 18, the second one zombie at z 60.
        Pack("EnemyPack1", 15, 18);
        Pack("EnemyPack2", 60);

        var ammo = new GameObject("Ammo");
        ammo.transform.position = new Vector3(3, 0, 8);
        ammo.AddComponent<RotateAmmo>();
        new GameObject("Timed").AddComponent<DestroyAfter>();
        var wreck = new GameObject("Wreck");
        new GameObject("Wreck Part 1").transform.parent = wreck.transform;
        new GameObject("Wreck Part 2").transform.parent = wreck.transform;
        wreck.AddComponent<DetachChildrenAndDestroy>();
    }

    static void Pack(string name, params float[] distances)
    {
        var pack = new GameObject(name);
        foreach (var z in distances)
        {
            var zombie = new GameObject("Zombie");
            zombie.transform.parent = pack.transform;
            zombie.transform.position = new Vector3(0, 0, z);
            // A yaw of 180 turns each zombie to face -z, toward the player at the origin.
            zombie.transform.eulerAngles = new Vector3(0, 180, 0);
            zombie.AddComponent<Rigidbody>();
            zombie.AddComponent<CapsuleCollider>().radius = 1;
            zombie.AddComponent<AudioSource>();
            var model = new GameObject("Zombie Model");
            model.transform.parent = zombie.transform;
            var animation = model.AddComponent<Animation>();
            // ToArray runs the Select at once, so all four clips are added here; clips[1], run, is
            // registered but goes into no field.
            var clips = new[] { "walk", "run", "attack1", "die" }.Select(n => Clip(animation, n, 1)).ToArray();
            var ai = Add<ZombiesAI>(zombie);
            ai.model = model.transform;
            ai.moveAnim = clips[0];
            ai.attackAnim = clips[2];
            var damage = Add<ZombiesDamage>(zombie);
            damage.model = model.transform;
            damage.DieAnim = clips[3];
        }
    }

    static AnimationClip Clip(Animation animation, string name, float length)
    {
        // The clip's name and its key in the Animation are the same string.
        var clip = new AnimationClip { name = name, length = length };
        animation.AddClip(clip, name);
        return clip;
    }

    static T Add<T>(GameObject gameObject) where T : Component
    {
        // Placeholders go in after AddComponent has already run Awake and OnEnable, so only later
        // calls such as Start see them.
        var component = gameObject.AddComponent<T>();
        // GetFields returns the public fields, static ones too; a value-type field is never null
        // and so is never replaced, and a field already set is kept.
        foreach (var field in typeof(T).GetFields())
            if (field.GetValue(component) == null && Placeholder(field.FieldType, field.Name) is object placeholder)
                field.SetValue(component, placeholder);
        return component;
    }

    /// <summary>
    /// Any other type gives null and the field stays empty. A GUISkin field named skin gets six
    /// styles, skin0 to skin5; any Texture type gets a 256-wide Texture2D.
    /// </summary>
    static object Placeholder(Type type, string name) =>
        type == typeof(GUISkin) ? new GUISkin { name = name, customStyles = Enumerable.Range(0, 6).Select(i => new GUIStyle { name = name + i }).ToArray() }
        : type == typeof(GUIStyle) ? new GUIStyle { name = name }
        : type == typeof(AudioClip) ? new AudioClip { name = name, length = 1 }
        : type == typeof(AnimationClip) ? new AnimationClip { name = name, length = 1 }
        : typeof(Texture).IsAssignableFrom(type) ? new Texture2D { name = name, width = 256 }
        : null;
}
