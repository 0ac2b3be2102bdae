/*
 * Keeps the first instance of this component alive across scene loads; any later copy destroys its
 * whole GameObject in Awake.
 */
using UnityEngine;

public class DontDestoryObject : MonoBehaviour {
    private static DontDestoryObject _instance;

    void Awake()
    {
        if (_instance == null)
        {
            _instance = this;
            DontDestroyOnLoad(this);
        }
        else
        {
            // Reloading the first scene creates a fresh copy, which removes itself here.
            if (this != _instance)
                Destroy(this.gameObject);
        }
    }
	
	// Update is called once per frame
	void Update () {
		
	}
}
