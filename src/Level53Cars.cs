/*
 * Enables Car1 at start, and enables Car2 when a collider tagged Car1 enters this trigger.
 */
using UnityEngine;

public class Level53Cars : MonoBehaviour 
{
	public GameObject Car1;
	public GameObject Car2;
	
	void Start () 
	{
		Car1.SetActive(true);
	}
	
	
	void Update () 
	{
		
	}
	
	void OnTriggerEnter(Collider Col)
	{
		if(Col.gameObject.tag == "Car1")
		{
			Car2.SetActive(true);
		}
		
	}
}
