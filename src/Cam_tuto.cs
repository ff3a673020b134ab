/*
 * Plays the intro camera animation once, then moves the camera with the player once the tutorial
 * run starts.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class Cam_tuto : MonoBehaviour
{
    public GameObject Player;
    public Animator anima;
    int once = 0;
    public GameObject cam;

    public static bool finished_move = false;

    // Start is called before the first frame update
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        if (finished_move == false)
        {
            if (once == 0)
            {
                anima.Play("cam_intro");
                once = 1;
            }
        }

        if (Tutorial.run == true)
        {
            // After the run starts the Animator is removed and the camera takes the player's x
            // with this object's y and z.
            Destroy(anima);
            cam.transform.position = new Vector3(Player.transform.position.x, transform.position.y, transform.position.z);
        }
    }

}
