using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

/// <summary>
/// Main menu: loads the saved data and shows coins, highscore and play count.
/// </summary>
public class Start_game : MonoBehaviour
{
    public Text Highscore;
    public Text Coins;
    public Text times_played;
    public AudioSource son_button;
    public AudioClip son_clic;
    public AudioSource musique;

    /// <summary>
    /// Loaded in Awake so nouv is set before other Start methods that read it, such as audio_don_t.
    /// </summary>
    private void Awake()
    {
        //on appelle deserialize qui renvoie un string
        string json_allocation = player_behaviour.deserialize();
            
        //on lit le string json_allocation (on en fait quelque chose)
        player_behaviour.nouv = JsonUtility.FromJson<data_class>(json_allocation);
    }

    //Start the level 1 script
    public void start_game()
    {
        son_button.PlayOneShot(son_clic, 1f);
        //update score and coins
        Coins.text = "" + player_behaviour.nouv.coins;
        Highscore.text = "" + player_behaviour.nouv.highscore;
        times_played.text = "" + player_behaviour.nouv.nb_partie_lance;

        //reset both levels needed variable
        player_behaviour.score_lvl1 = 0;
        player_behaviour.score_lvl2 = 0;

        //get the chosen levels
        SceneManager.LoadScene(player_behaviour.nouv.scene_select);
    }
    
    public void go_to_settings()
    {
        son_button.PlayOneShot(son_clic, 1f);
        SceneManager.LoadScene(3);
    }

    // Update is called once per frame
    void Update()
    {
        //on appelle deserialize qui renvoie un string
        string json_allocation = player_behaviour.deserialize();
            
        //on lit le string json_allocation (on en fait quelque chose)
        player_behaviour.nouv = JsonUtility.FromJson<data_class>(json_allocation);
        
        Coins.text = "" + player_behaviour.nouv.coins;
        Highscore.text = "" + player_behaviour.nouv.highscore;
        times_played.text = "" + player_behaviour.nouv.nb_partie_lance;

    }

    public void go_to_shop()
    {
        son_button.PlayOneShot(son_clic, 1f);
        SceneManager.LoadScene(4);
    }

    public void go_to_trophy()
    {
        son_button.PlayOneShot(son_clic, 1f);
        SceneManager.LoadScene(5);
    }
}
