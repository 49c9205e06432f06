using UnityEngine;

public class GunScript : MonoBehaviour {
	
	/// <summary>
	/// The gun on Gun1, Gun2 or Gun3; GeneralGame leaves only the selected one active.
	/// </summary>
	public float damage;
	public int bullets;
	public GameObject Clip;
	int clipSize;
	
	void Start () 
	{
		clipSize = bullets;
	}
	
	void Update () 
	{
		// The clip granted by a finished rewarded video fills the gun again and is put away.
		if (Clip.activeSelf)
		{
			bullets = clipSize;
			Clip.SetActive (false);
		}
		
		// A tap fires one bullet while the game runs, along a ray from the camera through the tap.
		if (Input.GetMouseButtonDown (0) && Time.timeScale > 0 && bullets > 0)
		{
			bullets--;
			RaycastHit hit;
			if (Physics.Raycast (Camera.main.ScreenPointToRay (Input.mousePosition), out hit))
			{
				hit.collider.gameObject.SendMessage ("ApplyDamage", damage, SendMessageOptions.DontRequireReceiver);
			}
			// The last bullet raises the ammo panel.
			if (bullets == 0)
			{
				GeneralGame.RewardedVideo = true;
			}
		}
	}
}
