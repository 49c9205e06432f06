/*
 * Spawns one random bottle prefab at each of spawn points 0 to 10 at start, so SpawnPoints needs
 * eleven entries.
 */
using UnityEngine;

public class BottleInstantiation : MonoBehaviour 
{
	public GameObject[] SpawnPoints;
	public GameObject[] Bottles;
	
 void Start()
	{
		for (int i = 0; i <= 10; i++) {
						Instantiate (Bottles [Random.Range (0, Bottles.Length)], SpawnPoints [i].transform.position, SpawnPoints [i].transform.rotation);
		}
	}
	
	
	
	void Update ()
	{
		
	}
}
