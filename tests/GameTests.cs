using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// The scripts share static state: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Each test plays the game through the host: its scenes and commands, on the engine stand-in's frames.
public class GameTests
{
    readonly StringWriter output = new StringWriter();

    public GameTests()
    {
        Directory.SetCurrentDirectory(Directory.CreateTempSubdirectory().FullName);
        Console.SetOut(output);
    }

    static void Run(params string[] commands)
    {
        foreach (var command in commands) Program.Command(command);
    }

    static void Play(int width = 1080, int height = 1920)
    {
        Program.Open(width, height);
        Run("press play", "wait 2");
    }

    static GameObject Find(string name) => Engine.objects.First(o => o.name == name);
    static Vector3 Position(string name) => Find(name).transform.position;
    static float Alpha(string name) => Find(name).GetComponent<Graphic>().color.a;
    static IEnumerable<GameObject> Shurikens() => Engine.objects.Where(o => o.tag == "Respawn");
    static float Distance(Vector3 a, Vector3 b) => Vector2.Distance(new Vector2(a.x, a.y), new Vector2(b.x, b.y));

    static void WaitFor(Func<bool> condition, int frames = 400)
    {
        for (int i = 0; i < frames && !condition(); i++) Run("wait");
        Assert.True(condition());
    }

    static void EatFish(int count)
    {
        for (int i = 0; i < count; i++)
        {
            Find("player").transform.position = Position("fish");
            Run("wait 2");
        }
    }

    static GameObject NewShuriken()
    {
        var old = Shurikens().ToList();
        WaitFor(() => Shurikens().Except(old).Any());
        return Shurikens().Except(old).First();
    }

    // Eats ten fish, moves the boss and the cat apart, and lets the ninja light the next shuriken.
    static GameObject LightShurikenAtBoss()
    {
        EatFish(10);
        Find("fish").transform.position = new Vector3(0, 4, 0);
        var player = Find("player");
        player.transform.position = new Vector3(0, -4, 0);
        var shuriken = NewShuriken();
        player.transform.position = shuriken.transform.position;
        Run("wait");
        player.transform.position = new Vector3(0, -4, 0);
        return shuriken;
    }

    static void HitByShuriken()
    {
        Shurikens().Last().transform.position = Position("player");
        Run("wait");
    }

    static void LoseBothLives()
    {
        WaitFor(() => movePlayer.playerLives == 1);
        Run("wait 80");
        HitByShuriken();
        Assert.Equal(0, movePlayer.playerLives);
    }

    [Fact]
    public void Menu_ShowsBestLevel_SpinsShuriken_RefusesAdBelowBest5()
    {
        PlayerPrefs.SetInt("BestScore", 3);
        Program.Open(1080, 1920);
        Run("wait 5");
        Assert.Equal("Best 3", Find("Best").GetComponent<Text>().text);
        Assert.NotEqual(1f, Find("shuriken").transform.rotation.w);
        Assert.Equal(0f, Alpha("orange"));

        Run("press orange", "press ok", "wait");
        Assert.Equal(0f, Alpha("popUpPanel"));
        Assert.False(Find("ok").GetComponent<Button>().interactable);
        Assert.DoesNotContain("ad shown", output.ToString());
        Assert.Equal("menu", Engine.scene);
    }

    [Theory]
    [InlineData("press play")]
    [InlineData("touch 0 0")]
    public void Play_OpensLevel1WithTwoLivesBannerAndMeow(string command)
    {
        Program.Open(1080, 1920);
        Run(command, "wait 10");
        Assert.Equal("mainGame", Engine.scene);
        Assert.Equal(1, SpeedVariablesControl.ElLevel);
        Assert.Equal(2, movePlayer.playerLives);
        Assert.Equal("01", Find("levelString").GetComponent<SpriteRenderer>().sprite.name);
        Assert.Contains("sound meow", output.ToString());
    }

    [Fact]
    public void AdOffer_FromMenu_StartsAtLevel5()
    {
        PlayerPrefs.SetInt("BestScore", 6);
        Program.Open(1080, 1920);
        Assert.Equal(1f, Alpha("orange"));
        Run("press orange");
        Assert.Equal(0.7f, Alpha("popUpPanel"));
        Run("press no");
        Assert.Equal(0f, Alpha("popUpPanel"));
        Assert.False(Find("ok").GetComponent<Button>().interactable);

        Run("press orange", "press ok", "wait 2");
        Assert.Contains("ad shown", output.ToString());
        Assert.Equal("mainGame", Engine.scene);
        Assert.Equal(5, SpeedVariablesControl.ElLevel);
        Assert.Equal(5, Find("player").GetComponent<SpeedVariablesControl>().vidasBoss);
        Assert.Equal("05", Find("levelNumber").GetComponent<Image>().sprite.name);
        Assert.Equal(0.1f * MathF.Pow(1.08f, 4), Find("player").GetComponent<SpeedVariablesControl>().speedShuriken, 4);
        Assert.True(Find("adBanner").activeSelf);
        Run("wait 155");
        Assert.False(Find("adBanner").activeSelf);
    }

    [Fact]
    public void AdOffer_LevelFiveStartIsUsedOnce()
    {
        PlayerPrefs.SetInt("canGoFast", 0);
        Play();
        Assert.Equal(5, SpeedVariablesControl.ElLevel);
        Assert.Equal(1, PlayerPrefs.GetInt("canGoFast", -1));
        Run("press pause", "press menu", "wait 2", "press play", "wait 2");
        Assert.Equal(1, SpeedVariablesControl.ElLevel);
    }

    [Fact]
    public void Steering_MovesTheCatAndShowsIt()
    {
        Play();
        Find("shooter").SetActive(false);
        Run("touch 1 0", "wait 10");
        Assert.Equal(1.5f, Position("player").x, 3);
        Assert.Equal(10, Find("player").GetComponent<Animator>().GetInteger("State"));
        Run("release", "wait");
        Assert.Equal(0, Find("player").GetComponent<Animator>().GetInteger("State"));
    }

    [Fact]
    public void Steering_NeverLeavesThePlayArea()
    {
        Play();
        Find("shooter").SetActive(false);
        Run("touch 1 1", "wait 100");
        Vector3 p = Position("player");
        Assert.InRange(p.x, 3.9f, 4.12f);
        Assert.InRange(p.y, 7.9f, 8.12f);
        Run("touch -1 -1", "wait 150");
        p = Position("player");
        Assert.InRange(p.x, -4.21f, -4f);
        Assert.InRange(p.y, -5.4f, -5.2f);
    }

    [Fact]
    public void Eating_CountsShowsNumberAndMovesTheFishAway()
    {
        Play();
        Find("shooter").SetActive(false);
        var speed = Find("player").GetComponent<SpeedVariablesControl>();
        Vector3 start = Position("fish");
        for (int i = 0; i < 200 && speed.fishesEaten == 0; i++)
        {
            var way = new Vector2(start.x - Position("player").x, start.y - Position("player").y);
            way.Normalize();
            Run(string.Format(CultureInfo.InvariantCulture, "touch {0:0.###} {1:0.###}", way.x, way.y), "wait");
        }
        Assert.Equal(1, speed.fishesEaten);
        var number = Find("greenNumber");
        Assert.Equal("01", number.GetComponent<SpriteRenderer>().sprite.name);
        Assert.Equal(start, number.transform.position);
        Assert.Contains("sound eat", output.ToString());

        Run("release", "wait");
        for (int i = 0; i < 8; i++)
        {
            Vector3 before = Position("fish");
            EatFish(1);
            Vector3 after = Position("fish");
            Assert.True(Distance(before, after) >= 7);
            Assert.InRange(after.x, -4.21f, 4.12f);
            Assert.InRange(after.y, -4f, 8.12f);
        }
        Assert.Equal(9, speed.fishesEaten);
    }

    [Fact]
    public void TenFish_TurnCatIntoNinjaAndFishIntoBoss()
    {
        Play();
        Find("shooter").SetActive(false);
        EatFish(10);
        Assert.Equal("lion", Find("player").GetComponent<SpriteRenderer>().sprite.name);
        Assert.True(movePlayer.canBurnShurikens);
        Assert.Equal(3, Find("fish").GetComponent<Animator>().GetInteger("FishState"));
        Assert.Equal(1f, Alpha("bossHealthBar"));
        Assert.Contains(Engine.objects, o => o.name == "cv");
        Assert.Contains(Engine.objects, o => o.name == "cr");
        Assert.True(Find("greenNinjaCat").GetComponent<SpriteRenderer>().color.a > 0.9f);
        Run("wait 10");
        Assert.True(Find("azulMarino").GetComponent<SpriteRenderer>().color.a > 0);
        Assert.Contains("sound ninja", output.ToString());
    }

    [Fact]
    public void Shooter_WarnsAtACornerThenShootsFromThereAtTheCat()
    {
        Play();
        GameObject light = null;
        string[] corners = { "goDownDe", "goDownIz", "goUpIz", "goUpDe" };
        WaitFor(() => (light = corners.Select(Find).FirstOrDefault(l => l.GetComponent<SpriteRenderer>().enabled)) != null, 150);
        var arrow = Find("arrowWarning");
        Assert.Equal(light.transform.position, arrow.transform.position);
        Assert.Contains("sound warning", output.ToString());

        var shuriken = NewShuriken();
        Assert.Same(light, corners.Select(Find).OrderBy(l => Distance(shuriken.transform.position, l.transform.position)).First());
        float far = Distance(shuriken.transform.position, Position("player"));
        Run("wait 5");
        Assert.True(Distance(shuriken.transform.position, Position("player")) < far - 0.4f);
        Assert.False(light.GetComponent<SpriteRenderer>().enabled);
        Assert.DoesNotContain(arrow, Engine.objects);
        Run("wait 300");
        Assert.DoesNotContain(shuriken, Engine.objects);
    }

    [Fact]
    public void Hit_TakesALifeWithSafetyAndRecoversIn10Seconds()
    {
        Play();
        var camera = Find("camera");
        WaitFor(() => movePlayer.playerLives == 1);
        Assert.Contains("sound hurt", output.ToString());
        Assert.True(Find("codOverlay").GetComponent<SpriteRenderer>().enabled);
        Assert.Equal("heartBroken", Find("heart").GetComponent<Image>().sprite.name);
        Assert.NotEqual(new Vector3(0, 0, -10), camera.transform.position);

        for (int i = 0; i < 70; i++) HitByShuriken();
        Assert.Equal(1, movePlayer.playerLives);

        Find("shooter").SetActive(false);
        foreach (var s in Shurikens()) s.SetActive(false);
        Run("wait 200");
        Assert.InRange(Find("recoveryBar").GetComponent<Image>().fillAmount, 0.5f, 0.6f);
        Run("wait 300");
        Assert.Equal(2, movePlayer.playerLives);
        Assert.Equal("heartFull", Find("heart").GetComponent<Image>().sprite.name);
        Assert.False(Find("codOverlay").GetComponent<SpriteRenderer>().enabled);
        Assert.Contains("sound recoveredMeow", output.ToString());
    }

    [Fact]
    public void BossFight_LitShurikenHurtsBoss_CaughtOneComesBackAsWater()
    {
        PlayerPrefs.SetInt("canGoFast", 0);
        Play();
        var lit = LightShurikenAtBoss();
        Assert.Equal("fire", lit.GetComponent<SpriteRenderer>().sprite.name);
        WaitFor(() => SpeedVariablesControl.golpesAboss == 1);
        Run("wait 50");
        Assert.Equal(0.8f, Find("bossHealthBar").GetComponent<Image>().fillAmount, 2);
        Assert.Equal(5, SpeedVariablesControl.ElLevel);

        WaitFor(() => movePlayer.playerLives == 1, 1000);
        Assert.Contains(Shurikens(), s => s.GetComponent<SpriteRenderer>().sprite.name == "water");
        Assert.Equal(1, SpeedVariablesControl.golpesAboss);
    }

    [Fact]
    public void LevelUp_BossBecomesFishAndTheGameSpeedsUp()
    {
        Play();
        LightShurikenAtBoss();
        WaitFor(() => SpeedVariablesControl.ElLevel == 2);
        Run("wait");
        Assert.Equal(0, Find("fish").GetComponent<Animator>().GetInteger("FishState"));
        Assert.Equal(0f, Alpha("bossHealthBar"));
        Assert.Equal("02", Find("levelNumber").GetComponent<Image>().sprite.name);
        Assert.Equal(0.15f * 1.08f, movePlayer.speedPlayer, 4);
        Assert.Equal(2 / 1.16f, Find("shooter").GetComponent<shurikenShooterScript>().timeBewteenShurikens, 4);
        Assert.Equal("cat", Find("player").GetComponent<SpriteRenderer>().sprite.name);
        Assert.True(movePlayer.canBurnShurikens);
        Run("wait 100");
        Assert.False(movePlayer.canBurnShurikens);
    }

    [Fact]
    public void GameOver_StopsShowsLevelAndSavesNewBest()
    {
        PlayerPrefs.SetInt("BestScore", 0);
        Play();
        LoseBothLives();
        Assert.Equal(0, movePlayer.speedPlayer);
        Assert.Contains("sound bong", output.ToString());
        Run("wait 10");
        Assert.True(Find("camera").GetComponent<Camera>().orthographicSize < 8);
        Assert.Equal(0f, Alpha("gameOverPanel"));
        Run("wait 45");
        Assert.Equal(0.5f, Alpha("gameOverPanel"));
        Assert.Equal("Level 1", Find("newScore").GetComponent<Text>().text);
        Assert.Equal("Level 1", Find("bestScore").GetComponent<Text>().text);
        Assert.Equal(1, PlayerPrefs.GetInt("BestScore", -1));
        var flashes = new HashSet<float>();
        for (int i = 0; i < 60; i++, Run("wait")) flashes.Add(Alpha("NEW"));
        Assert.Equal(new HashSet<float> { 0f, 1f }, flashes);
        Assert.False(Find("orangePlay").GetComponent<Button>().interactable);
    }

    [Fact]
    public void GameOver_KeepsAHigherBestAndOffersTheAdFromBest5()
    {
        PlayerPrefs.SetInt("BestScore", 7);
        Play();
        LoseBothLives();
        Run("wait 60");
        Assert.Equal("Level 7", Find("bestScore").GetComponent<Text>().text);
        Assert.Equal(7, PlayerPrefs.GetInt("BestScore", -1));
        Assert.Equal(0f, Alpha("NEW"));
        Run("press orangePlay", "press ok", "wait 2");
        Assert.Contains("ad shown", output.ToString());
        Assert.Equal(5, SpeedVariablesControl.ElLevel);
    }

    [Fact]
    public void Pause_FreezesTimeUntilReplay_MenuLeaves()
    {
        Play();
        var player = Find("player");
        Run("wait 5", "press pause", "wait");
        Vector3 scale = Find("levelString").transform.localScale;
        Run("wait 10");
        Assert.Equal(0, Time.timeScale);
        Assert.Equal(scale, Find("levelString").transform.localScale);
        Assert.Equal(1f, Alpha("PAUSE"));
        Assert.Equal(1f, Alpha("tuto"));
        Run("press replay", "wait");
        Assert.Equal(1, Time.timeScale);
        Assert.Equal(0f, Alpha("PAUSE"));
        Assert.Same(player, Find("player"));
        Run("press pause", "press menu", "wait");
        Assert.Equal("menu", Engine.scene);
    }

    [Fact]
    public void Pause_RefusedAfterTheLastLife_ReplayRestarts()
    {
        Play();
        var player = Find("player");
        LoseBothLives();
        Run("wait 60", "press pause", "wait");
        Assert.Equal(1, Time.timeScale);
        Assert.Equal(0f, Alpha("PAUSE"));
        Run("press replay", "wait 2");
        Assert.NotSame(player, Find("player"));
        Assert.Equal(2, movePlayer.playerLives);
    }

    [Theory]
    [InlineData(1080, 2400, 0, 0.1f, 1, 0.8f)]
    [InlineData(1440, 1920, 0.125f, 0, 0.75f, 1)]
    public void ScreenShape_CameraKeepsTheDesignCentred(int width, int height, float x, float y, float w, float h)
    {
        Play(width, height);
        Rect rect = Find("camera").GetComponent<Camera>().rect;
        Assert.Equal(new[] { x, y, w, h }, new[] { rect.x, rect.y, rect.width, rect.height }, new Near());
    }

    class Near : IEqualityComparer<float>
    {
        public bool Equals(float a, float b) => Math.Abs(a - b) < 1e-4;
        public int GetHashCode(float f) => 0;
    }
}
