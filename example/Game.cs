// The start: a console program that plays the Unity engine's part for the game's scripts. It builds
// the one scene (the same for every index loaded), runs frames of 1/60 s and passes on typed input.
using System;
using System.Globalization;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

public static class Game
{
    public static void Main()
    {
        // Engine.Load calls Engine.Build, so the hook is set first; the loop then ends at end of
        // input or once a script calls Application.Quit.
        Engine.Build = Build;
        Engine.Load(0);
        string line;
        while (!Engine.Quitting && (line = Console.ReadLine()) != null)
        {
            Do(line.Trim());
            Print();
        }
    }

    /// <summary>A number of frames, `tilt X`, `hit NAME`, or a button: the method of that name.</summary>
    public static void Do(string line)
    {
        // The line splits into at most two parts, so the name after hit is kept whole even if it
        // holds spaces.
        var words = line.Split(' ', 2);
        // A whole number runs that many frames of 1/60 s each, so 60 is one second before
        // Engine.Frame scales it by Time.timeScale; zero or a negative number runs none, and the
        // loop stops early once a script quits.
        if (int.TryParse(line, out var frames))
            for (var i = 0; i < frames && !Engine.Quitting; i++) Engine.Frame(1 / 60f);
        else if (words[0] == "tilt")
            Input.acceleration = new Vector3(float.Parse(words[1], CultureInfo.InvariantCulture), 0, 0);
        else if (words[0] == "hit")
        {
            // Only active objects are found; the motor receives a collision naming the other
            // object, and the other receives the motor's Collider as a trigger, as two touching
            // bodies would.
            var motor = GameObject.Find("Motor");
            var other = GameObject.Find(words[1]);
            motor.SendMessage("OnCollisionEnter", new Collision { gameObject = other });
            other.SendMessage("OnTriggerEnter", motor.GetComponent<Collider>());
        }
        else
            foreach (var o in Engine.Scene.ToList()) o.SendMessage(line);
    }

    static T Add<T>(string name, string tag = "Untagged") where T : Component, new() =>
        new GameObject(name) { tag = tag }.AddComponent<T>();

    /// <summary>What the scene file would hold, with every script's public fields wired.</summary>
    public static void Build(int scene)
    {
        Console.WriteLine("scene " + scene + " loaded");
        var music = Add<audio2>("Music");
        music.fff = music.gameObject.AddComponent<AudioSource>();
        var sound = Add<SCRIPTAM>("Sound");
        sound.GARLARIA = sound.gameObject.AddComponent<AudioSource>();

        var ui = Add<UIMANAGERSCRIPT>("UI");
        ui.SCR = sound;
        ui.fssf = music;
        ui.scorewalatext = Add<Text>("Score");
        ui.textbook = Add<Text>("Welcome");
        ui.textbooktower = Add<Text>("Towers");
        ui.cooltext = Add<Text>("Message");
        ui.GMA = Add<Text>("GameOver");
        ui.loadtext = Add<Text>("Loading");
        ui.HIGHSCORE = Add<Text>("Highscore");
        // The Resume button fills both but and gogo through one shared array, and both buttons
        // start hidden.
        ui.but = ui.gogo = new[] { Add<Button>("Resume") };
        ui.butu = new[] { Add<Button>("Restart") };
        foreach (var button in ui.but.Concat(ui.butu)) button.gameObject.SetActive(false);

        var motor = Add<MOTORCON>("Motor", "Player");
        motor.dti = ui;
        motor.xxx = music;
        motor.gameObject.AddComponent<Collider>();
        ui.mcs = motor;
        Add<camnn>("Camera").transform.position = new Vector3(0, 2, -5);

        // The enemy car is a prototype: once it is out of the scene it gets no Awake, Start or
        // Update and Find cannot see it, while the clones named Enemy(Clone) come from
        // Instantiate, which adds each copy to the scene.
        var car = Add<SCRI>("Enemy", "Enemy Motor ").gameObject;
        Engine.Scene.Remove(car);
        var traffic = Add<Newgameobjs>("Traffic");
        traffic.enemycar = car;
        traffic.transform.position = new Vector3(0, 0, 100);
        Add<enemyscript>("Spawner").enemycar = car;

        var piece = Add<terr>("terr");
        piece.Ti = piece.transform;
        var manager = Add<terrainmanager>("terrainmanager");
        manager.ti = manager.transform;
        Add<adar>("adar");
        Add<busre>("busre");
        Add<cameracon>("cameracon");
        Add<cubeextender>("cubeextender");
        Add<cool>("cool");
        Add<firegto2>("firegto2");
    }

    static void Print()
    {
        // HIGHSCORE: reads 0 while no score has been saved.
        Console.WriteLine($"scene {Application.loadedLevel}, time scale {Time.timeScale}, HIGHSCORE: {PlayerPrefs.GetInt("HIGHSCORE:")}");
        foreach (var o in Engine.Scene)
            Console.WriteLine($"  {o.name} at {o.transform.position} scale {o.transform.localScale}" +
                (o.activeSelf ? "" : " hidden") +
                (o.GetComponent<Text>() is Text text ? $" \"{text.text}\"" : "") +
                (o.GetComponent<AudioSource>() is AudioSource audio ? (audio.isPlaying ? " playing" : " silent") : ""));
    }
}
