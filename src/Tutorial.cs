/*
 * Runs the tutorial as stages held in part, which timed message coroutines, trigger hits and the
 * play button move forward. Stage 0 shows the intro text and ends at stage 1. In stage 1,
 * start_play or a ForceEnd gate starts the first run (stage 2) and sets the static run flag.
 * Reaching an End gate plays the memory messages, which then switch to the memory run (stage 4).
 * Stages 2 and 4 call Controle each frame to move the player forward and switch among five lanes
 * tracked in etat. Finishing stage 4 saves scene_select as 2 and loads scene 2.
 */
using System.Collections;
using System.Collections.Generic;
using System.Timers;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class Tutorial : MonoBehaviour
{
    public Camera cam;
    /// <summary>
    /// Current stage: 0 intro messages, 1 waiting for play, 2 first run, 4 memory run.
    /// </summary>
    public int part;
    Color black = new Color(0f, 0f, 0f);
    /// <summary>
    /// Read by Cam_tuto, which follows the player while this is true; it is set when the first run
    /// starts.
    /// </summary>
    public static bool run = false;
    public Text message;
    public GameObject g_message;
    public GameObject play;
    public GameObject highscore_text_g;
    public GameObject trophy;
    /// <summary>
    /// Lane index, kept between 1 and 5 by Controle; 3 is the middle lane, and every restart sets
    /// it back there to match the reset position.
    /// </summary>
    private int etat = 3;
    public AudioClip cliiinn;
    public AudioSource son_porte;
    public GameObject player;
    public static bool anima = false;
    /// <summary>
    /// These flags let each message coroutine start only once, though Update and the triggers test
    /// the stage every frame.
    /// </summary>
    public int once_tuto1;
    public int once_tuto2;
    public int once_tuto4;
    /// <summary>
    /// True from a lane change until the touch ends, so one swipe moves one lane.
    /// </summary>
    bool a_bouger = false;
    public GameObject partie2;

    public AudioClip death;
    public AudioSource audio_death;
    public AudioClip applau;


    void Start()
    {
        g_message.SetActive(false);
        play.SetActive(false);
        highscore_text_g.SetActive(false);
        trophy.SetActive(false);
        partie2.SetActive(false);
    }


    // Update is called once per frame
    void Update()
    {
        // message1 takes 24 seconds (5+3+7.5+5+2.5+1) before it moves part to 1.
        if (part == 0 && once_tuto1 == 0)
        {
            StartCoroutine(message1());
            once_tuto1 = 1;
        }
        
        if (part == 1)
        {

        }

        if (part == 2)
        {
            Controle();
        }

        if (part == 3 && once_tuto2 == 0)
        {
            player.transform.position = new Vector3(500f, 0, 0);
            StartCoroutine(message2());
            once_tuto2 = 1;
        }

        if (part == 4)
        {
            // Stage 4 shows the second layout and clears the camera to black each frame.
            partie2.SetActive(true);
            Controle();
            cam.clearFlags = CameraClearFlags.SolidColor;
            cam.backgroundColor = new Color(0f, 0f, 0f, 0f);



        }


    }

    private void OnTriggerEnter(Collider Col)
    {
        //if end gate
        if (Col.gameObject.CompareTag("End"))
        {
            //if we are in the first part
            if (part == 2 && once_tuto2 == 0)
            {
                
                StartCoroutine(message2());
                once_tuto2 = 1;
            }

            if (part == 4 && once_tuto4 == 0)
            {
                audio_death.PlayOneShot(applau);
                StartCoroutine(message4());
                once_tuto4 = 1;
            }
        }
        
        //if force end gate, start the game
        if (Col.gameObject.CompareTag("ForceEnd"))
        {
            // A ForceEnd gate does the same as the play button for stages 1 and 4.
            if (part == 1)
            {
                g_message.SetActive(false);
                play.SetActive(false);
                player.transform.position = new Vector3(500f, 0, 0);
                run = true;
                part = 2;
                etat = 3;
            }

            if (part == 4)
            {
                player_behaviour.nouv.scene_select = 2;
                string json_allocation_t = JsonUtility.ToJson(player_behaviour.nouv);
                player_behaviour.serialize(json_allocation_t);
                etat = 3;
                SceneManager.LoadScene(2);
            }
        }


        //if death
        if (Col.gameObject.CompareTag("Cube"))
        {
            if (part == 2)
            {
                // Dropping to stage 1 stops Controle and shows play again; the player waits one
                // unit higher than a run start, which start_play sets back to y 0.
                part = 1;
                etat = 3;
                audio_death.PlayOneShot(death);
                play.SetActive(true);
                player.transform.position = new Vector3(500f, 1f, 0);
            }

            // In the memory run a hit only resets position and lane, so the run restarts at once.
            if (part == 4)
            {
                etat = 3;
                audio_death.PlayOneShot(death);
                player.transform.position = new Vector3(500f, 1f, 0);
            }
        }
    }

    IEnumerator gauche()
    {
        // Five steps of 0.4 move the player 2 units along local z, one lane; from lane 3, two
        // swipes the same way end at lane 1 or 5, 4 units over.
        for (int i = 0; i < 5; i++)
        {
            yield return new WaitForEndOfFrame();
            player.transform.Translate(new Vector3(0, 0, -0.4f));
        }
    }
    IEnumerator droite()
    {
        for (int i = 0; i < 5; i++)
        {
            yield return new WaitForEndOfFrame();
            player.transform.Translate(new Vector3(0, 0, 0.4f));
        }
    }

    IEnumerator message1()
    {
        g_message.SetActive(true);
        
        message.text = "Welcome To the tutorial \n Here you will learn how to play \n";
        yield return new WaitForSeconds(5);
        message.text = "This Level is a little part of a true game";
        yield return new WaitForSeconds(3);
        message.text = "There are 2 parts \n the first one consists in  \n past into 'gates' and memorize it"; //we create a \n to skip a line
        yield return new WaitForSeconds(7.5f);
        message.text = "The second one consists in remember where you went";
        yield return new WaitForSeconds(5);
        message.text = "you will run automatically";
        yield return new WaitForSeconds(2.5f);
        message.text = "swipe right to go right and left to go left";
        yield return new WaitForSeconds(1);
        part = 1;
        play.SetActive(true);

    }

    IEnumerator message2()
    {
        g_message.SetActive(true);
        message.text = "Now remember where you went";
        yield return new WaitForSeconds(3f);
        message.text = "arrow are generate to help you to remember where you went";
        yield return new WaitForSeconds(3);
        message.text = "only one arrow shows the true 'gate'";
        yield return new WaitForSeconds(3);
        // Reset before part 4 so the memory run starts at the same spot, and lane, as the first.
        player.transform.position = new Vector3(500f, 0, 0);
        etat = 3;
        part = 4;
    }

    IEnumerator message4()
    {
        g_message.SetActive(true);
        message.text = "Tutorial finished";
        yield return new WaitForSeconds(1f);
        play.SetActive(true);
    }


    /// <summary>
    /// Only stages 1 and 4 react to the play button.
    /// </summary>
    public void start_play()
    {
        //destroy the panel
        if (part == 1)
        {
            g_message.SetActive(false);
            play.SetActive(false);
            player.transform.position = new Vector3(500f, 0, 0);
            run = true;
            part = 2;
            etat = 3;
        }
        
        //start the real game
        if (part == 4)
        {
            player_behaviour.nouv.scene_select = 2;
            string json_allocation_t = JsonUtility.ToJson(player_behaviour.nouv);
            // The save is written before scene 2 loads, so start_game in the menu later opens the
            // level stored in scene_select.
            player_behaviour.serialize(json_allocation_t);
            etat = 3;
            SceneManager.LoadScene(2);
        }
    }

    private void Controle()
    {
        //on avance toujours
        player.transform.Translate(new Vector3(-0.25f, 0, 0));

        //pas de doigt sur l'écran, rien à tester
        if (Input.touchCount == 0)
        {
            return;
        }

        //on test l'input
        if (Input.GetTouch(0).phase == TouchPhase.Moved)
        {
            // deltaPosition is the finger's movement since the last frame, so a swipe counts once
            // it moves over 10 pixels in one frame; etat < 5 stops at the last lane.
            if (Input.GetTouch(0).deltaPosition.x > 10f && etat < 5 && !a_bouger)
            {
                etat += 1;
                StartCoroutine(droite());
                a_bouger = true;
            }
        }

        if (Input.GetTouch(0).phase == TouchPhase.Moved)
        {
            if (Input.GetTouch(0).deltaPosition.x < -10f && etat > 1 && !a_bouger)
            {
                etat -= 1;
                StartCoroutine(gauche());
                a_bouger = true;
            }
        }

        if (Input.GetTouch(0).phase == TouchPhase.Ended)
        {
            // Lifting the finger allows the next lane change.
            a_bouger = false;
        }
    }
}
