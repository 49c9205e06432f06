/*
 * Spawns waves of random bottle prefabs at the first j + 1 spawn points. Start picks j from the
 * scene name, and Update fires the first wave after 3 seconds and then one every 8. For example,
 * scene "25" gives j = 10, so eleven bottles per wave; scenes not listed leave j at 0, which gives
 * one bottle.
 */
using UnityEngine;

public class BottleFreeFall : MonoBehaviour {
	public GameObject[] SpawnPoints;
	public GameObject[] Bottles;
	public bool _fall;
	public float Timer = 3.0f;
	public int j;

	void Start () 
	{
	if (Application.loadedLevelName == "12") {
			j = 2;}
		if(Application.loadedLevelName == "18")
		{
			j = 8;
		}
		if(Application.loadedLevelName == "25")
		{
			j = 10;
		}
		if(Application.loadedLevelName == "35")
		{
			j = 12;
		}
		if(Application.loadedLevelName == "45")
		{
			j = 14;
		}
		if(Application.loadedLevelName == "55")
		{
			j = 16;
		}
		if(Application.loadedLevelName == "60")
		{
			j = 19;
		}
	}
	
	// Update is called once per frame
	void Update () {
	
		if(Timer >= 0 )
		{
			Timer -= Time.deltaTime;
		}
		
		if(Timer <= 0)
		{
			// The loop runs while i <= j, so it reads SpawnPoints[j], and SpawnPoints needs at
			// least j + 1 entries.
			for (int i = 0; i <= j; i++) 
			{
				Instantiate (Bottles [Random.Range (0, Bottles.Length)], SpawnPoints [i].transform.position, SpawnPoints [i].transform.rotation);
				Timer = 8.0f;
			}
				
		}
	}
	void FixedUpdate()
	{
		
	}

}
