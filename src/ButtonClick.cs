/*
 * Loads the scene named by ButtonLocation when this object's collider is clicked.
 */
using UnityEngine;

public class ButtonClick : MonoBehaviour 
{	
	public string ButtonLocation;
	
	void OnMouseDown()
	{
		Application.LoadLevel(ButtonLocation);	
	}
}
