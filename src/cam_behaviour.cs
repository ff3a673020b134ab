using UnityEngine;

public class cam_behaviour : MonoBehaviour
{
    //we call the player
    public GameObject Player;
    
    
    
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        //we set the cam on the player
        transform.position = new Vector3(Player.transform.position.x + 12, transform.position.y, transform.position.z);
    }
}
