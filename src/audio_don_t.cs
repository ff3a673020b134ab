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
        // The static once keeps the first copy; the copy the menu builds when it loads again is
        // destroyed, so one plays. If muted at start it is not kept yet.
        if(once == 0 && player_behaviour.nouv.audio_mute == false)
        {
            GameObject.DontDestroyOnLoad(don_t_destroy);
            once = 1;
        }
        else if(once == 1)
        {
            Destroy(don_t_destroy);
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
