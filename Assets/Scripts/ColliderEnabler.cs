/*
 * Deactivates the assigned collider object when the scene starts and reactivates it each time
 * enableNextCollider is called.
 */
using UnityEngine;

public class ColliderEnabler : MonoBehaviour
{
    public GameObject collidersToEnable;
    int currentCollider=0;
    public float playerTurnRotation;
	// Use this for initialization
	void Start ()
    {
        collidersToEnable.SetActive(false);
    }


    public void enableNextCollider()
    {
            collidersToEnable.SetActive(true);
   
    }
	
}
