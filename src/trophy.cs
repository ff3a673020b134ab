/*
 * Shows an achievement screen over the shared save data in player_behaviour.nouv and pays a
 * one-time coin reward for each achievement. Update reloads the data from storage every frame and
 * gives each label one of three states: progress toward a threshold, the reward amount once
 * reached, or "succeeded" once claimed. Each button method checks the same threshold and its
 * rewarded_* flag, adds the coins, sets the flag, then saves the whole object so the next frame's
 * reload keeps the change.
 */
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class trophy : MonoBehaviour
{
    /// <summary>
    /// One label per achievement, in the same order as the button methods below.
    /// </summary>
    public Text text_button_beginner;
    public Text text_button_advanced;
    public Text text_button_expert;
    public Text text_button_Hardworker;
    public Text text_button_Fan;
    public Text text_button_oups;
    public Text text_button_need_to_focus;
    public Text text_button_skin_lover;

    /// <summary>
    /// Plays clic on every press and clinclin only when a reward is actually paid.
    /// </summary>
    public AudioSource audio;
    public AudioClip clinclin;
    public AudioClip clic;

    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        // Reloading replaces nouv each frame, so changes made by the button methods survive only
        // because each of them calls serialize before returning.
        string loadedDataNoEncryption = player_behaviour.deserialize();
        player_behaviour.nouv = JsonUtility.FromJson<data_class>(loadedDataNoEncryption);

        /* beginner */
        if (player_behaviour.nouv.highscore < 5)
        {
            // Example with highscore 12: beginner and advanced show "+20" and "+40" until claimed,
            // then "succeeded", while expert still shows "12".
            text_button_beginner.text = "" + player_behaviour.nouv.highscore;
        }
        if (player_behaviour.nouv.highscore >= 5 && player_behaviour.nouv.rewarded_beginner == false)
        {
            text_button_beginner.text = "+20";
        }
        if (player_behaviour.nouv.highscore >= 5 && player_behaviour.nouv.rewarded_beginner == true)
        {
            text_button_beginner.text = "succeeded";
        }


        /* advanced */
        if (player_behaviour.nouv.highscore < 10)
        {
            text_button_advanced.text = "" + player_behaviour.nouv.highscore;
        }
        if (player_behaviour.nouv.highscore >= 10 && player_behaviour.nouv.rewarded_advanced == false)
        {
            text_button_advanced.text = "+40";
        }
        if (player_behaviour.nouv.highscore >= 10 && player_behaviour.nouv.rewarded_advanced == true)
        {
            text_button_advanced.text = "succeeded";
        }

        /* expert */
        if (player_behaviour.nouv.highscore < 20)
        {
            text_button_expert.text = "" + player_behaviour.nouv.highscore;
        }
        if (player_behaviour.nouv.highscore >= 20 && player_behaviour.nouv.rewarded_expert == false)
        {
            text_button_expert.text = "+100";
        }
        if (player_behaviour.nouv.highscore >= 20 && player_behaviour.nouv.rewarded_expert == true)
        {
            text_button_expert.text = "succeeded";
        }

        /* Hardworker */
        if (player_behaviour.nouv.nb_partie_lance < 140)
        {
            // The play count is shown as a fraction of the 140 target, such as "37/140".
            text_button_Hardworker.text = "" + player_behaviour.nouv.nb_partie_lance + "/140";
        }
        // The text in these labels must match the coin amount that button_hardworker adds.
        if (player_behaviour.nouv.nb_partie_lance >= 140 && player_behaviour.nouv.rewarded_hardworker == false)
        {
            text_button_Hardworker.text = "+250";
        }
        if (player_behaviour.nouv.nb_partie_lance >= 140 && player_behaviour.nouv.rewarded_hardworker == true)
        {
            text_button_Hardworker.text = "succeeded";
        }

        /* Fan */
        if (player_behaviour.nouv.nb_partie_lance < 400)
        {
            // Fan uses the same play counter as Hardworker with a target of 400.
            text_button_Fan.text = "" + player_behaviour.nouv.nb_partie_lance + "/400";
        }
        if (player_behaviour.nouv.nb_partie_lance >= 400 && player_behaviour.nouv.rewarded_fan == false)
        {
            text_button_Fan.text = "+600";
        }
        if (player_behaviour.nouv.nb_partie_lance >= 400 && player_behaviour.nouv.rewarded_fan == true)
        {
            text_button_Fan.text = "succeeded";
        }

        /* oups */
        if (player_behaviour.nouv.fini_normal_a_0 < 50)
        {
            // oups counts fini_normal_a_0 and need to focus counts fini_blind_a_0, each toward 50.
            text_button_oups.text = "" + player_behaviour.nouv.fini_normal_a_0 + "/50";
        }
        if (player_behaviour.nouv.fini_normal_a_0 >= 50 && player_behaviour.nouv.rewarded_oups == false)
        {
            text_button_oups.text = "+100";
        }
        if (player_behaviour.nouv.fini_normal_a_0 >= 50 && player_behaviour.nouv.rewarded_oups == true)
        {
            text_button_oups.text = "succeeded";
        }

        /* need to focus*/
        if (player_behaviour.nouv.fini_blind_a_0 < 50)
        {
            text_button_need_to_focus.text = "" + player_behaviour.nouv.fini_blind_a_0 + "/50";
        }
        if (player_behaviour.nouv.fini_blind_a_0 >= 50 && player_behaviour.nouv.rewarded_need_to == false)
        {
            text_button_need_to_focus.text = "+100";
        }
        if (player_behaviour.nouv.fini_blind_a_0 >= 50 && player_behaviour.nouv.rewarded_need_to == true)
        {
            text_button_need_to_focus.text = "succeeded";
        }

        /* skin lover */
        if (player_behaviour.nouv.nb_skin < 4)
        {
            // nb_skin is raised by each particle purchase in the shop, so four purchases unlock
            // this reward.
            text_button_skin_lover.text = "" + player_behaviour.nouv.nb_skin + "/4";
        }
        if (player_behaviour.nouv.nb_skin >= 4 && player_behaviour.nouv.rewarded_skin_lover == false)
        {
            text_button_skin_lover.text = "+200";
        }
        if (player_behaviour.nouv.nb_skin >= 4 && player_behaviour.nouv.rewarded_skin_lover == true)
        {
            text_button_skin_lover.text = "succeeded";
        }


    }
    /// <summary>
    /// Pays 20 coins once when highscore reaches 5, then saves.
    /// </summary>
    public void button_beginner()
    {   
        audio.PlayOneShot(clic);
        if (player_behaviour.nouv.highscore >= 5 && player_behaviour.nouv.rewarded_beginner == false)
        {
            audio.PlayOneShot(clinclin);
            // The coins and the rewarded flag change together, so a second press finds the flag
            // set and pays nothing.
            player_behaviour.nouv.coins += 20;
            player_behaviour.nouv.rewarded_beginner = true;
        }
        // Saving sits outside the condition, so every press writes the data back, even when no
        // reward is paid.
        string jsonString = JsonUtility.ToJson(player_behaviour.nouv);
        player_behaviour.serialize(jsonString);
    }

    /// <summary>
    /// Pays 40 coins once when highscore reaches 10.
    /// </summary>
    public void button_advanced()
    {
        audio.PlayOneShot(clic);
        if (player_behaviour.nouv.highscore >= 10 && player_behaviour.nouv.rewarded_advanced == false)
        {
            audio.PlayOneShot(clinclin);
            player_behaviour.nouv.coins += 40;
            player_behaviour.nouv.rewarded_advanced = true;
        }

        string jsonString = JsonUtility.ToJson(player_behaviour.nouv);
        player_behaviour.serialize(jsonString);
    }

    /// <summary>
    /// Pays 100 coins once when highscore reaches 20.
    /// </summary>
    public void button_expert()
    {
        audio.PlayOneShot(clic);

        if (player_behaviour.nouv.highscore >= 20 && player_behaviour.nouv.rewarded_expert == false)
        {
            audio.PlayOneShot(clinclin);
            player_behaviour.nouv.coins += 100;
            player_behaviour.nouv.rewarded_expert = true;
        }

        string jsonString = JsonUtility.ToJson(player_behaviour.nouv);
        player_behaviour.serialize(jsonString);
    }

    /// <summary>
    /// Pays 250 coins once when nb_partie_lance reaches 140.
    /// </summary>
    public void button_hardworker()
    {
        audio.PlayOneShot(clic);

        if (player_behaviour.nouv.nb_partie_lance >= 140 && player_behaviour.nouv.rewarded_hardworker == false)
        {
            audio.PlayOneShot(clinclin);
            player_behaviour.nouv.coins += 250;
            player_behaviour.nouv.rewarded_hardworker = true;
        }

        string jsonString = JsonUtility.ToJson(player_behaviour.nouv);
        player_behaviour.serialize(jsonString);
    }

    /// <summary>
    /// Pays 600 coins once when nb_partie_lance reaches 400; it does not depend on the Hardworker
    /// reward.
    /// </summary>
    public void button_fan()
    {
        audio.PlayOneShot(clic);

        if (player_behaviour.nouv.nb_partie_lance >= 400 && player_behaviour.nouv.rewarded_fan == false)
        {
            audio.PlayOneShot(clinclin);
            player_behaviour.nouv.coins += 600;
            player_behaviour.nouv.rewarded_fan = true;
        }

        string jsonString = JsonUtility.ToJson(player_behaviour.nouv);
        player_behaviour.serialize(jsonString);
    }

    /// <summary>
    /// Pays 100 coins once when fini_normal_a_0 reaches 50.
    /// </summary>
    public void button_oups()
    {
        audio.PlayOneShot(clic);

        if (player_behaviour.nouv.fini_normal_a_0 >= 50 && player_behaviour.nouv.rewarded_oups == false)
        {
            audio.PlayOneShot(clinclin);
            player_behaviour.nouv.coins += 100;
            player_behaviour.nouv.rewarded_oups = true;
        }

        string jsonString = JsonUtility.ToJson(player_behaviour.nouv);
        player_behaviour.serialize(jsonString);
    }

    /// <summary>
    /// Pays 100 coins once when fini_blind_a_0 reaches 50.
    /// </summary>
    public void button_need_to_focus()
    {
        audio.PlayOneShot(clic);

        if (player_behaviour.nouv.fini_blind_a_0 >= 50 && player_behaviour.nouv.rewarded_need_to == false)
        {
            audio.PlayOneShot(clinclin);
            player_behaviour.nouv.coins += 100;
            player_behaviour.nouv.rewarded_need_to = true;
        }

        string jsonString = JsonUtility.ToJson(player_behaviour.nouv);
        player_behaviour.serialize(jsonString);
    }

    /// <summary>
    /// Pays 200 coins once when nb_skin reaches 4.
    /// </summary>
    public void button_skin_lover()
    {
        audio.PlayOneShot(clic);

        if (player_behaviour.nouv.nb_skin >= 4 && player_behaviour.nouv.rewarded_skin_lover == false)
        {
            audio.PlayOneShot(clinclin);
            player_behaviour.nouv.coins += 200;
            player_behaviour.nouv.rewarded_skin_lover = true;
        }

        string jsonString = JsonUtility.ToJson(player_behaviour.nouv);
        player_behaviour.serialize(jsonString);
    }

    public void go_to_menu()
    {
        audio.PlayOneShot(clic);
        // Loads the scene at build index 1, the same target as go_to_menu in the shop.
        SceneManager.LoadScene(1);
    }

}
