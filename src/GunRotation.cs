using UnityEngine;

public class GunRotation : MonoBehaviour {
	
	// Use this for initialization
	void Start () {
	    	
	}
	
	// Update is called once per frame
	void Update () {
	    // One degree per frame, so the turn speed depends on frame rate, not time.
	    transform.Rotate(0,-1,0);
	}
}
