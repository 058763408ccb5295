/*
 * Shows a price or "Owned" label floating over a clickable gun object, and buys the gun when it is
 * clicked. Start reads ownership from a PlayerPrefs key equal to the object's name, so the object
 * name is the gun's save key. OnGUI projects the object's position to the screen on every GUI
 * event. OnMouseDown spends from the shared Currency balance and records the purchase under that
 * key.
 */
using UnityEngine;

public class BuyGun : MonoBehaviour
{
	public int gunCost;
 	string gunName;
	public GUIStyle GunNameStyle;
	public GUIStyle GunBGStyle;
	public GameObject currentObject;
	public float offsetx;
	public float offsety;
	public AudioClip GunClicked;
	public AudioClip CashRegister;
	public AudioClip FailSound;
	
	Vector3 offset;
	float xpos;
	float ypos;
	float zpos;
	
	
	bool isPurchased;
	string gunInfo;
	int goldAmount;

	void Start()
	{
		currentObject = transform.gameObject;
		gunName = currentObject.name;
		
		// Any positive stored value counts as owned; a missing key reads as 0, so the gun starts
		// unowned.
		isPurchased = (PlayerPrefs.GetInt(gunName) > 0) ? true : false;
		goldAmount = PlayerPrefs.GetInt("Currency");
		
		// Font size scales with screen width; for example, a 1800-pixel-wide screen gives 1800 /
		// 45 = 40.
		GunNameStyle.fontSize = Screen.width / 45;
		GunBGStyle.fontSize = GunNameStyle.fontSize;
	}
	
	void OnGUI()
	{	
		GUI.depth = 2;
		offset.x = offsetx;
		offset.y = offsety;
		
		
		GUI.backgroundColor = new Color(0, 0, 0, 0); 
		
		// The offset is added in world units before projecting, so the label keeps the same
		// placement relative to the gun whatever the camera distance.
		Vector3 spot = Camera.main.WorldToScreenPoint(currentObject.transform.position + offset);
		
		if (isPurchased == false)
		{
			gunInfo = gunCost.ToString();
		}
		else
		{
			gunInfo = "Owned";
		}
				
		// WorldToScreenPoint measures y from the bottom, while GUI rects measure from the top,
		// hence Screen.height - spot.y. The two copies shifted 2 pixels left and right draw the
		// background style behind the main label.
		GUI.Label(new Rect(spot.x + 2,Screen.height - spot.y + 2, 1, 1),gunInfo, GunBGStyle);
		GUI.Label(new Rect(spot.x - 2,Screen.height - spot.y + 2, 1, 1),gunInfo, GunBGStyle);
		GUI.Label(new Rect(spot.x,Screen.height - spot.y, 1, 1), gunInfo, GunNameStyle);
		
		GUI.Label(new Rect(spot.x,Screen.height - spot.y, 10, 10), gunInfo, GunNameStyle);
	}
	
	
	void OnMouseDown()
	{
		
		audio.PlayOneShot(GunClicked);
		
		if (isPurchased == false)
		{
			// The balance is read again at click time, so gold spent elsewhere since Start is
			// taken into account.
			goldAmount = PlayerPrefs.GetInt("Currency");
			
			// An equal balance is enough: 100 gold buys a gun costing 100 and leaves 0.
			if (goldAmount >= gunCost)
			{
				PlayerPrefs.SetInt(gunName, 1);
				PlayerPrefs.SetInt("Currency", goldAmount - gunCost);
				PlayerPrefs.Save(); // save
				isPurchased = true; 
				audio.clip = CashRegister;
				audio.Play();
			}
			else
			{
				audio.clip = FailSound;
				audio.Play();
			}
			
		}
	}
}
