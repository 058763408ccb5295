/*
 * Sends the methodName message, carrying the damage value, up the hierarchy of any collider
 * entering this trigger. Objects with no receiver for it are ignored.
 */
using UnityEngine;

public class Death : MonoBehaviour
{
	public float damage;
	public string methodName = "Damage";
	
	public void OnTriggerEnter(Collider other)
	{		
		other.SendMessageUpwards(methodName, damage, SendMessageOptions.DontRequireReceiver);
	}
}
