// The game's two scenes, menu and mainGame, built as the scripts expect them: every public field that a script
// reads is set; sprites and sounds are named placeholders.
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public static class Scenes
{
    /// <summary>
    /// Only the builders are stored here; each one runs when its scene is started by name, "menu"
    /// being the one Program starts.
    /// </summary>
    public static void Register()
    {
        SceneManager.scenes["menu"] = Menu;
        SceneManager.scenes["mainGame"] = MainGame;
    }

    /// <summary>
    /// Every object starts at z 0 with the given tag, and "Untagged" is the default.
    /// </summary>
    static GameObject Obj(string name, float x = 0, float y = 0, string tag = "Untagged")
    {
        var go = new GameObject(name) { tag = tag };
        go.transform.position = new Vector3(x, y, 0);
        return go;
    }

    /// <summary>
    /// This adds a SpriteRenderer with a white tint. With alpha 0 the object stays out of
    /// Program.Show's listing until its alpha is raised.
    /// </summary>
    static GameObject Board(GameObject go, string sprite, float alpha = 1)
    {
        var renderer = go.AddComponent<SpriteRenderer>();
        renderer.sprite = new Sprite(sprite);
        renderer.color = new Color(1, 1, 1, alpha);
        return go;
    }

    /// <summary>
    /// The object's name and its sprite's name are separate, so the listing can show, for example,
    /// levelNumber with sprite "01".
    /// </summary>
    static Image Img(string name, string sprite)
    {
        var image = Obj(name).AddComponent<Image>();
        image.sprite = new Sprite(sprite);
        return image;
    }

    static Text Txt(string name, string text)
    {
        var t = Obj(name).AddComponent<Text>();
        t.text = text;
        return t;
    }

    /// <summary>
    /// A button is an Image whose sprite shares its name, plus a Button. Program.Press calls
    /// onClick only while interactable, so a button built with false does nothing when pressed
    /// while it stays false.
    /// </summary>
    static Button Btn(string name, System.Action onClick, bool interactable = true)
    {
        var button = Img(name, name).gameObject.AddComponent<Button>();
        button.onClick = onClick;
        button.interactable = interactable;
        return button;
    }

    static AudioSource Audio(GameObject go, string clip)
    {
        var source = go.AddComponent<AudioSource>();
        source.clip = new AudioClip(clip);
        return source;
    }

    /// <summary>
    /// The object is tagged MainCamera so Camera.main finds it, and it is moved back to z -10 after
    /// Obj placed it at 0. With orthographic size 8 on a 1920-pixel-high screen, WorldToScreenPoint
    /// maps one world unit to 1920 / 16 = 120 pixels.
    /// </summary>
    static GameObject Camera(float x, float y)
    {
        var go = Obj("camera", x, y, "MainCamera");
        go.transform.position = new Vector3(x, y, -10);
        go.AddComponent<Camera>().orthographicSize = 8;
        return go;
    }

    /// <summary>
    /// The no and ok buttons are bound to this popUpOrange's own methods, so each PopUp call builds
    /// its own independent pop-up. Both buttons start non-interactable.
    /// </summary>
    static popUpOrange PopUp()
    {
        var popUp = Obj("popUp").AddComponent<popUpOrange>();
        popUp.panel = Img("popUpPanel", "popUpPanel");
        popUp.text = Img("popUpText", "watchAdForLevel5");
        popUp.no = Btn("no", popUp.DisppearPopUp, false);
        popUp.ok = Btn("ok", popUp.ShowAd, false);
        return popUp;
    }

    static void Menu()
    {
        Camera(0, 0);
        Board(Obj("shuriken", 0, 3), "shuriken").AddComponent<MENUshuriAnim>();
        Txt("Best", "Best").gameObject.AddComponent<textBestScoreSc>();
        // The play button is made with no handler first because goPlay belongs to a
        // MenuScriptgoPlay. That component can only be added to the button's object once the
        // object exists.
        var play = Btn("play", null);
        play.onClick = play.gameObject.AddComponent<MenuScriptgoPlay>().goPlay;
        Img("finger", "finger").gameObject.AddComponent<FingerAnimationScript>();
        Obj("touchToPlay").AddComponent<playAgainScript>();
        var popUp = PopUp();
        // The orange button opens the menu's pop-up through AppearPopUpMenu.
        Btn("orange", popUp.AppearPopUpMenu).gameObject.AddComponent<orangeMenuReplsy>();
    }

    /// <summary>
    /// Prefabs get a SpriteRenderer like any board. Scripts receive them through fields such as cv,
    /// cr, shuriPrefab and numberPrefab rather than by finding them in the scene.
    /// </summary>
    static GameObject Prefab(string name, string sprite)
    {
        var go = GameObject.Prefab(name);
        Board(go, sprite);
        return go;
    }

    /// <summary>
    /// Objects are created before any field that points at them is set, so several scripts are
    /// filled in stages. For example, fishScript gets player only after the player exists.
    /// </summary>
    static void MainGame()
    {
        // Both camera scripts sit on the one object tagged MainCamera.
        Camera(0, 0).AddComponent<shakeCamera>().gameObject.AddComponent<ControllingCameraAspectScript>();

        var cv = Prefab("cv", "circleGreen");
        cv.AddComponent<circleAnimation2>();
        var cr = Prefab("cr", "circleRed");
        cr.AddComponent<circleAnimationTransformScirpt>();
        var shuriken = Prefab("shuriken", "shuriken");
        shuriken.tag = "Respawn";
        Audio(shuriken, "shurikenTurn");
        // Collider radii are 0.3 for the shuriken and 0.5 for the fish and the player.
        shuriken.AddComponent<Collider2D>().radius = 0.3f;
        var move = shuriken.AddComponent<ShurikenMoveScript>();
        move.cv = cv;
        move.cr = cr;
        move.isOnFireSprite = new Sprite("fire");
        move.isOnWaterSprite = new Sprite("water");
        shuriken.AddComponent<deleteShurikenScript>();
        var arrow = Prefab("arrowWarning", "arrow");
        arrow.AddComponent<arrowWarningScript>();
        var number = Prefab("greenNumber", "greenNumber");
        number.AddComponent<spriteAnimationScript>();
        var levelString = Prefab("levelString", "levelNumber");
        levelString.AddComponent<levelStringScript>();
        var levelString2 = Prefab("levelString2", "levelText");
        levelString2.AddComponent<levelStringScript2>();

        // azulMarino and greenLight start at alpha 0, so Show's listing leaves them out at the
        // start.
        var azulMarino = Board(Obj("azulMarino"), "azulMarino", 0).AddComponent<AzulMarinoScript>();
        var greenLightObject = Board(Obj("greenLight"), "greenLight", 0);
        Audio(greenLightObject, "greenLight");
        var greenLight = greenLightObject.AddComponent<GreenLightScript>();
        var greenNinjaCat = Board(Obj("greenNinjaCat"), "greenNinjaCat");
        greenNinjaCat.AddComponent<greenCatAnimationScript>();
        var ninjaParpadeante = Board(Obj("ninjaParpadeante"), "ninjaParpadeante");
        ninjaParpadeante.AddComponent<animationNinjaParpadeante>();
        var codOverlay = Board(Obj("codOverlay"), "codOverlay");
        codOverlay.AddComponent<codOverlayScript>();
        var ad = Board(Obj("adBanner", 0, -6), "adBanner").AddComponent<adanimationScript>();

        var background = Img("greenBackground", "background");
        background.color = new Color(0, 0, 0, 1);
        var backGroundGreen = background.gameObject.AddComponent<backGroundGreenHappy>();
        var levelNumber = Img("levelNumber", "01");
        levelNumber.gameObject.AddComponent<canvasLevelNumberScript>();
        var healthBar = Img("bossHealthBar", "healthBar").gameObject;
        var heart = Img("heart", "heartFull").gameObject.AddComponent<HeatScript>();
        heart.full = new Sprite("heartFull");
        heart.broken = new Sprite("heartBroken");
        var recovery = Img("recoveryBar", "recoveryBar");
        // The recovery bar starts empty, which Show reports as fill 0.
        recovery.fillAmount = 0;
        Audio(recovery.gameObject, "recoveryBar");
        // The recovery script reaches the heart and the green background script through the fields
        // set below.
        var ctt = recovery.gameObject.AddComponent<CttHealthBarScript>();
        ctt.recoveredMeow = new AudioClip("recoveredMeow");
        ctt.heatScript = heart;
        ctt._backGroundGreenHappy = backGroundGreen;
        var tuto = Img("tuto", "tuto");
        var pauseBackground = Img("pauseBackground", "white");
        var pauseText = Img("PAUSE", "pauseText");
        var panel = Img("gameOverPanel", "panel");
        var newScore = Txt("newScore", "Level");
        var bestScore = Txt("bestScore", "Level");
        var t1 = Txt("t1", "You reached");
        var t2 = Txt("t2", "Best");
        var NEW = Txt("NEW", "NEW");
        NEW.gameObject.AddComponent<FlashyNEWscore>();

        // The four lights pair names with positions by index: goDownDe at (-4.21, 8.12), goDownIz
        // at (4.12, 8.12), goUpIz at (4.12, -5.5) and goUpDe at (-4.21, -5.5). The shooter's
        // fields below read lights by the same index, so reordering one array without the others
        // breaks the pairing.
        var lights = new GameObject[4];
        string[] names = { "goDownDe", "goDownIz", "goUpIz", "goUpDe" };
        float[] x = { -4.21f, 4.12f, 4.12f, -4.21f }, y = { 8.12f, 8.12f, -5.5f, -5.5f };
        for (int i = 0; i < 4; i++)
        {
            lights[i] = Board(Obj(names[i], x[i], y[i]), "light");
            lights[i].AddComponent<lightScript>();
        }
        // The shooter carries the tag "sshooter" as written, and Audio gives it a source whose
        // clip is the warning sound.
        var shooterObject = Obj("shooter", 0, 0, "sshooter");
        Audio(shooterObject, "warning");
        var shooter = shooterObject.AddComponent<shurikenShooterScript>();
        shooter.warning = new AudioClip("warning");
        shooter.shootAudio = new AudioClip("shoot");
        shooter.goDownDe = lights[0];
        shooter.goDownIz = lights[1];
        shooter.goUpIz = lights[2];
        shooter.goUpDe = lights[3];
        shooter.shuriPrefab = shuriken;
        shooter.arrowWarningPrefab = arrow;
        shooter.timeArrowWarningAlive = 1;
        shooter.timeBetweenArrowAndShurikenAppear = 1;

        var fish = Board(Obj("fish", 2, 4), "fish");
        fish.AddComponent<Animator>();
        Audio(fish, "fish");
        fish.AddComponent<Collider2D>().radius = 0.5f;
        var fishScript = fish.AddComponent<fishDetectCollision>();
        fishScript.eat = new AudioClip("eat");
        fishScript.hit = new AudioClip("bossHit");
        fishScript.numberPrefab = number;
        fishScript.healthBar = healthBar;

        // The player is tagged "Player", and the fish, shooter, health bar and movement scripts
        // all get this same object.
        var player = Board(Obj("player", 0, 0, "Player"), "cat");
        player.AddComponent<Animator>();
        Audio(player, "hurt");
        player.AddComponent<Collider2D>().radius = 0.5f;
        var speed = player.AddComponent<SpeedVariablesControl>();
        var mp = player.AddComponent<movePlayer>();
        fishScript.player = player;
        shooter.player = player;
        var bar = healthBar.AddComponent<movePanelHealthBarScript>();
        bar.fish = fish;
        bar.player = player;
        bar.Offset = new Vector3(0, 120, 0);

        speed.grey = new AudioClip("meow");
        speed.ninja = new AudioClip("ninja");
        speed.azulMarinoScript = azulMarino;
        speed.greenLightScript = greenLight;
        speed.levelString2 = levelString2;
        speed.cr = cr;
        speed.cv = cv;
        speed.greenNinjaCat = greenNinjaCat;
        speed.ninjaParpadeante = ninjaParpadeante;
        speed.catSprite = new Sprite("cat");
        speed.LionSprite = new Sprite("lion");
        speed.speedShuriken = 0.1f;
        speed.speedRotation = 10;
        speed.ShurikenShooter = shooterObject;
        speed.fish = fish;
        speed.levelString = levelString;
        speed.canvasLevelString = levelNumber.gameObject;

        var music = Obj("music");
        Audio(music, "music");
        music.AddComponent<rollTime>();

        // mainGame builds its own pop-up, separate from the menu's.
        var popUp = PopUp();
        mp._SpeedVariablesControl = speed;
        mp._adanimationScript = ad;
        mp.bong = new AudioClip("bong");
        mp.cttHealthBarScript = ctt;
        mp.PAUSEtext = pauseText;
        mp.PAUSEwhiteBackground = pauseBackground;
        mp.tuto = tuto;
        mp.newScore = newScore;
        mp.bestScore = bestScore;
        mp.panel = panel;
        mp.t1 = t1;
        mp.t2 = t2;
        mp.NEW = NEW;
        mp.codOverlay = codOverlay;
        // Each button handler is bound at creation to this scene's movePlayer or pop-up instance.
        // The pause button is not stored on movePlayer, while replay, menu and orangePlay are, and
        // orangePlay starts non-interactable.
        Btn("pause", mp.pauseGame);
        mp.replay = Btn("replay", mp.replayGame);
        mp.goToMenu = Btn("menu", mp.goMenuButton);
        mp.orangePlay = Btn("orangePlay", popUp.AppearPopUp, false);
    }
}
