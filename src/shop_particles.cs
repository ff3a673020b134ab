/*
 * Runs a particle shop screen over the shared save data in player_behaviour.nouv, where coins buy
 * seven particle effects and an owned effect can be selected. Update reloads that data from
 * storage on every frame and rewrites the coin label and each item's button label from it. Each
 * buy_*_particule method charges the item's price once, marks it unlocked, sets selected_is to the
 * item's index and saves the whole object through player_behaviour.serialize. The two navigation
 * methods play the click sound and load another scene by build index.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class shop_particles : MonoBehaviour
{
    public Button button_buy_cubic;
    /// <summary>
    /// Label of the cubic button; Update and buy_cubic_particule both write to it.
    /// </summary>
    public Text text_button;
    /// <summary>
    /// Shows the coin balance held in player_behaviour.nouv.coins.
    /// </summary>
    public Text text_coins;

    public Button button_buy_gravity;
    public Text text_buy_gravity;
    public Button button_buy_bubble;
    public Text text_buy_bubble;
    /// <summary>
    /// Labels for the four 1000-coin particles; Update rewrites each of them every frame.
    /// </summary>
    public Text text_buy_wings;
    public Text text_buy_orbit;
    public Text text_buy_heart;
    public Text text_buy_shield;

    /// <summary>
    /// One AudioSource plays both clips; PlayOneShot lets the purchase sound overlap the click that
    /// is always played first.
    /// </summary>
    public AudioSource son_button;
    public AudioClip son_clic;
    public AudioClip son_achat;

    // Start is called before the first frame update
    void Start()
    {
       
    }

    // Update is called once per frame
    void Update()
    {
       
        // The coin balance is read before this frame's reload below, so it shows the data as
        // loaded on the previous frame.
        text_coins.text = "" + player_behaviour.nouv.coins;




        // Each frame the static nouv is replaced by a fresh object parsed from the stored JSON, so
        // any change to nouv that is not passed to serialize in the same frame is lost; every
        // purchase method saves for this reason.
        string loadedDataNoEncryption = player_behaviour.deserialize();
        player_behaviour.nouv = JsonUtility.FromJson<data_class>(loadedDataNoEncryption);

        // set text "cubic"
        if(player_behaviour.nouv.cubic_unlocked == true && player_behaviour.nouv.selected_is != 1 )
        {
            // selected_is holds the chosen particle as 1 cubic, 2 gravity, 3 bubble, 4 wings, 5
            // orbit, 6 heart, 7 shield; for each item exactly one of its three label tests is
            // true.
            text_button.text = "select";
        }
        if(player_behaviour.nouv.cubic_unlocked == true && player_behaviour.nouv.selected_is == 1 )
        {
            text_button.text = "selected";
        }
        if (player_behaviour.nouv.cubic_unlocked == false)
        {
            // The displayed price must match the amount checked and subtracted in
            // buy_cubic_particule; change both together.
            text_button.text = "buy 40";
        }


        // set text "gravity"
        if (player_behaviour.nouv.gravity_unlocked == true && player_behaviour.nouv.selected_is != 2 )
        {
            // Gravity uses index 2 and costs 100, the same three-state pattern as cubic.
            text_buy_gravity.text = "select";
        }
        if (player_behaviour.nouv.gravity_unlocked == true && player_behaviour.nouv.selected_is == 2)
        {
            text_buy_gravity.text = "selected";
        }
        if (player_behaviour.nouv.gravity_unlocked == false)
        {
            text_buy_gravity.text = "buy 100";
        }


        // set text "bubble"
        if (player_behaviour.nouv.bubble_unlocked == true && player_behaviour.nouv.selected_is != 3 )
        {
            // Bubble uses index 3 and costs 200.
            text_buy_bubble.text = "select";
        }
        if (player_behaviour.nouv.bubble_unlocked == true && player_behaviour.nouv.selected_is == 3)
        {
            text_buy_bubble.text = "selected";
        }
        if (player_behaviour.nouv.bubble_unlocked == false)
        {
            text_buy_bubble.text = "buy 200";
        }


        // set text "wings"
        if (player_behaviour.nouv.wings_unlocked == true && player_behaviour.nouv.selected_is != 4 )
        {
            // Wings, orbit, heart and shield use indexes 4 to 7 and each cost 1000.
            text_buy_wings.text = "select";
        }
        if (player_behaviour.nouv.wings_unlocked == true && player_behaviour.nouv.selected_is == 4)
        {
            text_buy_wings.text = "selected";
        }
        if (player_behaviour.nouv.wings_unlocked == false)
        {
            text_buy_wings.text = "buy 1000";
        }


        // set text "orbit"
        if (player_behaviour.nouv.orbit_unlocked == true && player_behaviour.nouv.selected_is != 5 )
        {
            text_buy_orbit.text = "select";
        }
        if (player_behaviour.nouv.orbit_unlocked == true && player_behaviour.nouv.selected_is == 5)
        {
            text_buy_orbit.text = "selected";
        }
        if (player_behaviour.nouv.orbit_unlocked == false)
        {
            text_buy_orbit.text = "buy 1000";
        }


        // set text "heart"
        if (player_behaviour.nouv.heart_unlocked == true && player_behaviour.nouv.selected_is != 6 )
        {
            text_buy_heart.text = "select";
        }
        if (player_behaviour.nouv.heart_unlocked == true && player_behaviour.nouv.selected_is == 6)
        {
            text_buy_heart.text = "selected";
        }
        if (player_behaviour.nouv.heart_unlocked == false)
        {
            text_buy_heart.text = "buy 1000";
        }


        // set text "shield"
        if (player_behaviour.nouv.shield_unlocked == true && player_behaviour.nouv.selected_is != 7 )
        {
            text_buy_shield.text = "select";
        }
        if (player_behaviour.nouv.shield_unlocked == true && player_behaviour.nouv.selected_is == 7)
        {
            text_buy_shield.text = "selected";
        }
        if (player_behaviour.nouv.shield_unlocked == false)
        {
            text_buy_shield.text = "buy 1000";
        }
        
    }
    /// <summary>
    /// Buys the cubic particle for 40 coins, or selects it if already owned. With 55 coins and
    /// cubic locked, coins become 15, nb_skin rises by one and selected_is becomes 1; with 39 coins
    /// and cubic locked nothing changes beyond the click sound.
    /// </summary>
    public void buy_cubic_particule()
    {
        son_button.PlayOneShot(son_clic, 1f);

        // Both conditions are needed: the coin test blocks a negative balance, and the unlocked
        // test stops a second charge for an owned item.
        if (player_behaviour.nouv.coins >= 40 && player_behaviour.nouv.cubic_unlocked == false )
        {
            // nb_skin counts purchases; the skin lover achievement in trophy pays out once it
            // reaches 4.
            player_behaviour.nouv.nb_skin += 1;
            son_button.PlayOneShot(son_achat, 1f);
            player_behaviour.nouv.coins -= 40;
            player_behaviour.nouv.cubic_unlocked = true;
            text_button.text = "selected";
            player_behaviour.nouv.selected_is = 1; //quelle particule utiliser
            // The whole data object is written as JSON, so coins, unlock flags and the selection
            // are saved together.
            string jsonString = JsonUtility.ToJson(player_behaviour.nouv);
            player_behaviour.serialize(jsonString);
        }

        // Runs whenever cubic is owned, including right after the purchase above, so a purchase
        // saves twice and leaves the label as "select"; Update replaces the label on the next
        // frame anyway.
        if (player_behaviour.nouv.cubic_unlocked == true )
        {
            text_button.text = "select";
            player_behaviour.nouv.selected_is = 1; //quelle particule utiliser
            string jsonString = JsonUtility.ToJson(player_behaviour.nouv);
            player_behaviour.serialize(jsonString);
        }

        if(player_behaviour.nouv.cubic_unlocked == true && player_behaviour.nouv.selected_is != 1)
        {

            text_button.text = "owned";
        }

    }
    
    /// <summary>
    /// Same pattern as buy_cubic_particule at 100 coins and index 2: with 150 coins, coins become
    /// 50 and gravity is selected.
    /// </summary>
    public void buy_gravity_particule()
    {
        son_button.PlayOneShot(son_clic, 1f);

        if (player_behaviour.nouv.coins >= 100 && player_behaviour.nouv.gravity_unlocked == false)
        {
            player_behaviour.nouv.nb_skin += 1;
            son_button.PlayOneShot(son_achat, 1f);
            player_behaviour.nouv.coins -= 100;
            player_behaviour.nouv.gravity_unlocked = true;
            text_buy_gravity.text = "selected";
            player_behaviour.nouv.selected_is = 2;
            string jsonString = JsonUtility.ToJson(player_behaviour.nouv);
            player_behaviour.serialize(jsonString);
        }


        // For an owned gravity particle this only changes the selection to 2 and saves it.
        if (player_behaviour.nouv.gravity_unlocked == true )
        {
            text_buy_gravity.text = "select";
            player_behaviour.nouv.selected_is = 2;
            string jsonString = JsonUtility.ToJson(player_behaviour.nouv);
            player_behaviour.serialize(jsonString);
        }

        if (player_behaviour.nouv.gravity_unlocked == true && player_behaviour.nouv.selected_is != 2)
        {

            text_buy_gravity.text = "owned";
        }
    }
    
    /// <summary>
    /// Same pattern at 200 coins and index 3; 199 coins buys nothing.
    /// </summary>
    public void buy_bubble_particule()
    {
        son_button.PlayOneShot(son_clic, 1f);

        if (player_behaviour.nouv.coins >= 200 && player_behaviour.nouv.bubble_unlocked == false)
        {
            player_behaviour.nouv.nb_skin += 1;
            son_button.PlayOneShot(son_achat, 1f);
            player_behaviour.nouv.coins -= 200;
            player_behaviour.nouv.bubble_unlocked = true;
            text_buy_bubble.text = "selected";
            player_behaviour.nouv.selected_is = 3;
            string jsonString = JsonUtility.ToJson(player_behaviour.nouv);
            player_behaviour.serialize(jsonString);
        }

        // For an owned bubble particle this only changes the selection to 3 and saves it.
        if (player_behaviour.nouv.bubble_unlocked == true )
        {
            text_buy_bubble.text = "select";
            player_behaviour.nouv.selected_is = 3;
            string jsonString = JsonUtility.ToJson(player_behaviour.nouv);
            player_behaviour.serialize(jsonString);
        }

        if (player_behaviour.nouv.bubble_unlocked == true && player_behaviour.nouv.selected_is != 3)
        {

            text_buy_bubble.text = "owned";
        }
    }
    
    /// <summary>
    /// Same pattern at 1000 coins and index 4.
    /// </summary>
    public void buy_wings_particule()
    {
        son_button.PlayOneShot(son_clic, 1f);

        if (player_behaviour.nouv.coins >= 1000 && player_behaviour.nouv.wings_unlocked == false)
        {
            player_behaviour.nouv.nb_skin += 1;
            son_button.PlayOneShot(son_achat, 1f);
            player_behaviour.nouv.coins -= 1000;
            player_behaviour.nouv.wings_unlocked = true;
            text_buy_wings.text = "selected";
            player_behaviour.nouv.selected_is = 4;
            string jsonString = JsonUtility.ToJson(player_behaviour.nouv);
            player_behaviour.serialize(jsonString);
        }

        // For an owned wings particle this only changes the selection to 4 and saves it.
        if (player_behaviour.nouv.wings_unlocked == true )
        {
            text_buy_wings.text = "select";
            player_behaviour.nouv.selected_is = 4;
            string jsonString = JsonUtility.ToJson(player_behaviour.nouv);
            player_behaviour.serialize(jsonString);
        }
        if (player_behaviour.nouv.wings_unlocked == true && player_behaviour.nouv.selected_is != 4)
        {

            text_buy_wings.text = "owned";
        }
    }
    
    /// <summary>
    /// Same pattern at 1000 coins and index 5, with only the buy and select steps.
    /// </summary>
    public void buy_orbit_particule()
    {
        son_button.PlayOneShot(son_clic, 1f);

        if (player_behaviour.nouv.coins >= 1000 && player_behaviour.nouv.orbit_unlocked == false)
        {
            player_behaviour.nouv.nb_skin += 1;
            son_button.PlayOneShot(son_achat, 1f);
            player_behaviour.nouv.coins -= 1000;
            player_behaviour.nouv.orbit_unlocked = true;
            text_buy_orbit.text = "selected";
            player_behaviour.nouv.selected_is = 5;
            string jsonString = JsonUtility.ToJson(player_behaviour.nouv);
            player_behaviour.serialize(jsonString);
        }
        // For an owned orbit particle this only changes the selection to 5 and saves it.
        if (player_behaviour.nouv.orbit_unlocked == true)
        {
            text_buy_orbit.text = "select";
            player_behaviour.nouv.selected_is = 5;
            string jsonString = JsonUtility.ToJson(player_behaviour.nouv);
            player_behaviour.serialize(jsonString);
        }
    }
    
    /// <summary>
    /// Same pattern at 1000 coins and index 6.
    /// </summary>
    public void buy_heart_particule()
    {
        son_button.PlayOneShot(son_clic, 1f);

        if (player_behaviour.nouv.coins >= 1000 && player_behaviour.nouv.heart_unlocked == false)
        {
            player_behaviour.nouv.nb_skin += 1;
            son_button.PlayOneShot(son_achat, 1f);
            player_behaviour.nouv.coins -= 1000;
            player_behaviour.nouv.heart_unlocked = true;
            text_buy_heart.text = "selected";
            player_behaviour.nouv.selected_is = 6;
            string jsonString = JsonUtility.ToJson(player_behaviour.nouv);
            player_behaviour.serialize(jsonString);
        }
       
        if (player_behaviour.nouv.heart_unlocked == true)
        {
            text_buy_heart.text = "select";
            player_behaviour.nouv.selected_is = 6;
            string jsonString = JsonUtility.ToJson(player_behaviour.nouv);
            player_behaviour.serialize(jsonString);
        }
    }
    
    /// <summary>
    /// Same pattern at 1000 coins and index 7.
    /// </summary>
    public void buy_shield_particule()
    {
        son_button.PlayOneShot(son_clic, 1f);

        if (player_behaviour.nouv.coins >= 1000 && player_behaviour.nouv.shield_unlocked == false)
        {
            player_behaviour.nouv.nb_skin += 1;
            son_button.PlayOneShot(son_achat, 1f);
            player_behaviour.nouv.coins -= 1000;
            player_behaviour.nouv.shield_unlocked = true;
            text_buy_shield.text = "selected";
            player_behaviour.nouv.selected_is = 7;
            string jsonString = JsonUtility.ToJson(player_behaviour.nouv);
            player_behaviour.serialize(jsonString);
        }      
        
        if (player_behaviour.nouv.shield_unlocked == true)
        {
            text_buy_shield.text = "select";
            player_behaviour.nouv.selected_is = 7;
            string jsonString = JsonUtility.ToJson(player_behaviour.nouv);
            player_behaviour.serialize(jsonString);
        }
    }

    public void go_to_menu()
    {
        son_button.PlayOneShot(son_clic, 1f);
        // Loads the scene at build index 1 in the build settings.
        SceneManager.LoadScene(1);
    }
    /// <summary>
    /// Loads the scene at build index 2 and clears the two static level scores.
    /// </summary>
    public void go_to_play()
    {
        son_button.PlayOneShot(son_clic, 1f);
        SceneManager.LoadScene(2);
        // Unity finishes a LoadScene call on the next frame, so these static scores are already
        // zero when the new scene starts.
        player_behaviour.score_lvl1 = 0;
        player_behaviour.score_lvl2 = 0;
    }
}
