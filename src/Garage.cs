using UnityEngine;

public class Garage : MonoBehaviour {

	public bool parkCar ;	//used to check if car is parked while StayState
	
	private CarMain gameScript;

	// this script is attached to a parking area
	// when Stay state is active and car is already parked the script controls the num. of
	// of carsensors inside parking area (all 4 sensors have to be inside)
	// and then it checks the speed of the car and makes sure it is under specific value

	void Start () 
	{
		// Requires an object named "MAIN" with CarMain; otherwise Update throws when it writes
		// carParked.
		gameScript = GameObject.Find("MAIN").GetComponent<CarMain>();
	}

	void Update () 
		
	{
		if(parkCar)
		{
			// set count to 0 first (it shouldn't be remain any value)
			int countMe = 0;

			// Make sure there is car in the scene because when you switch the scene
			// it will give error because car has been destroyed while original script still run
			// so we have to use an if statement.
			GameObject theCar = GameObject.FindGameObjectWithTag ("car");
			// The car can be gone during a scene change, so the checks are skipped without it.
			if (theCar) 
			{
				// get bounds of parking area
				Bounds parkingArea = gameObject.collider.bounds;
	
				// find sensors objects that tagged as "carsensor"
				GameObject[] carSensors = GameObject.FindGameObjectsWithTag("carsensor");
				
				// for each carsensor, check if it is inside the bounds, if yes, increase counter
				foreach( GameObject obj in carSensors) {
					// Sensors are counted by world position inside the parking collider's bounds;
					// every tagged sensor in the scene counts, not only this car's.
					if(parkingArea.Contains(obj.transform.position)) 
						countMe++;
					
				}
				// when counter is higher or equal to 4 then all sensors inside bounds
				// need to check if parked correctly or not
				// checking speed by finding carlogic object and get velocity component on it
				// then convert speed value for velocity component from m/s to km/h unit
				// checking orientation of paking area is left or right not need here.
				if(countMe>=4)
				{
					// Converts m/s to km/h; 0.14 m/s gives about 0.5 km/h, the limit for moving.
					float speed = theCar.rigidbody.velocity.magnitude*3.6f;
					// if speed is 0.5 km/h or more the car is still moving
					if  ( speed >=0.5f)
					
					{
						gameScript.carParked = false;
						print ("parkCalismiyor");
					}
				
					else
					{
						gameScript.carParked = true;
						print ("parkCalisiyor");
					}
				}
				else
					gameScript.carParked = false;
			}
			}	
	


		}
	}
