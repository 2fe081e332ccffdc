using UnityEngine;

/// <summary>
/// ParkingTrigger finds this and calls LeveComplete once the car is parked.
/// </summary>
public class CarGameplay : MonoBehaviour
{
	public void LeveComplete()
	{
		Debug.Log("Level complete");
		SMGameEnvironment.Instance.SceneManager.LoadNextLevel();
	}
}
