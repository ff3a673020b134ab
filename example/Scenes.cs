/*
 * Builds each scene of the game in code when the engine asks for a build index. Program.Start
 * hands Build to Engine.buildScene, and Engine.Frame calls it at the end of a frame, after
 * destroying every object not kept by DontDestroyOnLoad. Each builder adds objects to
 * Engine.objects through Obj, attaches the game's scripts and fills their public fields. A
 * script's Awake runs as it is added, before its fields are wired, while its Start and Update wait
 * for the next frame. Prefabs are registered apart, outside the scene, for Resources.Load and
 * Instantiate to copy.
 */
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The scenes by build index, built in code as the engine would load them, with each script's
/// public fields wired; art and sounds are blank placeholders.
/// </summary>
public static class Scenes
{
    /// <summary>
    /// The position in this array is the build index that SceneManager.LoadScene takes: 0 loading,
    /// 1 menu, 2 game, 3 settings, 4 shop, 5 trophies, 6 tutorial; reordering it changes which
    /// scene every LoadScene call opens.
    /// </summary>
    static readonly Action[] scenes = { Loading, Menu, Game, SettingsScreen, Shop, Trophies, TutorialScreen };

    public static void Build(int index)
    {
        // An index outside 0 to 6 throws IndexOutOfRangeException, and Engine.Frame makes this
        // call outside any try.
        scenes[index]();
    }

    /// <summary>
    /// Keys must match the names the scripts pass to Resources.Load, which throws
    /// KeyNotFoundException otherwise; Report also prints any object it has not seen before with
    /// one of these names as placed, grouped by x, rather than as shown.
    /// </summary>
    public static void RegisterPrefabs()
    {
        // The Cube tag makes copies of this prefab walls that Program.Frame meets only when the
        // player is within 1 unit in z as well as in x; the other two prefabs are untagged, so
        // their copies are never met.
        Resources.prefabs["cube_taille2"] = new GameObject("cube_taille2") { tag = "Cube" };
        Resources.prefabs["bande"] = new GameObject("bande");
        Resources.prefabs["Cube 1"] = new GameObject("Cube 1");
    }

    public static GameObject Find(string name)
    {
        // Returns the first match in Engine.objects order, or null; the tutorial's twelve walls
        // all share the name "wall", so this finds only the first one built, at x 460, z -4.
        return Engine.objects.FirstOrDefault(o => o.name == name);
    }

    /// <summary>
    /// Every object lies at y 0 unless the caller moves it, and Program.Frame never lets the player
    /// meet an untagged object, so in these scenes only the gates and walls get a tag.
    /// </summary>
    static GameObject Obj(string name, float x = 0, float z = 0, string tag = "Untagged")
    {
        var o = new GameObject(name) { tag = tag };
        o.transform.position = new Vector3(x, 0, z);
        Engine.objects.Add(o);
        return o;
    }

    static Text Label(string name)
    {
        // Report prints this label's text under the object's name each time it changes, with line
        // breaks shown as " / ".
        return Obj(name).AddComponent<Text>();
    }

    static AudioSource Source(string name)
    {
        return Obj(name).AddComponent<AudioSource>();
    }

    static AudioClip Clip(string name)
    {
        // A clip is not a scene object; AudioSource.PlayOneShot reports it as "sound " plus this
        // name, which the tests match on.
        return new AudioClip { name = name };
    }

    static void Loading()
    {
        Obj("loading").AddComponent<loading_script>();
        var sphere = Obj("sphere");
        // The sphere's script is given its own object as boule.
        sphere.AddComponent<shere_loading>().boule = sphere;
    }

    static void Menu()
    {
        var music = Obj("music");
        var keep = music.AddComponent<audio_don_t>();
        // The menu script's musique is set to this same source below, so both scripts hold one
        // AudioSource, the one the music test reads volume from.
        keep.audio_game = music.AddComponent<AudioSource>();
        keep.don_t_destroy = music;
        var menu = Obj("menu").AddComponent<Start_game>();
        menu.Highscore = Label("Highscore");
        menu.Coins = Label("Coins");
        menu.times_played = Label("times_played");
        menu.son_button = Source("buttons");
        menu.son_clic = Clip("click");
        menu.musique = keep.audio_game;
    }

    /// <summary>The player starts at (500, 1, 0) on the Start gate; the End gate is just past the last wall row, at x = -480.</summary>
    static void Game()
    {
        var player = Obj("player", 500);
        // Obj places every object at y 0, so the player is then moved up to y 1; the Start gate at
        // the same x of 500 is met on the first frame, since gates match in any lane.
        player.transform.position = new Vector3(500, 1, 0);
        var camera = Obj("camera", 512);
        camera.AddComponent<cam_behaviour>().Player = player;
        var message = Obj("message");
        message.AddComponent<messages_move>().messsages = message.AddComponent<RectTransform>();
        var run = player.AddComponent<player_behaviour>();
        run.cam = camera.AddComponent<Camera>();
        run.player = player;
        run.player_rb = player.AddComponent<Rigidbody>();
        run.Lancement_deuxieme_partie = Obj("blind run launch");
        run.Button_menu = Obj("Menu");
        run.message = message;
        run.fleche = Obj("arrow");
        run.play = Obj("Replay");
        run.fond_de_jeu = Obj("background");
        run.plane_part_2 = Obj("plane_part_2");
        run.score = Label("score");
        // score_part_1 and score_part_2 are the score labels' own objects, so hiding one makes
        // Report print "hidden: score" or "hidden: score2".
        run.score_part_1 = run.score.gameObject;
        run.score2 = Label("score2");
        run.score_part_2 = run.score2.gameObject;
        run.highscore_text = Label("highscore");
        run.highscore = run.highscore_text.gameObject;
        run.trophy = Obj("trophy");
        // One AudioSource serves the applause, death and gate sounds, so all three report through
        // the same "sounds" object.
        run.Audio_pour_appl = run.audio_death = run.son_porte = Source("sounds");
        run.Applau = Clip("applause");
        run.death = Clip("death");
        run.cliiinn = Clip("gate");
        run.bar1 = Obj("bar1");
        run.bar2 = Obj("bar2");
        run.p_cubique = Obj("skin cubic");
        run.p_gravity = Obj("skin gravity");
        run.p_bubble = Obj("skin bubble");
        run.p_wings = Obj("skin wings");
        run.p_orbe = Obj("skin orbit");
        run.p_heart = Obj("skin heart");
        run.p_shield = Obj("skin shield");
        // A gate is met within 1 unit of x in any lane, and the player is sent OnTriggerEnter with
        // the gate's Collider, which is added on the first meeting.
        Obj("Start gate", 500, 0, "Start");
        Obj("End gate", -490, 0, "End");
    }

    static void SettingsScreen()
    {
        var settings = Obj("settings").AddComponent<Settings>();
        settings.ecran = Obj("settings panel");
        // Report prints each toggle's object name with "on" or "off" whenever its isOn changes.
        settings.toggle_effect = Obj("effect toggle").AddComponent<Toggle>();
        settings.toggle_audio = Obj("music toggle").AddComponent<Toggle>();
        settings.clap = Source("buttons");
        settings.clic = Clip("click");
    }

    static void Shop()
    {
        var shop = Obj("shop").AddComponent<shop_particles>();
        shop.text_coins = Label("coins");
        shop.text_button = Label("cubic");
        // Only cubic, gravity and bubble get a Button on their label's object; the other four
        // skins have a label alone.
        shop.button_buy_cubic = shop.text_button.gameObject.AddComponent<Button>();
        shop.text_buy_gravity = Label("gravity");
        shop.button_buy_gravity = shop.text_buy_gravity.gameObject.AddComponent<Button>();
        shop.text_buy_bubble = Label("bubble");
        shop.button_buy_bubble = shop.text_buy_bubble.gameObject.AddComponent<Button>();
        shop.text_buy_wings = Label("wings");
        shop.text_buy_orbit = Label("orbit");
        shop.text_buy_heart = Label("heart");
        shop.text_buy_shield = Label("shield");
        shop.son_button = Source("buttons");
        shop.son_clic = Clip("click");
        shop.son_achat = Clip("purchase");
        Obj("shop menu").AddComponent<shop_inter>();
    }

    static void Trophies()
    {
        var goals = Obj("trophies").AddComponent<trophy>();
        goals.text_button_beginner = Label("beginner");
        goals.text_button_advanced = Label("advanced");
        goals.text_button_expert = Label("expert");
        goals.text_button_Hardworker = Label("hardworker");
        goals.text_button_Fan = Label("fan");
        goals.text_button_oups = Label("oups");
        goals.text_button_need_to_focus = Label("need to focus");
        goals.text_button_skin_lover = Label("skin lover");
        goals.audio = Source("sounds");
        goals.clinclin = Clip("reward");
        goals.clic = Clip("click");
    }

    /// <summary>A short track: three wall rows, each with one free lane (z 2, 0, -2), then the End and ForceEnd gates.</summary>
    static void TutorialScreen()
    {
        // The tutorial player stays at y 0 and has no Rigidbody, unlike the game's player.
        var player = Obj("player", 500);
        var camera = Obj("camera", 512);
        var tutorial = player.AddComponent<Tutorial>();
        tutorial.cam = camera.AddComponent<Camera>();
        tutorial.player = player;
        tutorial.message = Label("message");
        tutorial.g_message = tutorial.message.gameObject;
        tutorial.play = Obj("Play");
        tutorial.highscore_text_g = Obj("highscore");
        tutorial.trophy = Obj("trophy");
        tutorial.partie2 = Obj("memory part");
        tutorial.son_porte = tutorial.audio_death = Source("sounds");
        tutorial.cliiinn = Clip("gate");
        tutorial.death = Clip("death");
        tutorial.applau = Clip("applause");
        var follow = camera.AddComponent<Cam_tuto>();
        follow.Player = player;
        follow.cam = camera;
        follow.anima = camera.AddComponent<Animator>();
        // Free lane of each row in order: row 0 leaves z 2 open, row 1 z 0, row 2 z -2.
        int[] free = { 2, 0, -2 };
        for (int row = 0; row < free.Length; row++)
        {
            // Five lanes from z -4 to 4 in steps of 2, and the free one is skipped, so each row
            // has four walls; row 1, at x 440, has walls at z -4, -2, 2 and 4.
            for (int z = -4; z <= 4; z += 2)
            {
                if (z != free[row])
                {
                    // Rows stand at x 460, 440 and 420, between the player's start at x 500 and
                    // the End gate at 400.
                    Obj("wall", 460 - 20 * row, z, "Cube");
                }
            }
        }
        Obj("End gate", 400, 0, "End");
        Obj("ForceEnd gate", 380, 0, "ForceEnd");
    }
}
