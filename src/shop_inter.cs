using UnityEngine;
using UnityEngine.UI;

using System.Runtime.Serialization.Formatters.Binary;
using UnityEngine.SceneManagement;

public class shop_inter : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    /// <summary>
    /// Scene index from the build settings: 5 is the power shop.
    /// </summary>
    public void go_to_power_shop(){
        SceneManager.LoadScene(5);
    }
    /// <summary>
    /// Scene 4 is the skin shop.
    /// </summary>
    public void go_to_skin_shop(){
        SceneManager.LoadScene(4);
    }
}
