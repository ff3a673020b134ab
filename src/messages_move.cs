using UnityEngine;

/// <summary>
/// Pulses the message size: 0.05 larger per frame for 49 frames, then smaller for 49.
/// </summary>
public class messages_move : MonoBehaviour
{
    public RectTransform messsages;
    int compteur = 0;
    
    
    
    // Start is called before the first frame update
    void Start()
    {
       
    }

    // Update is called once per frame
    void Update()
    {
        compteur += 1;
        
        if (compteur < 50)
        {
            messsages.sizeDelta = new Vector2(messsages.sizeDelta.x + 0.05f, messsages.sizeDelta.y + 0.05f);
        }

        if (compteur >= 50)
        {
            messsages.sizeDelta = new Vector2(messsages.sizeDelta.x - 0.05f, messsages.sizeDelta.y - 0.05f);
        }

        // Resetting at 98 gives 49 growing and 49 shrinking frames, so the size comes back each cycle.
        if (compteur == 98)
        {
            compteur = 0;
        }
        
        

    }
}
