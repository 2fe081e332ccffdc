/*
 * Sets ParkingTrigger's shared top-edge flag while a Player-tagged collider is inside this
 * trigger, which blocks level completion.
 */
using UnityEngine;




public class Parking_Top : MonoBehaviour {
	//This script is in upper trigger	
	public void OnTriggerEnter(Collider other)
	{
	if(other.gameObject.tag == "Player")
		{
	ParkingTrigger.Isouter_topCollider = true;
		}
	}
	
	public void OnTriggerExit(Collider other)
	{
	if(other.gameObject.tag == "Player")
		{
		ParkingTrigger.Isouter_topCollider = false;
		}
	}
}
