// The host's part: the game's scenes, built in code as the engine's scene files would hold them:
// objects, tags, the scripts they carry and the public fields that the scene sets. Buttons are the
// scripts' public handlers, called by the player.
using UnityEngine;
using UnityEngine.UI;

public static class Scenes
{
    public const string First = "intro";
    const int PcLevels = 100;

    // Small PC levels, solvable by the mix rules: the first two colours mix into the third, and the
    // two equal colours left vanish together.
    static readonly string[][] Layouts =
    {
        new[] { "pcolor_1", "pcolor_2", "pcolor_1y2" },
        new[] { "pcolor_1", "pcolor_3", "pcolor_1y3" },
        new[] { "pcolor_2", "pcolor_3", "pcolor_2y3" },
        new[] { "pcolor_1", "pcolor_1y2", "pcolor_1y2_1" },
    };

    // Where a level's three colours stand: next to each other, as a drag reaches only 0.5 away.
    static readonly Vector2[] Places = { new Vector2(-0.6f, 0), new Vector2(0.6f, 0), new Vector2(0.6f, -1.2f) };

    public static void Register()
    {
        Host.RegisterScene(First, () => Make("Intro").AddComponent<IntroScript>());
        Host.RegisterScene("main_menu", MainMenu);
        for (int n = 1; n <= PcLevels; n++)
        {
            int level = n;
            Host.RegisterScene("PC_" + n, () => PanickingLevel(level));
        }
        Host.RegisterScene("FC_intro", FallingIntro);
        for (int n = 1; n <= 5; n++)
        {
            int level = n;
            Host.RegisterScene("FC_" + n, () => FallingLevel(level));
        }
        Host.RegisterScene("FC_end", Trophy);
    }

    public static GameObject Make(string name, GameObject parent = null, bool active = true)
    {
        var g = new GameObject(name);
        if (parent != null) g.transform.SetParent(parent.transform, false);
        g.SetActive(active);
        return g;
    }

    static T Ui<T>(string name, GameObject parent = null, bool active = true) where T : Component, new()
    {
        return Make(name, parent, active).AddComponent<T>();
    }

    static AudioSource Sound(string name) { return Ui<AudioSource>(name); }

    static void Camera()
    {
        var camera = Make("Main Camera");
        camera.tag = "MainCamera";
        camera.transform.position = new Vector3(0, 0, -10);
        camera.AddComponent<Camera>();
    }

    static void MainMenu()
    {
        Camera();
        Ui<GameManagerScript>("GameManager").cupsText = Ui<Text>("CupsText");
        var menu = Ui<MainMenuScript>("MainMenu");
        menu.Optionsbtn = Make("Optionsbtn");
        menu.Playbtn = Make("Playbtn");
        menu.Highscoresbtn = Make("Highscoresbtn", null, false);
        foreach (string name in new[] { "PCbtn", "FCbtn" })
        {
            var button = Ui<Image>(name);
            button.gameObject.AddComponent<ButtonChangesMainMenuScript>();
            if (name == "PCbtn") menu.PCbtn = button.gameObject; else menu.FCbtn = button.gameObject;
        }
        menu.FCbtn_b = Make("FCbtn_b");
        menu.OptionsMenu = Make("OptionsMenu");
        var volume = Ui<Slider>("Volume", menu.OptionsMenu);
        volume.value = 1;
        menu.gameObject.AddComponent<VolumeControllerScript>().Volume = volume;
        menu.ScoresMenu = Make("ScoresMenu", null, false);
        menu.HighScore1 = Ui<Text>("HighScore1", menu.ScoresMenu);
        menu.HighScore2 = Ui<Text>("HighScore2", menu.ScoresMenu);
        menu.HighScore3 = Ui<Text>("HighScore3", menu.ScoresMenu);
        menu.HighScore4 = Ui<Text>("HighScore4", menu.ScoresMenu);
        menu.HighScore5 = Ui<Text>("HighScore5", menu.ScoresMenu);
        menu.WhiteBG = Make("WhiteBG", null, false);
        menu.Loadbg1 = Make("Loadbg1", null, false);
        menu.Loadbg2 = Make("Loadbg2", null, false);
        menu.MyMusic = Sound("MenuMusic");
        menu.MyMusic.Play();
        menu.menuSounds1 = Sound("MenuSounds");

        var fcMenu = Ui<Image>("FCMenu", null, false);
        fcMenu.sprite = Resources.Load<Sprite>("Images/bg_fcm_1");
        menu.FCMenu = fcMenu.gameObject;
        for (int n = 1; n <= 5; n++)
        {
            var button = Ui<Image>("ToFC_" + n, menu.FCMenu);
            button.sprite = Resources.Load<Sprite>("Images/fc" + n + "_btn_locked");
            button.gameObject.AddComponent<ButtonChangesFCScript>();
        }

        // Five pages of level buttons: 1-15, 16-30, 31-45, 46-75, 76-100.
        int[] firstOnPage = { 1, 16, 31, 46, 76, PcLevels + 1 };
        var pages = new GameObject[5];
        for (int p = 0; p < 5; p++)
        {
            pages[p] = Make("PCMenu" + (p == 0 ? "" : (p + 1).ToString()), null, false);
            for (int n = firstOnPage[p]; n < firstOnPage[p + 1]; n++)
            {
                var button = Ui<Image>("Level" + n, pages[p]);
                button.sprite = Resources.Load<Sprite>("Images/lvl_l");
                var changes = button.gameObject.AddComponent<ButtonChanges>();
                changes.levelBtn = n;
                changes.levelToGoTo = "PC_" + n;
                changes.Loadbg1 = menu.Loadbg1;
            }
        }
        menu.PCMenu = pages[0];
        menu.PCMenu2 = pages[1];
        menu.PCMenu3 = pages[2];
        menu.PCMenu4 = pages[3];
        menu.PCMenu5 = pages[4];
        Facebook(null);
    }

    // The Facebook login dialogs and the share buttons' script.
    static void Facebook(string sceneToShare)
    {
        var facebook = Ui<FacebookScript>("Facebook");
        facebook.currentSceneToShare = sceneToShare;
        facebook.DialogLoggedOut = Make("DialogLoggedOut");
        facebook.DialogLoggedIn = Make("DialogLoggedIn");
        facebook.DialogUserName = Ui<Text>("UserName", facebook.DialogLoggedIn).gameObject;
        facebook.DialogProfilePic = Ui<Image>("ProfilePic", facebook.DialogLoggedIn).gameObject;
    }

    static void PanickingLevel(int level)
    {
        Camera();
        Make("Animations").AddComponent<AnimationsScript>();
        Make("DistanceGuide").AddComponent<DistanceGuideScript>();
        Make("UndoButton").AddComponent<UndoBtnScript>();
        var mixButton = Make("MixButton");
        mixButton.AddComponent<Animator>();
        mixButton.AddComponent<MixButtonGuidesScript>();
        var restart = Make("RestartLevelButton");
        restart.AddComponent<Animator>();
        restart.AddComponent<WarningGuideScript>();

        var music = Make("Level");
        var scene = music.AddComponent<PanickingSceneScript>();
        scene.MyMusic = music.AddComponent<AudioSource>();
        scene.MyMusic.Play();
        scene.levelNumber = level;
        scene.CurrentLevel = "PC_" + level;
        scene.NextLevel = level < PcLevels ? "PC_" + (level + 1) : "main_menu";
        scene.Guides = true;
        scene.currentGuide = Resources.Load<GameObject>("Prefabs/PanickingColors/MixGuide");
        scene.Guide1 = Make("Guide1", null, false);
        scene.Guide2 = Make("Guide2", null, false);
        scene.MixListMenu = Make("MixListMenu", null, false);
        Ui<Image>("MixImage", scene.MixListMenu).sprite = Resources.Load<Sprite>("Images/bg_mix");
        scene.InverseMixListButton = Make("InverseMixListButton", scene.MixListMenu, false);
        scene.InverseMixListButton.AddComponent<Animator>();
        scene.InverseMixListButton.AddComponent<WarningGuideScript>();
        scene.mixListSound = Sound("MixListSound");
        scene.CelebrationSound = Sound("CelebrationSound");
        scene.OnePointSound = Sound("OnePointSound");
        scene.LevelMenu = Make("LevelMenu");
        scene.CelebrationImage = Make("CelebrationImage", null, false);
        scene.NextLevelMenu = Make("NextLevelMenu", null, false);
        scene.OnePoint = Make("OnePoint", null, false);
        scene.loading = Make("Loading", null, false);

        string[] layout = Layouts[(level - 1) % Layouts.Length];
        for (int i = 0; i < layout.Length; i++)
            Object.Instantiate(Resources.Load<GameObject>("Prefabs/PanickingColors/" + layout[i]), Places[i], Quaternion.identity);
    }

    static void FallingIntro()
    {
        var intro = Ui<FcIntroScript>("FcIntro");
        intro.Instruction1 = Make("Instruction1");
        intro.Instruction2 = Make("Instruction2");
        intro.nextBtn = Make("NextBtn");
        intro.playBtn = Make("PlayBtn");
        intro.loadFC = Make("LoadFC", null, false);
    }

    static void FallingLevel(int level)
    {
        Camera();
        if (level == 5)
        {
            var shake = GameObject.FindWithTag("MainCamera").AddComponent<CameraShakeScript>();
            shake.mainCamera = shake.GetComponent<Camera>();
            shake.ShakeAmount = 0.1f;
            shake.length = 4;
        }
        Make("Animations").AddComponent<AnimationsScript>();
        var falling = Ui<FallingScript>("FallingColors");
        falling.myMusic = falling.gameObject.AddComponent<AudioSource>();
        Make("Controls").AddComponent<FallingControlScript>();
        Make("Floor").AddComponent<FloorScript>();
        var floor = Make("FC_floor");
        floor.transform.position = new Vector2(0, -3.3f);
        floor.AddComponent<BoxCollider2D>().size = new Vector2(6, 1);

        var score = Ui<ScoreScript>("Score");
        score.currentScene = "FC" + level;
        score.scoreText = Ui<Text>("ScoreText");
        score.highScoreText = Ui<Text>("HighScoreText");

        var gameOverMenu = Make("GameOverMenu", null, false);
        Ui<Image>("BackgroundImage", gameOverMenu).sprite = Resources.Load<Sprite>("Images/bg_go");
        score.currentScoreText = Ui<Text>("CurrentScore", gameOverMenu);
        var gameOver = Ui<GameOverScript>("GameOverLine");
        gameOver.transform.position = new Vector2(0, 3.4f);
        gameOver.gameObject.AddComponent<BoxCollider2D>().size = new Vector2(6, 0.2f);
        gameOver.redLine = Make("RedLine", null, false);
        gameOver.gameOverMenu = gameOverMenu;
        gameOver.currentScore = score.currentScoreText.gameObject;
        gameOver.highScore = Make("HighScore", gameOverMenu);
        gameOver.toMenuBtn = Make("ToMenuBtn", gameOverMenu);
        gameOver.restartBtn = Make("RestartBtn", gameOverMenu);
        gameOver.nextLevelBtn = Make("NextLevelBtn", gameOverMenu, false);
        gameOver.nextLevelBtn.AddComponent<Image>();
        gameOver.Fb_ShareBtn = Make("Fb_ShareBtn", gameOverMenu, false);
        gameOver.gameOverMenu2 = Make("GameOverMenu2", null, false);
        Ui<Image>("BackgroundImage", gameOver.gameOverMenu2).sprite = Resources.Load<Sprite>("Images/bg_go");
        gameOver.currentScore2 = Ui<Text>("CurrentScore2", gameOver.gameOverMenu2);
        gameOver.endGameBtn = Make("EndGameBtn", gameOver.gameOverMenu2, false);

        var unblocked = Ui<UnblockedNotificationScript>("UnblockedNotification");
        unblocked.thisSceneName = "FC" + level;
        unblocked.levelUnblockedImgName = "unblocked_fc" + (level + 1);

        var pause = Ui<PauseScript>("Pause");
        pause.PauseMenu = Make("PauseMenu", null, false);
        pause.NextLevelButton = gameOver.nextLevelBtn;
        pause.loading = Make("Loading", null, false);

        var power = Ui<Image>("PowerButton").gameObject.AddComponent<PowerButtonScript>();
        power.PowerBtnImg_1 = Resources.Load<Sprite>("Images/pwr_btn_1");
        power.PowerBtnImg_2 = Resources.Load<Sprite>("Images/pwr_btn_2");
        power.PowerBtnImg_3 = Resources.Load<Sprite>("Images/pwr_btn_3");
        power.PowerBtnImg_4 = Resources.Load<Sprite>("Images/pwr_btn_4");
        power.sun = Make("Sun", null, false);
        var snake = Make("Snake");
        snake.AddComponent<Animator>();
        snake.AddComponent<SpriteRenderer>();
        snake.AddComponent<SnakeScript>();
        Facebook("FC" + level);

        if (level == 2) Make("FC2").AddComponent<FC2Script>();
        if (level == 3) Make("FC3").AddComponent<FC3Script>();
        if (level == 4)
        {
            var fc4 = Ui<FC4Script>("FC4");
            fc4.avalanche = Make("Avalanche", null, false);
            fc4.avalanche_2 = Make("Avalanche_2", null, false);
            fc4.avalanche_3 = Make("Avalanche_3", null, false);
            fc4.avalanche_4 = Make("Avalanche_4", null, false);
            fc4.pwr_btn = power.gameObject;
            fc4.dayNight = Make("DayNight", null, false);
        }
        if (level == 5)
        {
            var fc5 = Ui<FC5Script>("FC5");
            fc5.eruption = Make("Eruption", null, false);
            fc5.eruptionSound = Make("EruptionSound", null, false);
        }
    }

    static void Trophy()
    {
        var trophy = Ui<TrophySceneScript>("Trophy");
        trophy.nextBtn = Make("NextBtn");
        trophy.shareBtn = Make("ShareBtn");
        trophy.loading = Make("Loading", null, false);
        Facebook(null);
    }
}
