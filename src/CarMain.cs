using UnityEngine;

public class CarMain : MonoBehaviour {

	public bool carParked;	//set by Garage while the car stands parked in the parking area
	
	private pauseMenu PauseMenu;
	private sayac Sayac;

	// this script is attached to the object "MAIN" beside pauseMenu and sayac
	// a parked car opens the level complete screen, a finished countdown the game over screen

	void Start ()
	{
		GameObject main = GameObject.Find("MAIN");
		PauseMenu = main.GetComponent<pauseMenu>();
		Sayac = main.GetComponent<sayac>();
	}

	void Update ()
	{
		if (!PauseMenu.paused)
		{
			if (carParked)
				PauseMenu.bolumTamamlandiMi = true;
			else if (Sayac.zamanBittiMi)
				PauseMenu.oyunBittiMi = true;
			else
				return;
			PauseMenu.pauseGame ();
			PauseMenu.paused = true;
		}
	}
}
