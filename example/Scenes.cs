// The engine's part: builds the game's four scenes in code, as the engine would load them, and
// registers them under the names that the scripts load. No art: only what the scripts look up,
// wire or toggle.
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

public static class Scenes
{
    /// <summary>
    /// Each builder runs only when Engine.Load asks for its name, and it makes new objects, so
    /// reloading a scene starts again from this built state.
    /// </summary>
    public static void Register()
    {
        Engine.Register("Splash", () => Make("splash").AddComponent<Splash>());
        Engine.Register("MainMenu", Menu);
        Engine.Register("Level Selection", Selection);
        Engine.Register("GamePlay", Play);
    }

    /// <summary>
    /// Shown is applied after the object is made; while a scene builds, Engine.Wake returns at
    /// once, so Awake waits until Load has finished.
    /// </summary>
    static GameObject Make(string name, GameObject parent = null, bool shown = true, float x = 0, float y = 0)
    {
        var made = new GameObject(name, parent);
        made.transform.position = new Vector2(x, y);
        made.SetActive(shown);
        return made;
    }

    static GameObject UIButton(string name, GameObject panel, Action click)
    {
        var button = Make(name, panel);
        button.AddComponent<Button>().onClick.Add(click);
        return button;
    }

    /// <summary>
    /// A hidden panel hides its buttons too, because GameObject.Find and Engine.Shown look at
    /// activeInHierarchy, which checks every parent.
    /// </summary>
    static GameObject Panel(string name, bool shown, params (string name, Action click)[] buttons)
    {
        var panel = Make(name, shown: shown);
        foreach (var button in buttons) UIButton(button.name, panel, button.click);
        return panel;
    }

    /// <summary>
    /// Returns the object, not the component, so calls nest:
    /// With&lt;tk2dCamera&gt;(With&lt;Camera&gt;(Make("camera"))) is one object with both
    /// components.
    /// </summary>
    static GameObject With<T>(GameObject made) where T : Component
    {
        made.AddComponent<T>();
        return made;
    }

    static void Menu()
    {
        var menu = Make("MM").AddComponent<MM>();
        // Each handler is a method group bound to this MM instance, so a click on play calls
        // menu.play.
        menu.mainPanel = Panel("main panel", true, ("play", menu.play), ("rate us", menu.rateUS), ("more games", menu.moreGames), ("settings", menu.setting));
        menu.settingPanel = Panel("settings panel", false, ("sound on", menu.soundon), ("sound off", menu.soundoff), ("ok", menu.ok));
        menu.loadingPanel = Make("loading panel", shown: false);
        menu.loadingbar = With<Image>(Make("loading bar", menu.loadingPanel));
        menu.sound = With<AudioSource>(Make("music"));
    }

    static void Selection()
    {
        var selection = Make("LevelSelection").AddComponent<LevelSelection>();
        selection.mainPanel = Make("main panel");
        Action[] levels = { selection.level1, selection.level2, selection.level3, selection.level4, selection.level5,
                            selection.level6, selection.level7, selection.level8, selection.level9, selection.level10 };
        // Select's index names the buttons from 1: i = 0 gives level 1, wired to level1, and so on
        // up to level 10, wired to level10.
        selection.levels = levels.Select((click, i) => UIButton("level " + (i + 1), selection.mainPanel, click)).ToArray();
        selection.loadingPanel = Make("loading panel", shown: false);
        selection.loadingbar = With<Image>(Make("loading bar", selection.loadingPanel));
        selection.sound = With<AudioSource>(Make("music"));
    }

    static void Play()
    {
        var game = Make("GameM").AddComponent<GameM>();
        game.timer = new float[] { 80, 115, 130, 160, 200, 200, 200, 210, 220, 230 };
        game.timeBar = Make("time bar").AddComponent<Image>();
        game.sound = With<AudioSource>(Make("music"));
        // Pause has no panel, so it is shown from the start.
        UIButton("pause", null, game.pause);
        game.pausePanel = Panel("pause panel", false, ("resume", game.resume), ("home", game.home), ("restart", game.restart));
        game.levelSuccessPanel = Panel("success panel", false, ("next", game.nextLevel), ("home", game.home), ("restart", game.restart));
        game.levelFailPanel = Panel("fail panel", false, ("restart", game.restart), ("home", game.home));
        // Built once and handed to both chairs, so both managers hold the same camera, door,
        // barbers and backgrounds; Chair reads them by position 0 to 3 in this order.
        var shared = new object[] { With<tk2dCamera>(With<Camera>(Make("camera"))), Make("door"), new[] { Make("barber 1", shown: false), Make("barber 2", shown: false) },
                                    new[] { Make("level 1 background", shown: false), Make("level background", shown: false) } };
        // Both managers start hidden, so their Awake and Start wait until something shows gm1 or
        // gm2.
        game.gm1 = Make("Gamemanager1", shown: false);
        game.gm2 = Make("Gamemanager2", shown: false);
        game.right = Make("right", shown: false);
        game.left = Make("left", shown: false);
        // sign 1 puts this chair's customers at x 7 and its drop area and stand at x 2.25; the
        // left chair mirrors them with -1.
        Chair(game.gm1.AddComponent<GameManager>(), game.right, 1, "cover1", "rect", shared,
              new[] { "water bottel", "comb", "sisser", "hair dry", "hair color" },
              new[] { 2.75f, 1.5f, 4.8f, 0.55f, 5.43f, 0.83f, 1.3f, 0.75f, 7.8f, 1.85f },
              new[] { "path1", "path2", "path3", "path4", "path5", "path51", "path52" });
        Chair(game.gm2.AddComponent<GameManager2>(), game.left, -1, "cover2", "rect2", shared,
              new[] { "water bottel1", "comb1", "sisser2", "hair dry1", "hair color1" },
              new[] { -3.16f, 1.57f, -5.57f, 0.76f, -4.9f, 0.5f, -1.4f, 0.75f, -7.75f, 1.9f },
              new[] { "path6", "path7", "path8", "path9", "path10", "path53", "path54" });
    }

    /// <summary>
    /// One salon chair, wired into its manager's fields by name (GameManager and GameManager2 share
    /// them): five customers with their hair, the tools at their places, the drop target over the
    /// seat, the stand, cover, water, smoke and the tool paths.
    /// </summary>
    static void Chair(MonoBehaviour manager, GameObject side, int sign, string cover, string rect, object[] shared, string[] tools, float[] places, string[] paths)
    {
        // Writes a public field by name through reflection; GetField gives null for a name the
        // manager lacks, and SetValue on it then throws, so every name below must exist on both
        // manager types.
        void Set(string field, object value) => manager.GetType().GetField(field).SetValue(manager, value);
        // Five hidden customers named after the side, right customer 1 to right customer 5.
        var models = Enumerable.Range(1, 5).Select(i => Make(side.name + " customer " + i, shown: false, x: sign * 7, y: 2)).ToArray();
        // Makes one child per customer, in customer order, so index i of each array belongs to
        // customer i + 1.
        GameObject[] Each(string part, bool shown) => models.Select(model => Make(part, model, shown)).ToArray();
        foreach (var model in models) model.AddComponent<tk2dSprite>();
        Set("models", models);
        Set("modelWalkAnimation", Each("walk", true));
        Set("modelsBody", Each("body", false));
        var hair = Each("hair", true);
        var finalHair = Each("final hair", false);
        Set("modelsWetHair", Each("wet hair", false));
        for (int i = 0; i < 5; i++)
        {
            // model1Hair to model5Hair each get that customer's hair and final hair, in that
            // order.
            Set("model" + (i + 1) + "Hair", new[] { hair[i], finalHair[i] });
            Set("model" + (i + 1) + "CombHair", Enumerable.Range(1, 5).Select(n => Make("comb " + n, models[i], false)).ToArray());
        }
        Set("afterCutting", Each("cut hair", false));
        Set("afterDry", Each("dried hair", false));
        Set("afterColor", Each("coloured hair", false));
        Set("afterSpray", Each("sprayed hair", false));
        Set("camera", shared[0]);
        Set("door", shared[1]);
        Set("barber", shared[2]);
        Set("levels", shared[3]);
        // The field name is the side object's name, so this sets right or left.
        Set(side.name, side);
        string[] toolFields = { "waterBottle", "comb", "scissor1", "hairDry", "hairColor" };
        for (int i = 0; i < 5; i++)
        {
            // places holds x, y pairs: tool i sits at (places[2i], places[2i+1]), so the right
            // chair's comb is at (4.8, 0.55).
            var tool = Make(tools[i], x: places[2 * i], y: places[2 * i + 1]);
            tool.AddComponent<Renderer>().size = new Vector2(0.5f, 0.5f);
            Set(toolFields[i], tool);
        }
        // The drop area is a 3 by 2.5 box centred at (2.25 * sign, -1.5), so on the right its
        // bounds run from x 0.75 to 3.75 and from y -2.75 to -0.25; no field keeps it.
        Make(rect, x: sign * 2.25f, y: -1.5f).AddComponent<Renderer>().size = new Vector2(3, 2.5f);
        var stand = Make(side.name + " stand", x: sign * 2.25f, y: -3);
        stand.AddComponent<BoxCollider2D>();
        var button = stand.AddComponent<tk2dButton>();
        // The stand starts disabled, so tk2dButton.Click ignores it until it is enabled; after
        // that it sends standbtn to the manager's object, and the collider added above is what
        // lets a press reach it.
        button.enabled = false;
        button.targetObject = manager.gameObject;
        button.messageName = "standbtn";
        Set("stand", stand);
        // The field is named by the cover argument; both covers share one position.
        Set(cover, Make(side.name + " cover", shown: false, x: -9.88f, y: -2.45f));
        Set("water", With<ParticleSystem>(Make(side.name + " water")));
        Set("smokePartical", With<ParticleSystem>(Make(side.name + " smoke")));
        var pathHolder = Make(side.name + " paths");
        foreach (var path in paths)
        {
            // Each path is its own iTweenPath on one holder, found later by pathName; all get the
            // same two nodes, from 1.6 to 2.9 along x on this side, at y 0.3.
            var tweenPath = pathHolder.AddComponent<iTweenPath>();
            tweenPath.pathName = path;
            tweenPath.nodes = new[] { new Vector3(sign * 1.6f, 0.3f, 0), new Vector3(sign * 2.9f, 0.3f, 0) };
        }
    }
}
