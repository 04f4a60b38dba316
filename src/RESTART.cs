using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// Has no behaviour.
/// </summary>
public class RESTART : MonoBehaviour {

    // Use this for initialization
    void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}

}
