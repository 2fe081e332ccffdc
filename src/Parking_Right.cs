/*
 * Sets ParkingTrigger's shared right-edge flag while a Player-tagged collider is inside this
 * trigger, which blocks level completion.
 */
using UnityEngine;

public class Parking_Right : MonoBehaviour {
	//This script is in Right trigger	
	
	public void OnTriggerEnter(Collider other)
	{
		if(other.gameObject.tag == "Player")
		{
		ParkingTrigger.Isouter_RightCollider = true;
		}
	}
	
	public void OnTriggerExit(Collider other)
	{
		if(other.gameObject.tag == "Player")
		{
		ParkingTrigger.Isouter_RightCollider = false;	
		}
	
	}
}
