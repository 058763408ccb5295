// Stand-in for vp_SimpleInventory, the weapon-inventory component of an asset that cannot be had here.
// AddGuns only gets it from the player, so it has no members.
using UnityEngine;

public class vp_SimpleInventory : MonoBehaviour
{
}
