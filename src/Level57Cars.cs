/*
 * Releases five cars one after another through this trigger. Start leaves only Car1 active, and a
 * collider tagged CarN entering enables car N + 1, up to Car4 enabling Car5. The Car5 tag triggers
 * nothing here.
 */
using UnityEngine;

public class Level57Cars : MonoBehaviour
{
	public GameObject Car1;
	public GameObject Car2;
	public GameObject Car3;
	public GameObject Car4;
	public GameObject Car5;
	
	void Start ()
	{
		Car1.SetActive (true);
		Car2.SetActive (false);
		Car3.SetActive (false);
		Car4.SetActive (false);
		Car5.SetActive (false);
	}
	
	// Update is called once per frame
	void Update (){
		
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
		if(col.tag == "Car4")
		{
			Car5.SetActive(true);
		}
	}
}
