/*
 * Register hands both builders to Engine, which calls one by name when it loads a scene. Every
 * object is made through Make, which records it by name, so Find can still return an object that
 * starts inactive. Prefab takes a finished tree out of the scene and out of that table, so the
 * fade, the environment and each level are kept out of play. BuildGameplay puts the four manager
 * components on one GameManager and wires them to the HUD, dialogues and labels under Canvas. It
 * then builds the player, the cameras, ten levels and two bonus levels, along with their spawners
 * and day or night flags.
 */
using System.Collections.Generic;
using System.Linq;
using MLSpace;
using SWS;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Builds the MainMenu and Gameplay scenes in code, as Unity would load them from the editor's
/// scene files, with the objects, tags, names and references that the scripts look up.
/// </summary>
public static class Scenes
{
    /// <summary>
    /// A later object with the same name replaces the entry; for example, both scenes make "Canvas"
    /// and "Loading". Entries outlive a scene change, and their objects are then destroyed, which
    /// is why Find tests the object before returning it.
    /// </summary>
    static Dictionary<string, GameObject> named = new Dictionary<string, GameObject>();

    /// <summary>
    /// Engine looks the builder up by scene name when it loads, so a scene name without one makes
    /// the dictionary lookup throw.
    /// </summary>
    public static void Register()
    {
        Engine.AddScene("MainMenu", BuildMainMenu);
        Engine.AddScene("Gameplay", BuildGameplay);
    }

    /// <summary>An active object by name, else any object that the scene was built with.</summary>
    public static GameObject Find(string name) =>
        GameObject.Find(name) ?? (named.TryGetValue(name, out GameObject obj) && obj ? obj : null);

    /// <summary>
    /// Scene builders run while Engine is building, so SetActive(false) here only records the flag,
    /// and Awake waits until the load wakes the root objects.
    /// </summary>
    static GameObject Make(string name, GameObject parent = null, float x = 0, float y = 0, float z = 0, bool active = true, string tag = "Untagged")
    {
        var obj = new GameObject(name) { tag = tag };
        obj.transform.parent = parent?.transform;
        obj.transform.position = new Vector3(x, y, z);
        obj.SetActive(active);
        named[name] = obj;
        return obj;
    }

    static Text Label(string name, GameObject parent) => Make(name, parent).AddComponent<Text>();

    static void BuildMainMenu()
    {
        GameObject menu = Make("MainMenu");
        // MainMenu's loading field gets the inactive Loading object, nested in a Canvas that is
        // made inline.
        menu.AddComponent<MainMenu>().loading = Make("Loading", Make("Canvas"), active: false);
        menu.AddComponent<LevelSelection>();
    }

    static void BuildGameplay()
    {
        // All four manager components share one object, so SendMessage to GameManager reaches each
        // of them.
        GameObject manager = Make("GameManager");
        GameState state = manager.AddComponent<GameState>();
        GameLevel level = manager.AddComponent<GameLevel>();
        GamePoints points = manager.AddComponent<GamePoints>();
        GamePlay play = manager.AddComponent<GamePlay>();
        state.mainAudiosSource = manager.AddComponent<AudioSource>();
        state.levelFinishSound = new AudioClip { name = "LevelFinish" };

        GameObject canvas = Make("Canvas");
        // HUD starts hidden and is the only entry in UIObjects; the zombie count, coin bar, find
        // button and Controls sit under it.
        GameObject hud = Make("HUD", canvas, active: false);
        state.UIObjects = new[] { hud };
        play.zombieCountText = Label("ZombiesLeft", hud);
        points.coinBarText = new[] { Label("CoinBar", hud) };
        level.zoombieFindBtn = Make("ZoombieFindBtn", hud);
        // Controls is inside the hidden HUD, so turning it on keeps it out of the hierarchy until
        // HUD is shown too.
        GameObject controls = Make("Controls", hud, active: false);
        state.missionStatement = Make("MissionStatement", canvas);
        level.levelNoText = Label("LevelNo", state.missionStatement);
        level.rewardText = Label("Reward", state.missionStatement);
        level.missionDetailText = Label("MissionDetail", state.missionStatement);
        state.gameOverDialogue = Make("GameOverDialogue", canvas, active: false);
        state.successDialogue = Make("SuccessDialogue", canvas, active: false);
        // Each result label is made twice: index 0 is under the game-over dialogue and index 1
        // under the success dialogue, as GameOverKills and SuccessKills for "Kills".
        Text[] Results(string name) => new[] { Label("GameOver" + name, state.gameOverDialogue), Label("Success" + name, state.successDialogue) };
        points.objectiveText = Results("Objective");
        points.headShotsText = Results("Headshots");
        points.zoombiesKillText = Results("Kills");
        points.totalCoinsText = Results("Total");
        state.pauseDialogue = Make("PauseDialogue", canvas, active: false);
        state.loading = Make("Loading", canvas, active: false);
        points.NotEnoughCoinDlg = Make("NotEnoughCoinDlg", canvas, active: false);
        points.headshotImage = Make("HeadshotImage", canvas, active: false);
        points.civilianKilledImage = Make("CivilianKilledImage", canvas, active: false);
        points.headShotPrice = 10;
        points.zoombieKillPrice = 20;
        // i from 1 to 10 gives 100, 200 and so on, up to 1000.
        points.objectivePrice = Enumerable.Range(1, 10).Select(i => 100 * i).ToArray();
        level.gamePoints = points;

        GameObject player = Make("Player", tag: "Player");
        level.player = player;
        player.AddComponent<AudioSource>();
        player.AddComponent<FPSPlayer>().zoomScreen = Make("ZoomScreen", canvas, active: false);
        HorizontalMovement movement = player.AddComponent<HorizontalMovement>();
        movement.minRange = -3;
        movement.maxRange = 3;
        movement.speed = 2;
        movement.arrows = new[] { Make("LeftArrow", controls), Make("RightArrow", controls) };
        player.AddComponent<Animator>();
        IKHumanoid hands = player.AddComponent<IKHumanoid>();
        hands.rightHandTarget = Make("RightHandTarget", player, 0.3f, 1.2f, 0.5f).transform;
        hands.leftHandTarget = Make("LeftHandTarget", player, -0.2f, 1.3f, 0.8f).transform;
        Make("MainCamera").AddComponent<CameraControl>().controls = controls;
        // FinishCamera starts at (0, 5, -15), carrying the finishCam tag that Look lists.
        Make("FinishCamera", null, 0, 5, -15, tag: "finishCam").AddComponent<MoveTowardsCamera>();
        GameObject sound = Make("SoundManager");
        sound.AddComponent<SoundManager>().audioSource = sound.AddComponent<AudioSource>();
        level.DirectionalLights = new[] { Make("DayLight"), Make("NightLight") };
        level.daySkybox = new[] { new Material { name = "DaySkybox" }, new Material { name = "NightSkybox" } };

        // The fade is built in the scene and then made a prefab; once it is out of Engine's
        // objects, it gets no frames and GameObject.Find skips it.
        GameObject fade = Make("LevelLoadFade");
        fade.AddComponent<Image>();
        fade.AddComponent<LevelLoadFade>();
        state.levelLoadFadeObj = Prefab(fade);
        GameObject environment = Make("Environment");
        Make("Trees", environment, 0, 0, 5);
        Prefab(environment);
        // Level i gets 2 - i % 2 enemies, one for odd i and two for even i; for i = 3, 3 % 2 = 1
        // gives one. Each call builds its own tree, so levels share no objects.
        level.levels = Enumerable.Range(1, 10).Select(i => Level("Level" + i, 2 - i % 2, environment)).ToArray();
        level.bonusLevels = new[] { Level("BonusLevel1", 3, environment), Level("BonusLevel2", 3, environment) };
        // Spawner i stands at x = i - 5, so from -4 to 5, all at z -10; these stay in the scene.
        level.levelSpawner = Enumerable.Range(1, 10).Select(i => Make("Spawner" + i, null, i - 5, 0, -10)).ToArray();
        // i % 4 != 0 is false only for i = 4 and 8, so entries 3 and 7 are false and the rest
        // true.
        level.dayNightMode = Enumerable.Range(1, 10).Select(i => i % 4 != 0).ToArray();
    }

    /// <summary>
    /// Drops from named every entry whose root transform is obj's, which covers obj and all its
    /// descendants; ToList is needed because the dictionary changes inside the loop. obj must be a
    /// root, or its descendants' roots differ and nothing is dropped.
    /// </summary>
    static GameObject Prefab(GameObject obj)
    {
        Engine.Prefab(obj);
        foreach (string name in named.Where(pair => pair.Value.transform.root == obj.transform).Select(pair => pair.Key).ToList())
        {
            named.Remove(name);
        }
        return obj;
    }

    /// <summary>
    /// A level prefab: its environment, one civilian walking a short path and the enemies that
    /// hunt it, each along a path of its own.
    /// </summary>
    static GameObject Level(string name, int enemies, GameObject environment)
    {
        GameObject level = Make(name);
        // The shared environment and an EnvPoint 30 units along z, turned 90 degrees about y, go
        // to the level's EnvInstaniation.
        EnvInstaniation env = Make("EnvInstaniation", level).AddComponent<EnvInstaniation>();
        env.enviornment = environment;
        env.referencePoint = Make("EnvPoint", level, 0, 0, 30);
        env.referencePoint.transform.eulerAngles = new Vector3(0, 90, 0);

        // Levels with more than one enemy, the even and bonus levels, use Civilian4 and the others
        // use Civilian1; the civilian stands at (0, 0, 10).
        GameObject civilian = Character(enemies > 1 ? "Civilian4" : "Civilian1", level, 0, 10, "human", HealthManager.BehaviourAction.civilian);
        Make("cameraFollowPoint", civilian, 0, 2, 7);
        civilian.GetComponent<DamageHandler>().helpMeSprite = Make("HelpMe", civilian, 0, 2.5f, 10);
        splineMove walk = civilian.AddComponent<splineMove>();
        walk.speed = 0.5f;
        walk.pathContainer = Path("CivilianPath", level, new Vector3(0, 0, 11), new Vector3(1, 0, 12));

        for (int k = 1; k <= enemies; k++)
        {
            // Enemy k stands at x = 3k - 6, so k = 1, 2 and 3 give -3, 0 and 3, all at z 22 and
            // turned to face back along z.
            float x = 3 * k - 6;
            GameObject enemy = Character((k % 2 == 1 ? "FemaleZombie" : "MaleZombie") + k, level, x, 22, "Enemy", HealthManager.BehaviourAction.enemy);
            enemy.transform.eulerAngles = new Vector3(0, 180, 0);
            // The Animator stub sends AttackDamage with 100 after 1 s and CheckAttackStatus with 0
            // after 1.5 s whenever attack1 is triggered.
            enemy.GetComponent<Animator>().events["attack1"] = new[] { ("AttackDamage", 100f, 1f), ("CheckAttackStatus", 0f, 1.5f) };
            enemy.AddComponent<EnemyAI>().targetCivilian = civilian;
            MoveTowards hunt = enemy.AddComponent<MoveTowards>();
            hunt.canMove = true;
            hunt.moveSpeed = k == 1 ? 2 : 1;
            // For k = 1, the path runs from (-3, 0, 17) to (-1.5, 0, 13), toward the civilian.
            hunt.MovingPath = Path("Path" + k, level, new Vector3(x, 0, 17), new Vector3(x / 2, 0, 13));
        }
        // Prefab runs after every child exists, so the whole level tree leaves both the scene and
        // named.
        return Prefab(level);
    }

    /// <summary>
    /// Every point shares the name path name plus "Point", so named keeps only the last point made.
    /// </summary>
    static Transform Path(string name, GameObject level, params Vector3[] points)
    {
        GameObject path = Make(name, level);
        foreach (Vector3 point in points)
        {
            Make(name + "Point", path, point.x, point.y, point.z);
        }
        return path.transform;
    }

    /// <summary>
    /// Blood and HealthBar are placed at the character's own x and z, with HealthBar 2 units up,
    /// and both start inactive; the bar's Image is shared by DamageHandler and HealthManager.
    /// </summary>
    static GameObject Character(string name, GameObject level, float x, float z, string tag, HealthManager.BehaviourAction behaviour)
    {
        GameObject body = Make(name, level, x, 0, z, tag: tag);
        body.AddComponent<Animator>();
        HealthManager health = body.AddComponent<HealthManager>();
        health.behaviour = behaviour;
        health.onDieObjects = new[] { Make("Blood", body, x, 0, z, active: false) };
        DamageHandler damage = body.AddComponent<DamageHandler>();
        damage.healthCanvas = Make("HealthBar", body, x, 2, z, active: false);
        damage.healthProgressBar = health.healthProgress = damage.healthCanvas.AddComponent<Image>();
        body.AddComponent<RagdollHitReaction>();
        return body;
    }
}
