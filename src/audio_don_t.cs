using UnityEngine;

/// <summary>
/// Keeps the music object across scenes, once per game run, and applies the mute flag every frame.
/// </summary>
public class audio_don_t : MonoBehaviour
{
    public AudioSource audio_game;
    public static int once = 0;
    public GameObject don_t_destroy;
    
    
    // Start is called before the first frame update
    void Start()
    {
        // The static once stops a second copy from being kept when the menu loads again; if muted
        // at start it is never kept.
        if(once == 0 && player_behaviour.nouv.audio_mute == false)
        {
            GameObject.DontDestroyOnLoad(don_t_destroy);
            once = 1;
        }
    }

    // Update is called once per frame
    void Update()
    {
        if (player_behaviour.nouv.audio_mute == true)
        {
            Debug.LogWarning("audio_mute == true");
            audio_game.volume = 0;
        }

        if (player_behaviour.nouv.audio_mute == false)
        {
            audio_game.volume = 1;
        }
    }
}
