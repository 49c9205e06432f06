/*
 * Releases four cars in sequence: Start leaves only Car1 active, and each collider tagged Car1,
 * Car2 or Car3 that enters this trigger enables the next car. A repeated entry just re-enables a
 * car that is already active.
 */
using UnityEngine;

public class Level56Cars : MonoBehaviour {

	public GameObject Car1;
	public GameObject Car2;
	public GameObject Car3;
	public GameObject Car4;
	
	void Start () 
	{
		Car1.SetActive(true);
		Car2.SetActive(false);
		Car3.SetActive(false);
		Car4.SetActive(false);
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	void OnTriggerEnter(Collider col)
	{
		if(col.tag == "Car1")
		{
			Car2.SetActive(true);
		}
		if(col.tag == "Car2")
		{
			Car3.SetActive(true);
		}
		if(col.tag == "Car3")
		{
			Car4.SetActive(true);
		}
	}
}
