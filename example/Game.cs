// The start: plays the part of Unity's player for the game's scripts. It holds the build settings,
// creates each scene's objects with the values the inspector gives them, runs the frames and
// turns each line typed into a click on the UI button of that name.
using System;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Object = UnityEngine.Object;

public static class Game
{
    public static bool quit;

    static Game()
    {
        Time.deltaTime = 0.1f;
        LayerMask.layerNames[8] = "Walls";
        SceneManager.buildScenes = new string[] { "MainMenu", "Trophy_Room", "Corridor", "Armoury", "Torture_Chamber" };
        SceneManager.createScene = CreateScene;
        Application.quitting += () => quit = true;
    }

    static void Main()
    {
        Start();
        Console.WriteLine("Buttons: EnterCastle, RunAway, ToggleMusic, ToggleSounds, Forwards, Backwards, Left, Right, Fight, Search, Leave, ExitRoom");
        Console.WriteLine(Status());
        string line;
        while (!quit && (line = Console.ReadLine()) != null)
        {
            if (line.Trim() == "")
            {
                continue;
            }
            Click(line.Trim());
            Run(5f);
            Console.WriteLine(Status());
        }
    }

    // A new game: the old player goes, and MainMenu loads and starts.
    public static void Start()
    {
        if (Player.GetInstance)
        {
            Object.Destroy(Player.GetInstance.gameObject);
        }
        quit = false;
        SceneManager.LoadScene("MainMenu");
        Run(0.2f);
    }

    public static void Run(float seconds)
    {
        for (int frame = 0; frame < Math.Round(seconds / Time.deltaTime); frame++)
        {
            Engine.RunFrame();
        }
    }

    // As a Button's OnClick: the first live behaviour with that public method gets the call.
    public static void Click(string button)
    {
        foreach (MonoBehaviour behaviour in Object.FindObjectsOfType<MonoBehaviour>())
        {
            if (behaviour.GetType().GetMethod(button, BindingFlags.Instance | BindingFlags.Public | BindingFlags.DeclaredOnly, Type.EmptyTypes) != null)
            {
                behaviour.SendMessage(button);
                return;
            }
        }
        Console.WriteLine("No button here is called " + button);
    }

    public static string Status()
    {
        Player player = Player.GetInstance;
        if (!player)
        {
            return SceneManager.activeScene + ": no player";
        }
        Transform playerTransform = player.GetComponent<Transform>();
        return SceneManager.activeScene + ": player at " + playerTransform.position + ", rotation " + playerTransform.eulerAngles + ", health " + player.GetComponent<HealthUI>().slider.value;
    }

    static void CreateScene(string scene)
    {
        switch (scene)
        {
            case "MainMenu":
                CreatePlayer();
                GameObject menu = new GameObject("Menu");
                menu.AddComponent<MainMenuButtons>().atmosphere = Clip("menu atmosphere");
                Spirals spirals = menu.AddComponent<Spirals>();
                spirals.whiteSpiralTransform = new GameObject("White spiral").transform;
                spirals.greySpiralTransform = new GameObject("Grey spiral").transform;
                spirals.blackSpiralTransform = new GameObject("Black spiral").transform;
                break;
            case "Corridor":
                new GameObject("Movement buttons").AddComponent<MovementButtons>();
                foreach (Vector3 wall in new Vector3[] { new Vector3(0, 0, -10), new Vector3(-10, 0, 0), new Vector3(10, 0, 0), new Vector3(-10, 0, 20), new Vector3(10, 0, 20) })
                {
                    Box("Wall", wall, 10f).layer = LayerMask.NameToLayer("Walls");
                }
                Box("Trophy_Room", new Vector3(0, 0, 30), 10f);
                Box("Armoury", new Vector3(20, 0, 10), 10f);
                Box("Torture_Chamber", new Vector3(-20, 0, 10), 10f);
                break;
            case "Trophy_Room":
                GameObject trophyRoom = Room("Trophy room UI", "trophy room sound", "trophy room taunt");
                trophyRoom.AddComponent<UI_Room1>();
                trophyRoom.AddComponent<EntranceCheck1>();
                break;
            case "Armoury":
                GameObject armoury = Room("Armoury UI");
                armoury.AddComponent<UI_Room2>();
                armoury.AddComponent<Armoury>();
                armoury.AddComponent<EntranceCheck2>();
                break;
            case "Torture_Chamber":
                GameObject tortureChamber = Room("Torture chamber UI", "torture chamber taunt", "battle");
                tortureChamber.AddComponent<UI_Room3>();
                tortureChamber.AddComponent<EntranceCheck3>();
                break;
        }
    }

    static void CreatePlayer()
    {
        GameObject player = Box("Player", Vector3.zero, 1f);
        player.tag = "Player";
        player.AddComponent<Player>();
        PlayerMovement playerMovement = player.AddComponent<PlayerMovement>();
        playerMovement.doorOpen = Clip("door open");
        playerMovement.levelStartStinger = Clip("stinger");
        playerMovement.atmosphere = Clip("atmosphere");
        playerMovement.walking = Clip("walking");
        player.AddComponent<PlayerCheck>();
        player.AddComponent<MessageHandler>().messages = new List<MessageTypes> { MessageTypes.DAMAGE, MessageTypes.HEALTHCHANGED, MessageTypes.DIED };
        player.AddComponent<PlayerHealth>();
        Slider slider = player.AddComponent<Slider>();
        slider.value = 1f;
        player.AddComponent<HealthUI>().slider = slider;
        player.AddComponent<Death>();
    }

    // A room's UI object, with its sounds and a trigger covering where the player stands.
    static GameObject Room(string name, params string[] sounds)
    {
        GameObject room = Box(name, Vector3.zero, 100f);
        room.GetComponent<Collider>().isTrigger = true;
        foreach (string sound in sounds)
        {
            room.AddComponent<AudioSource>().clip = Clip(sound);
        }
        return room;
    }

    static GameObject Box(string name, Vector3 position, float size)
    {
        GameObject box = new GameObject(name);
        box.transform.position = position;
        box.AddComponent<Collider>().size = new Vector3(size, size, size);
        return box;
    }

    static AudioClip Clip(string name)
    {
        AudioClip clip = new AudioClip();
        clip.name = name;
        return clip;
    }
}
