using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;


/// <summary>
/// Settings panel: difficulty, sound toggles and scene change back to the menu; every button plays
/// the click sound first.
/// </summary>
public class Settings : MonoBehaviour
{
    public GameObject ecran;
    public Toggle toggle_effect;
    public Toggle toggle_audio;
    /// <summary>
    /// Static so the toggle states outlive scene loads; Update pushes them onto the toggles every
    /// frame.
    /// </summary>
    public static bool valeur;
    public static bool valeur_audio;
    public AudioSource clap;
    public AudioClip clic;

    // Start is called before the first frame update
    void Start()
    {
        //hide panel on start
        ecran.SetActive(false);
        // The toggles start as the saved toggle flags.
        valeur = player_behaviour.nouv.toggle_effect_on;
        valeur_audio = player_behaviour.nouv.toggle_audio_on;
    }

    // Update is called once per frame
    void Update()
    {
        //effect on dep 
        if (valeur == false)
        {
            // Writing isOn each frame means the toggles always show these statics, which Start
            // takes from the saved toggle flags.
            toggle_effect.isOn = false;
        }

        if (valeur == true)
        {
            toggle_effect.isOn = true;
        }


        //audio on dep
        if (valeur_audio == false)
        {
            toggle_audio.isOn = false;
        }

        if (valeur_audio == true)
        {
            toggle_audio.isOn = true;
        }
    }

    public void back_to_menu()
    {
        //on charge le menu principal
        clap.PlayOneShot(clic);
        // Scene index 1 is the menu, the same index loading_script loads.
        SceneManager.LoadScene(1);
    }

    public void easy_diff()
    {
        //on change la vitesse du joueur
        clap.PlayOneShot(clic);
        // Speed is negative because the player moves along negative x; a larger magnitude is the
        // harder setting.
        player_behaviour.speed = -0.25f;
    }

    public void hard_diff()
    {
        //on change la vitesse du joueur
        clap.PlayOneShot(clic);
        player_behaviour.speed = -0.5f;
    }

    public void display_panel()
    {
        //on le montre
        clap.PlayOneShot(clic);
        ecran.SetActive(true);
    }

    public void hide_panel()
    {
        clap.PlayOneShot(clic);
        ecran.SetActive(false);
    }

    /// <summary>
    /// Receives the toggle's new value, stores it in both data flags and writes the whole data
    /// object straight to the file.
    /// </summary>
    public void mute_effect(bool boolshit)
    {
        //recupere les données 
        clap.PlayOneShot(clic);
        valeur = boolshit;

        Debug.LogWarning(valeur);


        //on lance le test pour changer l'état de effect_mute dans le data_class
        //on change l'état pour la dernière fois et on le met dans le jsonfile

        if (valeur == false)
        {
            Debug.LogWarning("effect_mute est maintenant vrai");
            player_behaviour.nouv.effect_mute = false;
            player_behaviour.nouv.toggle_effect_on = false;
            // Assigning the parameter has no effect outside this method.
            boolshit = false;
        }

            
        if (valeur == true)
        {
            player_behaviour.nouv.effect_mute = true;
            player_behaviour.nouv.toggle_effect_on = true;
            boolshit = true;
        }

            
        //on transforme les données que l'on récupère en json
        string json_allocation_t = JsonUtility.ToJson(player_behaviour.nouv);
            
        //on envoie tes trucs chez le reporter jsonfile
        player_behaviour.serialize(json_allocation_t);
        
    }
    
    /// <summary>
    /// Same flow as mute_effect, for the music flags that audio_don_t reads each frame.
    /// </summary>
    public void mute_audio(bool boolshit)
    {
        //recupere les données 
        clap.PlayOneShot(clic);
        valeur_audio = boolshit;
        
        Debug.LogWarning(valeur_audio);
        
        
        //on lance le test pour changer l'état de audio_mute dans le data_class
        //on change l'état pour la dernière fois et on le met dans le jsonfile
        
        if (valeur_audio == false)
        {
            player_behaviour.nouv.audio_mute = false;
            player_behaviour.nouv.toggle_audio_on = false;
            boolshit = false;
        }
        
        
        if (valeur_audio == true)
        {
            player_behaviour.nouv.audio_mute = true;
            player_behaviour.nouv.toggle_audio_on = true;
            boolshit = true;
        }
        
        
        //on transforme les données que l'on récupère en json
        string json_allocation_t = JsonUtility.ToJson(player_behaviour.nouv);
        
        //on envoie tes trucs chez le reporter jsonfile
        player_behaviour.serialize(json_allocation_t);
    }
}
