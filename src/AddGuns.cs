/*
 * On start, finds the object tagged Player and takes its vp_SimpleInventory. It then reads the int
 * stored under "Gun" plus gunNumID, which is "Gun0" while gunNumID is 0.
 */
using UnityEngine;

public class AddGuns : MonoBehaviour
{
	vp_SimpleInventory weaponInventory;
	GameObject player;
	int gunNumID;
	int gunPurchased;

	void Start ()
	{
		player = GameObject.FindGameObjectWithTag("Player");
		weaponInventory = player.GetComponent<vp_SimpleInventory>();
		
		gunPurchased = PlayerPrefs.GetInt("Gun" + gunNumID.ToString()); // get Pref		
	}
}
