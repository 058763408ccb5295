using UnityEngine;

public class AttackLimb : MonoBehaviour
{
	// A limb deals damage until it is switched off, as Walker does once it has been hit.
	public bool dealsDamage = true;

	public void Enable(bool enable)
	{
		dealsDamage = enable;
	}
}
