/*
 * Releases three BezierMover cars one at a time. The active car moves at speed 60 until a collider
 * with its tag enters this trigger; that car then drops to 5 while the next car is enabled at 60.
 * Car3 only slows, and nothing follows it.
 */
using UnityEngine;

public class Level58CarsSide1 : MonoBehaviour 
{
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
		if(col.tag == "Car1")
		{
			Car1.GetComponent<BezierMover>().speed = 5;
			Car2.SetActive(true);
			Car2.GetComponent<BezierMover>().speed = 60;
		}
		if(col.tag == "Car2")
		{
			Car2.GetComponent<BezierMover>().speed = 5;
			Car3.SetActive(true);
			Car3.GetComponent<BezierMover>().speed = 60;
		}
		if(col.tag == "Car3")
		{    
			Car3.GetComponent<BezierMover>().speed = 5;
		}
		
	}
}
