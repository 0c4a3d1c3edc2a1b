// The host's part, as Unity would do it: a fresh process, the scene with each script on its object and the
// inspector's references set, the prefabs and blank art. The tests load the same scene through it.
using System;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

public static class Scene
{
    public static void Load(string dataFolder)
    {
        // Statics are reset in both the game assembly and the engine assembly. Open generic types
        // are skipped because their static fields cannot be set.
        foreach (Assembly assembly in new[] { typeof(GridScript).Assembly, typeof(Engine).Assembly })
            foreach (Type type in assembly.GetTypes().Where(t => !t.ContainsGenericParameters))
                resetStatics(type);

        // The data folder is set before any object is built, so every script sees it from its
        // first call.
        Application.persistentDataPath = dataFolder;
        Engine.Loading = true;
        build();
        Engine.EndLoad();
        // After building, three seconds of game time run before Load returns and the first command
        // is read.
        Engine.Run(3f);
    }

    // Each start is a new process: every static of the game and the stand-ins begins anew.
    static unsafe void resetStatics(Type type)
    {
        // Each mutable static goes back to its type's default (zero, false or null); constants and
        // readonly fields are left alone.
        foreach (FieldInfo field in type.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic))
            if (!field.IsLiteral && !field.IsInitOnly)
                field.SetValue(null, field.FieldType.IsValueType ? Activator.CreateInstance(field.FieldType) : null);
        // The type initializer is then called directly through a function pointer, so it runs
        // again and also resets readonly fields. For example, Colors' static constructor calls
        // SetSkin(1) once more, which puts the palette back to skin 1.
        if (type.TypeInitializer != null)
            ((delegate*<void>)type.TypeInitializer.MethodHandle.GetFunctionPointer())();
    }

    static GameObject obj(string name, GameObject parent = null)
    {
        GameObject go = new GameObject(name);
        if (parent != null)
            go.transform.SetParent(parent.transform, false);
        return go;
    }

    static Image image(GameObject parent, string name, Sprite sprite = null)
    {
        Image img = obj(name, parent).AddComponent<Image>();
        img.sprite = sprite;
        return img;
    }

    static Text text(GameObject parent, string name, string content)
    {
        Text txt = obj(name, parent).AddComponent<Text>();
        txt.text = content;
        return txt;
    }

    /// <summary>
    /// This builds an Image with a Button whose click calls `onClick`. A non-null label adds a
    /// child Text named "Text", which `Host.texts` later shows as the button's label.
    /// </summary>
    static Image button(GameObject parent, string name, string label, UnityAction onClick)
    {
        Image img = image(parent, name);
        img.gameObject.AddComponent<Button>().onClick.AddListener(onClick);
        if (label != null)
            text(img.gameObject, "Text", label);
        return img;
    }

    static Sprite[] sprites(string name, int count)
    {
        // The sprites are named with a number suffix, so `sprites("backgroundPanel", 5)` gives
        // backgroundPanel0 to backgroundPanel4.
        return Enumerable.Range(0, count).Select(i => new Sprite(name + i)).ToArray();
    }

    static AudioClip clip(string name)
    {
        return new AudioClip(name);
    }

    /// <summary>
    /// The panel object gets an Image first, handed back through `background`, and then the menu
    /// component, which is returned.
    /// </summary>
    static T panel<T>(GameObject parent, string name, out Image background) where T : MonoBehaviour
    {
        GameObject go = obj(name, parent);
        background = go.AddComponent<Image>();
        return go.AddComponent<T>();
    }

    /// <summary>
    /// The toggle object carries a SettingsButton whose background is its own Image, a "Label" text
    /// and a Toggle.
    /// </summary>
    static Toggle toggle(GameObject parent, string label, bool isOn, UnityAction changed)
    {
        GameObject go = obj(label, parent);
        go.AddComponent<SettingsButton>().background = go.AddComponent<Image>();
        text(go, "Label", label);
        Toggle t = go.AddComponent<Toggle>();
        // `isOn` is set before the listener is added, so the starting value does not call
        // `changed`. The listener ignores the new bool and just calls the handler.
        t.isOn = isOn;
        t.onValueChanged.AddListener(on => changed());
        return t;
    }

    /// <summary>
    /// SkipMenu, DialogMenu and EndGameMenu share this layout: title, text, separator, a Cancel
    /// button with no label and an OK button with no label.
    /// </summary>
    static void dialog(GameObject panel, out Text title, out Text main, out Image left, out Image right, out Image separator,
                       string titleText, string mainText, UnityAction cancel, UnityAction ok)
    {
        title = text(panel, "Title", titleText);
        main = text(panel, "Text", mainText);
        separator = image(panel, "Separator");
        left = button(panel, "Cancel", null, cancel);
        right = button(panel, "OK", null, ok);
    }

    static void build()
    {
        // All the game's manager components sit on one "GameScript" object.
        GameObject managers = obj("GameScript");
        managers.AddComponent<GameScript>();
        managers.AddComponent<CampaignLevels>();

        UIElements ui = managers.AddComponent<UIElements>();
        // These named empty sprites print their names in `show` when a button has no text.
        ui.FullStar = new Sprite("FullStar");
        ui.EmptyStar = new Sprite("EmptyStar");
        ui.Blank = new Sprite("Blank");
        ui.WhitePixel = new Sprite("WhitePixel");
        ui.emptyCircle = new Sprite("emptyCircle");
        ui.fullCircle = new Sprite("fullCircle");
        ui.cancelButton = new Sprite("cancelButton");
        ui.okButton = new Sprite("okButton");
        ui.restartButton = new Sprite("restartButton");
        ui.nextButton = new Sprite("nextButton");
        ui.backgroundPanels = sprites("backgroundPanel", 5);
        ui.gameBackgrounds = sprites("gameBackground", 5);

        Tutorials tutorials = managers.AddComponent<Tutorials>();
        tutorials.tutorialFont = new Font("tutorialFont");
        tutorials.handImage = new Sprite("hand");
        tutorials.straightArrow = new Sprite("straightArrow");
        tutorials.curveArrow = new Sprite("curveArrow");
        managers.AddComponent<GooglePlayServicies>();
        managers.AddComponent<MarketReview>();

        // Both cameras sit at z = -10 with orthographic size 6. Only the first is tagged
        // MainCamera, which is the one Camera.main returns for `Host.swipe`.
        GameObject mainCamera = obj("Main Camera");
        mainCamera.tag = "MainCamera";
        mainCamera.transform.position = new Vector3(0, 0, -10);
        mainCamera.AddComponent<Camera>().orthographicSize = 6;
        GameObject uiCamera = obj("UI Camera");
        uiCamera.transform.position = new Vector3(0, 0, -10);
        uiCamera.AddComponent<Camera>().orthographicSize = 6;

        GridScript grid = obj("Grid").AddComponent<GridScript>();
        grid.BoxesContainer = obj("BoxesContainer");
        // The offset (-3, -5) puts grid cell (x, y) at world (x - 3, y - 5); cell (0, 0) lands at
        // (-3, -5). BoxesContainer2 gets the same offset.
        grid.BoxesContainer.transform.position = new Vector3(-3, -5, 0);
        grid.BoxesContainer2 = obj("BoxesContainer2");
        grid.BoxesContainer2.transform.position = new Vector3(-3, -5, 0);
        // The box prefab is tagged "Box" and has a 2D collider. Its BoxScript draws through the
        // SpriteRenderer on the same object.
        GameObject box = Engine.Prefab(obj("Box"));
        box.tag = "Box";
        box.AddComponent<BoxCollider2D>();
        box.AddComponent<BoxScript>().boxImage = box.AddComponent<SpriteRenderer>();
        grid.boxPrefab = box;

        GameObject backgrounds = obj("BackgroundCanvas");
        Image gameBackground = image(backgrounds, "GameBackground");
        Image gameBackground2 = image(backgrounds, "GameBackground2");

        GameObject mainCanvas = obj("MainCanvas");
        buildMainMenu(mainCanvas);
        buildStageMenu(mainCanvas);
        buildSettingsMenu(mainCanvas);
        buildShopMenu(mainCanvas);
        buildInGame(obj("GameCanvas"));
        buildDialogs(obj("DialogCanvas"));

        // GUIScript gets the main canvas and both background images built above.
        GUIScript gui = obj("GUI").AddComponent<GUIScript>();
        gui.mainCanvas = mainCanvas;
        gui.gameBackground = gameBackground;
        gui.gameBackground2 = gameBackground2;

        // the sound starts after GUIScript has applied the saved mute
        SpecialeffectsScript effects = obj("Effects").AddComponent<SpecialeffectsScript>();
        // The explosion prefab carries a ParticleAnimator; the colour-mix prefab is an empty
        // object.
        GameObject explosion = Engine.Prefab(obj("Explosion"));
        explosion.AddComponent<ParticleAnimator>();
        effects.explosionPrefab = explosion;
        effects.colorMixParticleSystem = Engine.Prefab(obj("ColorMixParticles"));
        effects.clickSound = clip("click");
        effects.mixSound = clip("mix");
        effects.backSound = clip("back");
        effects.starGrowinSound = clip("star");
        effects.fallSound = clip("fall");
        effects.boxSwipe = clip("swipe");
        effects.unlockSound = clip("unlock");
        effects.explosionSounds = new[] { clip("explosion") };
        effects.afterExplosionSound = clip("afterExplosion");
        effects.newHighscoreSound = clip("newHighscore");
        // The music source is a child of the effects object and plays the "music" clip.
        effects.bgMusicSource = obj("Music", effects.gameObject).AddComponent<AudioSource>();
        effects.bgMusicSource.clip = clip("music");
    }

    static void buildMainMenu(GameObject canvas)
    {
        Image background;
        MainMenu menu = panel<MainMenu>(canvas, "MainMenu", out background);
        GameObject go = menu.gameObject;
        menu.background = background;
        menu.header = obj("Header", go);
        text(menu.header, "Title", "ColorBox");
        // The stage buttons go into "Stages", which is nested in a "ScrollView" under the menu.
        menu.buttonsContainer = obj("Stages", obj("ScrollView", go));
        menu.footer = obj("Footer", go);
        menu.footerBackground = menu.footer.AddComponent<Image>();
        button(menu.footer, "Settings", "Settings", menu.SettingsClick);
        button(menu.footer, "Shop", "Shop", menu.ShopClick);
        // Only the Google Play button gets a JellyButton component in the footer.
        button(menu.footer, "GooglePlay", "Google Play", menu.GooglePlayGamesClick).gameObject.AddComponent<JellyButton>();
        button(menu.footer, "Achievements", "Achievements", menu.AchievmentsClick);

        // Each stage button's click calls its own SlideButtonNoSlider.ButtonClick.
        // `Host.showObject` prints the stage's `state` field and background colour.
        GameObject stage = Engine.Prefab(obj("StageButton"));
        SlideButtonNoSlider slide = stage.AddComponent<SlideButtonNoSlider>();
        slide.background = stage.AddComponent<Image>();
        stage.AddComponent<Button>().onClick.AddListener(slide.ButtonClick);
        slide.shadow = image(stage, "Shadow");
        slide.stageNumberText = text(stage, "Number", "");
        slide.buttonText = text(stage, "Title", "");
        menu.prefabSlideButton = stage;
    }

    static void buildStageMenu(GameObject canvas)
    {
        Image background;
        StageMenu stages = panel<StageMenu>(canvas, "StageMenu", out background);
        GameObject go = stages.gameObject;
        stages.title = text(go, "Title", "");
        GameObject scroll = obj("ScrollView", go);
        scroll.AddComponent<SnapScrollviewToPage>();
        stages.LevelButtonsContainer = obj("Levels", scroll);
        stages.footerContainer = obj("Footer", go);
        // The stage menu's Back button calls GUIScript.BackKeyPressed directly.
        button(go, "Back", "Back", GUIScript.BackKeyPressed);

        // The level button prefab gets no click listener here, only an Image, a Button and two
        // empty texts.
        GameObject level = Engine.Prefab(obj("LevelButton"));
        level.AddComponent<Image>();
        level.AddComponent<Button>();
        text(level, "Number", "");
        text(level, "Stars", "");
        stages.prefabLevelButton = level;
    }

    static void buildSettingsMenu(GameObject canvas)
    {
        Image background;
        SettingsMenu settings = panel<SettingsMenu>(canvas, "SettingsMenu", out background);
        GameObject go = settings.gameObject;
        settings.background = background;
        settings.header = obj("Header", go);
        text(settings.header, "Title", "Settings");
        button(settings.header, "Back", null, settings.HideIns);
        settings.soundToggle = toggle(go, "Sound", true, settings.SoundSet);
        settings.musicToggle = toggle(go, "Music", true, settings.MusicSet);
        settings.backgroundToggle = toggle(go, "Background", true, settings.BackgroundSet);
        settings.notificationToggle = toggle(go, "Notifications", true, settings.NotificationSet);
        // The four skin toggles share one ToggleGroup, and only Skin 1 starts on.
        ToggleGroup skins = go.AddComponent<ToggleGroup>();
        settings.skin1Toggle = toggle(go, "Skin 1", true, settings.SkinSet);
        settings.skin2Toggle = toggle(go, "Skin 2", false, settings.SkinSet);
        settings.skin3Toggle = toggle(go, "Skin 3", false, settings.SkinSet);
        settings.skin4Toggle = toggle(go, "Skin 4", false, settings.SkinSet);
        foreach (Toggle skin in new[] { settings.skin1Toggle, settings.skin2Toggle, settings.skin3Toggle, settings.skin4Toggle })
            skin.group = skins;
        settings.shadows = new[] { image(go, "Shadow") };
    }

    static void buildShopMenu(GameObject canvas)
    {
        Image background;
        ShopMenu shop = panel<ShopMenu>(canvas, "ShopMenu", out background);
        GameObject go = shop.gameObject;
        shop.background = background;
        shop.header = obj("Header", go);
        text(shop.header, "Title", "Shop");
        button(shop.header, "Back", null, GUIScript.BackKeyPressed);
        GameObject scroll = obj("ScrollView", go);
        shop.scrollViewBackground = scroll.AddComponent<Image>();
        shop.buttonsContainer = obj("Buttons", scroll);
        // `textContainer` holds the GameObject of the shop's text, not the Text component itself.
        shop.textContainer = text(shop.buttonsContainer, "Text", "Get more hints and skips").gameObject;
        shop.shadows = new[] { image(go, "Shadow") };

        GameObject pack = Engine.Prefab(obj("ShopButton"));
        ShopButton shopButton = pack.AddComponent<ShopButton>();
        shopButton.background = pack.AddComponent<Image>();
        pack.AddComponent<Button>().onClick.AddListener(shopButton.ButtonClick);
        shopButton.text = text(pack, "Text", "");
        shopButton.priceText = text(pack, "Price", "");
        shopButton.bestValue = text(pack, "BestValue", "Best value").gameObject;
        shop.prefabShopButton = pack;
    }

    static void buildInGame(GameObject go)
    {
        go.AddComponent<GameCanvas>();
        InGameElements game = go.AddComponent<InGameElements>();
        game.LevelNumber = text(go, "LevelNumber", "");
        text(go, "BestLabel", "Best:");
        game.CurrentBest = text(go, "CurrentBest", "");
        text(go, "MovesLabel", "Moves:");
        game.CurrentMoves = text(go, "CurrentMoves", "");
        game.Stars = new[] { image(go, "Star1"), image(go, "Star2"), image(go, "Star3") };
        // The hint button's label and its HintsText child are both Texts, so `texts` joins them
        // into one label.
        game.HintsImage = button(go, "Hint", "Hint", game.HintClick);
        game.HintsImage.gameObject.AddComponent<JellyButton>();
        game.HintsText = text(game.HintsImage.gameObject, "HintsText", "");
        game.HintsOffImage = new Sprite("hintOff");
        game.HintsOnImage = new Sprite("hintOn");
        game.separators = new[] { image(go, "Separator") };
        Image legenda = button(go, "Legenda", "Color chart", game.LegendaClick);
        legenda.gameObject.AddComponent<JellyButton>();
        // The color chart button is listed in `game.buttons` together with the four navigation
        // buttons.
        game.buttons = new[] {
            button(go, "Previous", "<", game.BackwardClick),
            button(go, "Next", ">", game.ForwardClick),
            button(go, "Replay", "Replay", game.ReplayClick),
            button(go, "Undo", "Undo", game.UndoClick),
            legenda };
        game.tutorialContainer = obj("Tutorial", go);
    }

    static void buildDialogs(GameObject canvas)
    {
        Image background;
        EndLevelMenu end = panel<EndLevelMenu>(canvas, "EndLevelMenu", out background);
        GameObject go = end.gameObject;
        end.backgroud = background;
        end.title = text(go, "Title", "");
        end.stars = new[] { image(go, "Star1"), image(go, "Star2"), image(go, "Star3") };
        end.text = text(go, "Text", "");
        end.newHighscoreImg = text(go, "NewHighscore", "New best!").gameObject;
        end.separator = image(go, "Separator");
        end.leftButton = button(go, "Retry", "Retry", end.RetryClick);
        end.rightButton = button(go, "Next", "Next", end.NextClick);

        SkipMenu skip = panel<SkipMenu>(canvas, "SkipMenu", out background);
        skip.backgroud = background;
        dialog(skip.gameObject, out skip.titleText, out skip.mainText, out skip.leftButton, out skip.rightButton, out skip.separator,
               "", "", skip.cancelClick, skip.nextClick);

        LegendaMenu legend = panel<LegendaMenu>(canvas, "LegendaMenu", out background);
        legend.bigBackground = background;
        GameObject chart = obj("Panel", legend.gameObject);
        legend.panelRect = chart.GetComponent<RectTransform>();
        legend.backgroud = chart.AddComponent<Image>();
        legend.tutorialContainer = chart;
        legend.title = text(chart, "Title", "Color chart");
        legend.separator = image(chart, "Separator");
        legend.texts = new[] {
            text(chart, "RedYellow", "red + yellow = orange"),
            text(chart, "RedBlue", "red + blue = purple"),
            text(chart, "YellowBlue", "yellow + blue = green") };
        // Each primary colour appears in two of the three sums above, so red, yellow and blue get
        // two boxes each and each mixed colour gets one.
        legend.redBoxes = new[] { image(chart, "Red"), image(chart, "Red") };
        legend.yellowBoxes = new[] { image(chart, "Yellow"), image(chart, "Yellow") };
        legend.blueBoxes = new[] { image(chart, "Blue"), image(chart, "Blue") };
        legend.orangeBoxes = new[] { image(chart, "Orange") };
        legend.purpleBoxes = new[] { image(chart, "Purple") };
        legend.greenBoxes = new[] { image(chart, "Green") };
        // The arrow and sign lists are empty arrays rather than null.
        legend.arrows = new Image[0];
        legend.combineSigns = new Text[0];
        button(chart, "Close", "Close", legend.HideIns);

        DialogMenu dialogMenu = panel<DialogMenu>(canvas, "DialogMenu", out background);
        dialogMenu.backgroud = background;
        dialog(dialogMenu.gameObject, out dialogMenu.titleText, out dialogMenu.mainText, out dialogMenu.leftButton, out dialogMenu.rightButton,
               out dialogMenu.separator, "", "", dialogMenu.cancelClick, dialogMenu.nextClick);

        // EndGameMenu is the only dialog given fixed text, and its Cancel and OK call BackClick
        // and OkClick.
        EndGameMenu exit = panel<EndGameMenu>(canvas, "EndGameMenu", out background);
        exit.backgroud = background;
        dialog(exit.gameObject, out exit.titleText, out exit.mainText, out exit.leftButton, out exit.rightButton, out exit.separator,
               "Exit", "Do you want to exit ColorBox?", exit.BackClick, exit.OkClick);
    }
}
