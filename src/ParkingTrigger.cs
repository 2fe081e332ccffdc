/*
 * Decides when the player's car counts as parked. Four edge-trigger scripts set the shared static
 * flags, and this inner trigger sets its own flag. Each frame, Update needs four things: the car
 * inside the inner trigger, touching no edge, almost stopped, and a forward ray within 10 units
 * hitting "ParkedoutTopTrigger". It then completes the level once.
 */
using UnityEngine;

public class ParkingTrigger : MonoBehaviour
{
	
/// <summary>
/// Static, so every ParkingTrigger instance reads the same edge flags; Start clears them.
/// </summary>
public static bool Isouter_topCollider;
public static bool Isouter_ButtomCollider;
public static bool Isouter_LeftCollider;
public static bool Isouter_RightCollider;
	
public bool IsinnerCollider;

public GameObject PlayerCar;

private bool parked ;

 private CarGameplay gameplay;

void Start()
{
IsinnerCollider = false;
	Isouter_topCollider = false;
	Isouter_ButtomCollider = false;
	Isouter_LeftCollider = false;
	Isouter_RightCollider = false;
	gameplay = (CarGameplay)FindObjectOfType(typeof(CarGameplay));
	parked = false;
	}


void Update()
{

   RaycastHit hit;
    if(IsinnerCollider == true && Isouter_topCollider == false && Isouter_ButtomCollider == false && Isouter_LeftCollider == false && Isouter_RightCollider == false)
		{
			if(PlayerCar.rigidbody.velocity.magnitude <0.01f)
			{
			Vector3 direction = PlayerCar.transform.TransformDirection(Vector3.forward);
			   
			if (Physics.Raycast(PlayerCar.transform.position, direction, out hit,10)) 
			{
					Debug.Log(hit.collider.gameObject.name);
					if(hit.collider.gameObject.name == "ParkedoutTopTrigger")
					{
						Debug.Log ("Parked in2");
						// Keeps LeveComplete to a single call while the parked condition stays
						// true on later frames.
						if(parked==false)
						{
							
							Debug.Log("Parked");
							gameplay.LeveComplete();
							
							parked =true;
						}
					}
				}
			}
		}
}

public void OnTriggerEnter(Collider other)
	{
//		- Inner collider is for Checking if player car is inside on not	
		if(other.gameObject.tag == "Player")
		{
		IsinnerCollider = true;
		
		Debug.Log ("Parked In");
		}
	}

public void OnTriggerExit(Collider other)
	{
		if(other.gameObject.tag == "Player")
		{
		IsinnerCollider = false;
		}
	
	}
}
