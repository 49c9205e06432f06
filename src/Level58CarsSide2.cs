/*
 * Works like Level58CarsSide1 but reacts to the tags Car4, Car5 and Car6, so Car1 to Car3 tags
 * pass through with no effect. A Car4 arrival slows Car1 to 5 and starts Car2 at 60, and Car6 only
 * slows Car3.
 */
using UnityEngine;

public class Level58CarsSide2 : MonoBehaviour {
	
	public GameObject Car1;
	public GameObject Car2;
	public GameObject Car3;
	
	void Start () 
	{
		Car1.SetActive (true);
		Car1.GetComponent<BezierMover>().speed = 60;
		Car2.SetActive(false);
		Car3.SetActive(false);

	}
	
	
	void Update () 
	{
		
	}
	
	void OnTriggerEnter(Collider col)
	{
		if(col.tag == "Car4")
		{
			Car1.GetComponent<BezierMover>().speed = 5;
			Car2.SetActive(true);
			Car2.GetComponent<BezierMover>().speed = 60;
		}
		if(col.tag == "Car5")
		{
			Car2.GetComponent<BezierMover>().speed = 5;
			Car3.SetActive(true);
			Car3.GetComponent<BezierMover>().speed = 60;
		}
		if(col.tag == "Car6")
		{    
			Car3.GetComponent<BezierMover>().speed = 5;
		}
		
	}
}
