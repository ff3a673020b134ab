using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

public class loading_script : MonoBehaviour
{ 
    // Start is called before the first frame update
    void Start()
    {
        StartCoroutine(go_to_menu());
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    /// <summary>
    /// Shows the intro for 2 seconds, then opens the menu at scene index 1.
    /// </summary>
    IEnumerator go_to_menu()
    {
        yield return new WaitForSeconds(2);  //wait for the intro
        SceneManager.LoadScene(1);   //load menu
    }
}
