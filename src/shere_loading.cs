/*
 * Moves the assigned object upward by 0.35 units every frame.
 */
using UnityEngine;


public class shere_loading : MonoBehaviour
{public GameObject boule;

    private void Update() {
        boule.transform.Translate(new Vector3(0,0.35f,0));
    }
}
