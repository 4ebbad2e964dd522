/*
 * xUnit tests drive the game through Game.Do with the same typed commands the console takes, then
 * read the results from the engine stub's shared static state. Every test starts with Fresh, which
 * resets the time scale, the tilt and the quit flag and reloads scene 0; PlayerPrefs are not
 * cleared, so the high-score test sets its key first. Get, At, Text and Playing look objects up by
 * name without regard to activeSelf, so they also reach hidden buttons, and they throw if no
 * object has that name.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// One class, so the tests run one at a time on the engine's shared state, each in a fresh scene.
public class JobTests
{
    static void Fresh()
    {
        Time.timeScale = 1;
        Input.acceleration = default;
        Engine.Quitting = false;
        Engine.Build = Game.Build;
        Engine.Load(0);
    }

    static void Do(params string[] lines)
    {
        foreach (var line in lines) Game.Do(line);
    }

    static GameObject Get(string name) => Engine.Scene.First(o => o.name == name);
    static Vector3 At(string name) => Get(name).transform.position;
    static string Text(string name) => Get(name).GetComponent<Text>().text;
    static bool Playing(string name) => Get(name).GetComponent<AudioSource>().isPlaying;
    /// <summary>
    /// Clones come in scene order, oldest first; the prototype itself is not in the scene.
    /// </summary>
    static Vector3[] Cars() => Engine.Scene.Where(o => o.name == "Enemy(Clone)").Select(o => o.transform.position).ToArray();

    [Fact]
    public void MotorRidesForwardAndSteersByTilt()
    {
        Fresh();
        Assert.True(Playing("Music"));
        Do("60");
        // Sixty frames make one second, and the motor is expected about 10 units further along z.
        Assert.Equal(10, At("Motor").z, 3);
        Do("tilt 0.5", "2");
        Assert.Equal(1, At("Motor").x);
    }

    [Fact]
    public void OnlyAnEnemyContactEndsTheGame()
    {
        Fresh();
        Do("1", "hit Camera");
        Assert.Equal(1, Time.timeScale);
        Do("hit Enemy(Clone)");
        Assert.Equal(0, Time.timeScale);
        Assert.False(Playing("Music"));
        Assert.Equal("GAME OVER ", Text("GameOver"));
        Assert.True(Get("Restart").activeSelf);
        Do("3");
        // Only the first frame moved the motor, 10 × 1/60 = 1/6; at time scale 0 deltaTime is 0,
        // so the three later frames add nothing.
        Assert.Equal(1 / 6f, At("Motor").z);
        Assert.Equal("SCORE:0", Text("Score"));
    }

    [Fact]
    public void RestartStartsTheSceneAfresh()
    {
        Fresh();
        // Of the two frames, the first still runs the old scene and ends with the reload, so the
        // expected 1/6 is one frame of travel in the new scene.
        Do("5", "hit Enemy(Clone)", "accm", "2");
        Assert.Equal(1, Time.timeScale);
        Assert.Equal(1 / 6f, At("Motor").z);
        Assert.Equal("SCORE:0", Text("Score"));
        Assert.True(Playing("Music"));
        Assert.False(Get("Restart").activeSelf);
    }

    [Fact]
    public void ScoreCountsEachFrameAndIsSaved()
    {
        Fresh();
        PlayerPrefs.SetInt("HIGHSCORE:", 0);
        Do("3");
        // The score text lags the saved count by one frame: after three frames it shows 2 while 3
        // is saved.
        Assert.Equal("SCORE:2", Text("Score"));
        Assert.Equal(3, PlayerPrefs.GetInt("HIGHSCORE:"));
        // Engine.Frame loads a requested scene only after that frame's Updates, so the first frame
        // after accm still counts in the old scene, taking the save to 4, and the new scene's
        // counts stay below it.
        Do("accm", "3");
        Assert.Equal(4, PlayerPrefs.GetInt("HIGHSCORE:"));
    }

    [Fact]
    public void PauseFreezesAndResumeGoesOn()
    {
        Fresh();
        Do("1", "resume");
        Assert.Equal(1, Time.timeScale);
        // A second pause is expected to keep the game paused rather than toggle it.
        Do("pause", "pause", "3");
        Assert.Equal(0, Time.timeScale);
        Assert.False(Playing("Music"));
        Assert.True(Get("Resume").activeSelf);
        Assert.Equal(1 / 6f, At("Motor").z);
        Assert.Equal("SCORE:0", Text("Score"));
        Do("resume", "1");
        Assert.Equal(1, Time.timeScale);
        Assert.True(Playing("Music"));
        Assert.False(Get("Resume").activeSelf);
        // One frame after resume adds another 1/6, so 1/6 + 1/6 = 1/3.
        Assert.Equal(1 / 3f, At("Motor").z);
        Assert.Equal("SCORE:1", Text("Score"));
    }

    [Fact]
    public void ButtonsLoadScenes()
    {
        Fresh();
        Do("pause", "LOADBHOLAVILLAGE");
        Assert.Equal(1, Time.timeScale);
        Assert.Equal("LOADING....", Text("Loading"));
        // One frame carries out the load, and the rebuilt scene has a new, empty Loading text.
        Do("1");
        Assert.Equal(1, Application.loadedLevel);
        Assert.Equal("", Text("Loading"));
        Do("loadtextbookcity");
        Assert.Equal("LOADING...", Text("Loading"));
        Do("1");
        Assert.Equal(3, Application.loadedLevel);
        Do("play", "1");
        Assert.Equal(1, Application.loadedLevel);
    }

    [Theory]
    [InlineData("PLAYSOUND", "")]
    [InlineData("nitrofunction", "WOW COOL")]
    [InlineData("retardation", "NEED SPEED")]
    public void ButtonsPlaySoundAndShowMessages(string button, string message)
    {
        Fresh();
        Do(button);
        Assert.True(Playing("Sound"));
        Assert.Equal(message, Text("Message"));
    }

    [Theory]
    [InlineData("exit")]
    [InlineData("menu")]
    public void ButtonsQuit(string button)
    {
        Fresh();
        Do(button);
        Assert.True(Engine.Quitting);
    }

    [Fact]
    public void WelcomeTextsShowAtAwake()
    {
        Fresh();
        Assert.Equal("WELCOME TO TEXTBOOK CITY ", Text("Welcome"));
        Assert.Equal("TEXTBOOK TOWERS", Text("Towers"));
    }

    [Fact]
    public void TrafficSpawnsAndMovesInScaledTime()
    {
        Fresh();
        Do("1");
        Assert.Equal(new Vector3(0, 0, 0), Assert.Single(Cars()));
        Do("160");
        Assert.Equal(new[] { new Vector3(10, 0, 0), new Vector3(0, 0, 100) }, Cars());
        // With time scale 0, deltaTime is 0 and Tick advances no routine; over 700 paused frames
        // the test expects no new car and no movement.
        Do("pause", "700", "resume");
        Assert.Equal(new[] { new Vector3(10, 0, 0), new Vector3(0, 0, 100) }, Cars());
        // Six hundred frames are ten seconds of scaled time, enough for a third car.
        Do("600");
        Assert.Equal(3, Cars().Length);
    }

    [Fact]
    public void CameraKeepsItsOffsetFromTheMotor()
    {
        Fresh();
        Do("tilt 0.5", "3");
        Assert.Equal(new Vector3(0, 2, -5), At("Camera") - At("Motor"));
    }

    [Fact]
    public void TerrainIsMovedOnlyForThePlayerAndOnTime()
    {
        Fresh();
        Do("1");
        Assert.Equal(new Vector3(0, 0, 37.16f), At("terrainmanager"));
        Get("Motor").tag = "Untagged";
        Do("hit terr");
        Assert.Equal(new Vector3(0, 0, 0), At("terr"));
        Get("Motor").tag = "Player";
        Do("hit terr");
        Assert.Equal(new Vector3(0, 0, 10.41692f), At("terr"));
        Get("terrainmanager").transform.position = new Vector3(7, 5, 5);
        // 7200 frames are 120 s and leave the manager where the test put it; within the next 30
        // frames it is moved back, keeping x and setting y to 0 and z to 37.16.
        Do("7200");
        Assert.Equal(new Vector3(7, 5, 5), At("terrainmanager"));
        Do("30");
        Assert.Equal(new Vector3(7, 0, 37.16f), At("terrainmanager"));
    }

    [Fact]
    public void SceneryMoves()
    {
        Fresh();
        // While paused, adar still moves (x is 4 after two frames), but cameracon and cubeextender
        // stay put.
        Do("pause", "2");
        Assert.Equal(4, At("adar").x);
        Assert.Equal(0, At("cameracon").z);
        Assert.Equal(1, Get("cubeextender").transform.localScale.z);
        Do("resume", "60");
        Assert.Equal(10, At("cameracon").z, 3);
        Assert.Equal(10001, Get("cubeextender").transform.localScale.z, 0);
        Assert.Equal(0, At("busre").z);
        Do("90");
        Assert.Equal(1, At("busre").z, 1);
    }
}
