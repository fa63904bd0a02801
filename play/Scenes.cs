/*
 * Builds every scene of the game in code and registers the builders with the scene manager, in
 * build order. Each builder makes the objects and attaches scripts, which are looked up by name in
 * the scripts' assembly. It sets their public fields by name through reflection and wires button
 * labels to script methods. Medium and Hard share one builder that appends a suffix to most script
 * names, so the two rounds differ mainly in which script types run and a few fields. Objects made
 * outside the scene serve as prefabs that scripts are handed and can copy.
 */
using System;
using TMPro;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// Makes the four scenes of the build from the scripts, as the engine's scene files would: the objects, their
/// parts and every public field that the scripts read, set by name. Art and sound are named placeholders.
/// </summary>
public static class Scenes
{
    public static void Register()
    {
        // Clearing first lets Register run again without duplicates; the order fixes the build
        // indices Intro 0, Menu 1, Medium 2, Hard 3, which Boot(0) and loads by index rely on.
        SceneManager.scenesInBuild.Clear();
        SceneManager.scenesInBuild.Add(("Intro", BuildIntro));
        SceneManager.scenesInBuild.Add(("Menu", BuildMenu));
        // Builders run only when their scene loads, so each load makes fresh objects.
        SceneManager.scenesInBuild.Add(("Medium", () => BuildRound("")));
        SceneManager.scenesInBuild.Add(("Hard", () => BuildRound("2")));
    }

    private static void BuildIntro()
    {
        GameObject logo = new GameObject("Logo");
        Script(logo, "FadeOutSc", ("myImage", logo.AddComponent<Image>()));
        GameObject falling = new GameObject("Falling");
        Script(falling, "FallingSc", ("fallingAnimator", falling.AddComponent<Animator>()));
        GameObject fruit = new GameObject("Fruit");
        Script(fruit, "FruitSc", ("fruitAnimator", fruit.AddComponent<Animator>()));
        Script(new GameObject("SceneChanger"), "GoToMain");
        Script(new GameObject("BGMusic"), "BGSoundScript");
    }

    private static void BuildMenu()
    {
        Script(new GameObject("BGMusic"), "BGSoundScript");
        GameObject menu = new GameObject("MainMenu");
        // Both menu scripts sit on the one MainMenu object; the Medium button calls ChangeToMedium
        // on the MediumScene part with the string "Medium" as its argument.
        AddButton(menu, "Medium", Script(menu, "MediumScene"), "ChangeToMedium", "Medium");
        AddButton(menu, "Hard", Script(menu, "HardScene"), "ChangeToHard", "Hard");
    }

    /// <summary>
    /// Scene "Medium" with the plain scripts, scene "Hard" with the scripts whose names end in 2.
    /// </summary>
    private static void BuildRound(string n)
    {
        // The camera is only an Animator here; HealthScript gets it as camAnim.
        Animator camera = new GameObject("Main Camera").AddComponent<Animator>();
        SpriteRenderer sky = new GameObject("Sky").AddComponent<SpriteRenderer>();
        TextMeshProUGUI scoreText = Text(new GameObject("ScoreText"), "0");
        TextMeshProUGUI healthText = Text(new GameObject("HealthText"), "");

        // The player stands at y -3.5 and the ground at y -5; neither falls, and since touching
        // needs one falling box, the two never touch each other.
        GameObject player = Place(new GameObject("player"), 0f, -3.5f, "Playerr");
        // Falling boxes keep the default 1 by 1, so a fruit touches the player when their centres
        // are less than (1.2 + 1) / 2 = 1.1 apart across and less than 1 apart up and down.
        player.AddComponent<Collider2D>().width = 1.2f;
        SpriteRenderer playerLook = player.AddComponent<SpriteRenderer>();
        playerLook.sprite = new Sprite("Player");
        player.AddComponent<AudioSource>();
        // n is "" for Medium and "2" for Hard, giving PlayerMovement or PlayerMovement2;
        // ExplosionSound below has no suffix and serves both rounds.
        Script(player, "PlayerMovement" + n);
        Script(player, "ScoreScript" + n, ("ScoreObject", scoreText));
        // health is set as a boxed int 5, so the field it lands in must take an int or SetValue
        // throws.
        Script(player, "HealthScript" + n, ("camAnim", camera), ("health", 5), ("HealthObject", healthText));
        Script(player, "SpriteChangesOnTrigger" + n, ("spriteRender", playerLook),
            ("bombYedi1", new Sprite("PlayerBomb1")), ("bombYedi2", new Sprite("PlayerBomb2")),
            ("bombYedi3", new Sprite("PlayerBomb3")));
        Script(player, "ExplosionSound", ("triggerSound", new AudioClip("Explosion")));

        GameObject ground = Place(new GameObject("Ground"), 0f, -5f, "Ground");
        // A 20-wide ground with the default height 1: a falling box of height 1 touches it once
        // its centre drops below y -4, since the gap to y -5 must be under 1.
        ground.AddComponent<Collider2D>().width = 20f;
        SpriteRenderer groundLook = ground.AddComponent<SpriteRenderer>();

        // The arrow prefabs are outside the scene and carry only an Animator.
        Script(new GameObject("ArrowGenerator"), "ArrowInstantiater" + n,
            ("myArrow1", Prefab("Arrow1")), ("myArrow2", Prefab("Arrow2")), ("myArrow3", Prefab("Arrow3")));
        new GameObject("Explosion") { tag = "ExplosionAnimObj" }.AddComponent<Animator>();
        // The one bomb prefab both gets BombExpAnimScript and is handed to the fruit controller as
        // Prefab8.
        GameObject bomb = Falling("Bomb", n);
        Script(bomb, "BombExpAnimScript");
        Script(new GameObject("FruitController"), "FruitControllerScript" + n,
            ("Prefab1", Falling("Apple", n)), ("Prefab2", Falling("Banana", n)), ("Prefab3", Falling("Cherry", n)),
            ("Prefab4", Falling("Grape", n)), ("Prefab5", Falling("Lemon", n)), ("Prefab6", Falling("Orange", n)),
            ("Prefab7", Falling("Pear", n)), ("Prefab8", bomb));

        GameObject redScreen = new GameObject("RedScreen") { tag = "AnimObj" };
        Script(redScreen, "RedScreenScript" + n, ("Redscreen", redScreen.AddComponent<Animator>()));
        // Made with inScene false, the siren is never updated or found by name; the random event
        // script reaches it only through its field, named Siren in Medium and Siren2 in Hard.
        GameObject siren = new GameObject("Siren", false);
        Script(siren, "SirenPosition" + n);
        GameObject randomEvent = new GameObject("RandomEvent");
        // Only the Medium random event also gets the hidden FruitRainAnim object.
        if (n == "")
        {
            Script(randomEvent, "RandomEventScript", ("Siren", siren), ("animobj", Hidden("FruitRainAnim")));
        }
        else
        {
            Script(randomEvent, "RandomEventScript2", ("Siren2", siren));
        }
        GameObject eventText = new GameObject("EventText");
        eventText.AddComponent<Animator>();
        // One hidden object serves twice: its text part as EventLeftSec and the object itself as
        // EventLeftSecObj.
        GameObject secondsLeft = Hidden("EventLeftSec");
        Script(eventText, "EventTextController" + n, ("LeftTxt", Hidden("EventBanner")),
            ("LeftTxtText", Hidden("EventLeftText")), ("EventLeftSec", Text(secondsLeft, "")),
            ("EventLeftSecObj", secondsLeft));

        // Day and Night are handed the same sky and ground renderers, each with its own pair of
        // sprites.
        GameObject day = new GameObject("Day");
        day.AddComponent<Animator>();
        Script(day, "DayScript", ("sky", sky), ("ground", groundLook),
            ("skySp", new Sprite("DaySky")), ("groundSp", new Sprite("DayGround")));
        GameObject night = new GameObject("Night");
        night.AddComponent<Animator>();
        Script(night, "NightScript", ("sky", sky), ("ground", groundLook),
            ("skySp", new Sprite("NightSky")), ("groundSp", new Sprite("NightGround")));

        // The pause panel starts hidden, and the host clicks only buttons on active objects, so
        // Resume, Menu and Quit can be clicked only once something sets the panel active.
        GameObject pausePanel = Hidden("PauseMenu");
        // The returned script part is the target that the three buttons below call by method name.
        Component pause = Script(new GameObject("PauseController"), "PauseMenuScript" + n, ("pauseMenuUI", pausePanel));
        AddButton(pausePanel, "Resume", pause, "Resume");
        AddButton(pausePanel, "Menu", pause, "LoadMenu");
        AddButton(pausePanel, "Quit", pause, "QuitGame");
        GameObject gameOverPanel = Hidden("GameOverMenu");
        Component gameOver = Script(new GameObject("GameOverController"), "GameOverMenu" + n,
            ("gameoverMenuUI", gameOverPanel));
        AddButton(gameOverPanel, "Retry", gameOver, "Retry");
        AddButton(gameOverPanel, "Menu", gameOver, "LoadMenu");
        AddButton(gameOverPanel, "Quit", gameOver, "QuitGame");
        GameObject gameOverText = new GameObject("GameOverText") { tag = "GameOverAnim" };
        Script(gameOverText, "GameOverTxtAnimScript", ("myGameOverAnimator", gameOverText.AddComponent<Animator>()));
    }

    /// <summary>
    /// Adds the script of that name and sets its fields by name, as a scene file does.
    /// </summary>
    private static Component Script(GameObject gameObject, string script, params (string field, object value)[] fields)
    {
        // throwOnError true makes an unknown script name throw while the scene builds, rather than
        // adding nothing; the lookup uses the assembly that holds GoToMain.
        Component part = gameObject.AddComponent(typeof(GoToMain).Assembly.GetType(script, true));
        foreach ((string field, object value) in fields)
        {
            // GetField finds public instance fields only; a misspelt or non-public name returns
            // null and this line throws, and a value of the wrong type makes SetValue throw.
            part.GetType().GetField(field).SetValue(part, value);
        }
        return part;
    }

    private static void AddButton(GameObject gameObject, string label, Component target, string method, params object[] args)
    {
        Button button = gameObject.AddComponent<Button>();
        button.label = label;
        // The method is looked up on each click, so a wrong name fails only when that button is
        // clicked; the caller's args pass through unchanged, empty for the pause and game over
        // buttons.
        button.onClick = () => target.GetType().GetMethod(method).Invoke(target, args);
    }

    private static GameObject Place(GameObject gameObject, float x, float y, string tag)
    {
        gameObject.transform.position = new Vector3(x, y, 0f);
        gameObject.tag = tag;
        return gameObject;
    }

    private static TextMeshProUGUI Text(GameObject gameObject, string text)
    {
        TextMeshProUGUI part = gameObject.AddComponent<TextMeshProUGUI>();
        part.text = text;
        return part;
    }

    /// <summary>
    /// Hidden objects are in the scene but inactive, so they get no Start or Update and are not
    /// found until set active.
    /// </summary>
    private static GameObject Hidden(string name)
    {
        GameObject gameObject = new GameObject(name);
        gameObject.SetActive(false);
        return gameObject;
    }

    private static GameObject Prefab(string name)
    {
        // Made with inScene false, so it is never updated or found, only copied.
        GameObject prefab = new GameObject(name, false);
        prefab.AddComponent<Animator>();
        return prefab;
    }

    /// <summary>
    /// A fruit or the bomb: a falling box that goes on touching the ground or the player.
    /// </summary>
    private static GameObject Falling(string name, string n)
    {
        // The tag is Bomb for the bomb and Fruit for every other falling object.
        GameObject prefab = new GameObject(name, false) { tag = name == "Bomb" ? "Bomb" : "Fruit" };
        prefab.AddComponent<Collider2D>();
        // The body makes copies fall each frame; touching the ground or the player then reaches
        // the FruitTriggeredByGround script through OnTriggerEnter2D.
        prefab.AddComponent<Rigidbody2D>();
        Script(prefab, "FruitTriggeredByGround" + n);
        return prefab;
    }
}

/// <summary>
/// A button of the scene: clicking it calls its script's method.
/// </summary>
public class Button : MonoBehaviour
{
    /// <summary>
    /// The text that the host's click command matches and show prints.
    /// </summary>
    public string label;
    public Action onClick;
}
