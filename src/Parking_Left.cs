/*
 * Sets ParkingTrigger's shared left-edge flag while a Player-tagged collider is inside this
 * trigger, which blocks level completion.
 */
using UnityEngine;

public class Parking_Left : MonoBehaviour {
	//This script is in left trigger	
	
	public void OnTriggerEnter(Collider other)
	{
		if(other.gameObject.tag == "Player")
		{
		ParkingTrigger.Isouter_LeftCollider = true;
		}
	}
	public void OnTriggerExit(Collider other)
	{
		if(other.gameObject.tag == "Player")
		{
		ParkingTrigger.Isouter_LeftCollider = false;	
		}

	}
}
