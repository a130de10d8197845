/*
 * Builds the level's object tree in code: a camera with its singleton components, two mutations, a
 * character wired to mouse signals, a game object holding the managers and prefab pool, the HUD
 * canvases and tutorial settings. Load loads the "Level" scene, then calls Build. Create records
 * every object in Objects, and Add and Signal fill private fields by name through Engine.SetField.
 * Build's order matters: Tank exists before any AddCharacter call, and AddCharacter adds the
 * CharacterHighlight that Build fetches afterwards.
 */
using System.Collections.Generic;
using Framework.Events;
using Framework.Levels;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The level built in code, with its fields set as a level file sets them: what the engine would
/// load. The example and the tests build it here.
/// </summary>
public class Level
{
    /// <summary>
    /// Every GameObject made by Create, in the order made. The inactive prefabs have no parent, so
    /// Program prints them at the top level.
    /// </summary>
    public readonly List<GameObject> Objects = new List<GameObject>();

    public Character Character;

    public Mutation Tank;

    public Mutation Spit;

    public TutorialSettings Tutorial;

    /// <summary>
    /// Unloads the current level, then builds this one; it awakes in the next frame.
    /// </summary>
    public static Level Load()
    {
        SceneLoader.LoadScene("Level");
        var level = new Level();
        level.Build();
        return level;
    }

    /// <summary>
    /// Runs frames of frameLength for the given seconds.
    /// </summary>
    public static void Run(float seconds, float frameLength = 0.05f)
    {
        // The frame count is seconds over frameLength, rounded: 1 second at 0.05 gives 20 frames,
        // and 0.12 gives 2.4, so 2. A time under half a frame, or a negative one, runs no frames.
        for (int frame = (int)System.Math.Round(seconds / frameLength); frame > 0; frame--)
        {
            Engine.RunFrame(frameLength);
        }
    }

    /// <summary>
    /// Each pair is a target component and a receiver name. SignalSender.Send calls the target's
    /// method carrying that SignalReceiver name, else its public method of that name.
    /// </summary>
    public static SignalSender Signal(params (Component, string)[] connections)
    {
        var sender = new SignalSender();
        // The connections field is private, so it is set by name, with a new list copied from the
        // pairs.
        Engine.SetField(sender, "connections", new List<(Component Target, string Receiver)>(connections));
        return sender;
    }

    private void Build()
    {
        // Only this key resolves. LocalizableString returns a missing key as its own text, so the
        // tutorial's keys show as written.
        LocalizableString.Table["Dialogues/Greeting"] = "Hello there";
        GameObject camera = Create("Main Camera");
        camera.transform.position = new Vector3(0, 0, -10);
        // Camera.main looks for an active object carrying a Camera, and CameraShaker moves
        // Camera.main, so this component is what lets a shake reach this object.
        Add<Camera>(camera);
        Add<CameraShaker>(camera);
        Add<CameraZoom>(camera);
        Add<CameraScroll>(camera);

        // Made before any character, since AddCharacter adds Tank to each character's mutations
        // and would otherwise add null.
        Tank = AddMutation("Tank");
        Spit = AddMutation("Spit");
        GameObject character = Create("Character");
        Character = AddCharacter(character);
        Character.Components = Add<CharacterComponents>(character);
        Character.Components.Health = Add<Health>(character);
        Patroller patroller = Add<Patroller>(character);
        patroller.Root = character;
        patroller.Character = Character;
        CharacterCursor cursor = Add<CharacterCursor>(character, "character", Character);
        // AddCharacter has already added the highlight, so it is fetched rather than added a
        // second time.
        CharacterHighlight highlight = character.GetComponent<CharacterHighlight>();
        ClickableObject clickable = Add<ClickableObject>(character);
        // Entering the character calls the cursor's MouseEnter and the highlight's Highlight, and
        // leaving calls their counterparts. A click only selects.
        clickable.MouseEnter = Signal((cursor, "MouseEnter"), (highlight, "Highlight"));
        clickable.MouseExit = Signal((cursor, "MouseExit"), (highlight, "DeHighlight"));
        clickable.MouseClick = Signal((highlight, "Select"));

        GameObject game = Create("Game");
        Add<TimeManager>(game);
        Add<MutationSelector>(game);
        Add<CharacterSelectionManager>(game, "selectionMarks", Create("Selection Marks", game));
        Add<TooltipManager>(game).Canvas = Add<Canvas>(Create("Tooltip Canvas", game));
        // GamePoolManager.Spawn picks a prefab by object name, so these answer to "IngameText",
        // "Dialogue" and "Character". Any other name throws in its First call.
        Add<GamePoolManager>(game, "prefabs", new List<GameObject> { IngameTextPrefab(), DialoguePrefab(), CharacterPrefab() });

        BuildHud();
        GameObject tutorial = Create("Tutorial Settings");
        Tutorial = Add<TutorialSettings>(tutorial, "loader", Add<TutorialLoader>(tutorial, "isActive", true),
            "title", new LocalizableString { Key = "Tutorials/Intro/Title" }, "defaultImage", TutorialSettings.Image.Crawler,
            "pages", new List<TutorialSettings.Page>
            {
                new TutorialSettings.Page { Title = null, Text = new LocalizableString { Key = "Tutorials/Intro/Page1" } },
                new TutorialSettings.Page { Title = new LocalizableString { Key = "Intro/Page2/Title" }, Text = new LocalizableString { Key = "Intro/Page2" } },
            });
    }

    private void BuildHud()
    {
        GameObject hudObject = Create("HUD");
        GameHud hud = Add<GameHud>(hudObject);
        hud.UiRoot = Create("UiRoot", hudObject);
        hud.EditorCanvas = Add<Canvas>(Create("Editor Canvas", hud.UiRoot));
        GameObject cutscene = Create("Cutscene Canvas", hud.UiRoot);
        hud.CutsceneCanvas = Add<Canvas>(cutscene);
        GameObject screen = Create("Screen Space Canvas", hud.UiRoot);
        hud.ScreenSpaceCanvas = Add<Canvas>(screen);
        hud.CanvasScaler = Add<CanvasScaler>(screen);
        GameObject world = Create("World Space Canvas", hud.UiRoot);
        hud.WorldSpaceCanvas = Add<Canvas>(world);
        hud.DialoguesCanvas = Add<Canvas>(Create("Dialogues Canvas", hud.UiRoot));
        hud.CanvasToHide = new[] { Add<CanvasGroup>(screen), Add<CanvasGroup>(world) };
        hud.MutationHud = Add<MutationHud>(Create("MutationHud", screen));
        hud.PauseMenu = Add<PauseMenu>(Create("PauseMenu", screen));
        hud.TimeHud = Add<TimeHud>(Create("TimeHud", screen));
        hud.TimerHud = Add<TimerHud>(Create("TimerHud", screen));
        hud.ObjectiveHud = Add<ObjectiveHud>(Create("ObjectiveHud", screen));
        hud.GuiToHide = new[] { hud.TimeHud.gameObject, hud.ObjectiveHud.gameObject };
        hud.InfoText = Add<Text>(Create("InfoText", screen));

        GameObject bar = Create("Health Bar", screen);
        hud.HealthBar = Add<HealthBar>(bar, "group", Add<CanvasGroup>(bar), "animator", Add<Animator>(bar),
            "mainSlider", Add<Slider>(Create("Main Slider", bar)), "drainSlider", Add<Slider>(Create("Drain Slider", bar)));

        GameObject cutsceneHud = Create("Cutscene Hud", cutscene);
        GameObject button = Create("Skip Button", cutsceneHud);
        CanvasGroup buttonGroup = Add<CanvasGroup>(button);
        // The skip button starts fully transparent.
        buttonGroup.alpha = 0;
        CutsceneHud skip = Add<CutsceneHud>(cutsceneHud, "animator", Add<Animator>(cutsceneHud), "buttonGroup", buttonGroup,
            "button", Add<HoldButton>(button), "highlightSpeed", 2f);
        // HoldButton.StopHolding sends ButtonReset, which calls the cutscene HUD's OnButtonReset
        // receiver.
        button.GetComponent<HoldButton>().ButtonReset = Signal((skip, "OnButtonReset"));

        GameObject credits = Create("End Credits", hud.UiRoot);
        Add<EndCredits>(credits, "group", Add<CanvasGroup>(credits), "endSound", Add<SoundPlayer>(credits, "source", Add<AudioSource>(credits)));
    }

    private GameObject IngameTextPrefab()
    {
        // Prefabs are made inactive and without a parent. Spawn activates each instance it hands
        // out.
        GameObject prefab = Create("IngameText", null, false);
        Text text = Add<Text>(prefab);
        text.fontSize = 30;
        text.fontStyle = FontStyle.Bold;
        // Once Target is set, TargetOverlay keeps the text at its offset from that target in
        // LateUpdate.
        Add<IngameText>(prefab, "text", text, "target", Add<TargetOverlay>(prefab), "animator", Add<Animator>(prefab));
        return prefab;
    }

    private GameObject DialoguePrefab()
    {
        GameObject prefab = Create("Dialogue", null, false);
        Add<Dialogue>(prefab, "text", Add<TextMeshProUGUI>(prefab), "animator", Add<Animator>(prefab),
            "sound", Add<SoundEventPlayer>(prefab, "source", Add<AudioSource>(prefab)));
        return prefab;
    }

    private GameObject CharacterPrefab()
    {
        GameObject prefab = Create("Character", null, false);
        // The pool's character gets only what AddCharacter adds: unlike the level's own character,
        // it has no health, patroller or mouse signals.
        AddCharacter(prefab);
        return prefab;
    }

    /// <summary>
    /// A character's sprite, highlight and mutations: it can take the tank mutation only.
    /// </summary>
    private Character AddCharacter(GameObject gameObject)
    {
        Character character = Add<Character>(gameObject);
        character.Behaviour = Add<CharacterBehaviour>(gameObject);
        character.Behaviour.Mutation = Add<MutationBehaviour>(gameObject);
        character.Behaviour.Mutation.Mutations.Add(Tank);
        Add<CharacterHighlight>(gameObject, "spriteRenderer", Add<SpriteRenderer>(gameObject), "character", character,
            "color", new Color(1, 1, 0.5f), "disallowedColor", Color.red, "selectedColor", Color.green);
        return character;
    }

    private Mutation AddMutation(string name)
    {
        // Named after the mutation, for example "Tank Mutation", and made as an active root
        // object.
        Mutation mutation = Add<Mutation>(Create(name + " Mutation"));
        // MutationHud.UpdateCursor sets the selected mutation's DefaultCursor as the system
        // cursor.
        mutation.CanMutateCursor = new Texture2D();
        mutation.CannotMutateCursor = new Texture2D();
        mutation.DefaultCursor = new Texture2D();
        return mutation;
    }

    private GameObject Create(string name, GameObject parent = null, bool active = true)
    {
        var gameObject = new GameObject(name);
        gameObject.transform.SetParent(parent == null ? null : parent.transform);
        gameObject.SetActive(active);
        Objects.Add(gameObject);
        return gameObject;
    }

    /// <summary>
    /// Adds a component with its fields set from pairs of name and value.
    /// </summary>
    private static T Add<T>(GameObject gameObject, params object[] fields) where T : Component, new()
    {
        T component = gameObject.AddComponent<T>();
        // Fields come in name and value pairs. An odd count throws on the last index, and a name
        // that is not a string fails its cast.
        for (int i = 0; i < fields.Length; i += 2)
        {
            Engine.SetField(component, (string)fields[i], fields[i + 1]);
        }
        return component;
    }
}
