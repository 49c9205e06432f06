/*
 * Releases cars in sequence through this trigger: Car1 is enabled at start, a Car1-tagged arrival
 * enables Car2, and a Car2-tagged arrival enables Car3.
 */
using UnityEngine;

public class Level54Cars : MonoBehaviour {
	
	public GameObject Car1;
	public GameObject Car2;
	public GameObject Car3;
	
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
		
		if(Col.gameObject.tag == "Car2")
		{
			Car3.SetActive(true);
		}
		
	}
}
