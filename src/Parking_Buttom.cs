/*
 * Sets ParkingTrigger's shared bottom-edge flag while a Player-tagged collider is inside this
 * trigger, which blocks level completion.
 */
using UnityEngine;

public class Parking_Buttom : MonoBehaviour {
	//This script is in lower trigger
	
	public void OnTriggerEnter(Collider other)
	{
	if(other.gameObject.tag == "Player")
		{
	ParkingTrigger.Isouter_ButtomCollider = true;
		}
	}
	
	public void OnTriggerExit(Collider other)
	{
		if(other.gameObject.tag == "Player")
		{
		ParkingTrigger.Isouter_ButtomCollider = false;
		}
	}
}
