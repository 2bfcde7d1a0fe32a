/*
 * Counts down from Baslangic seconds since the level loaded into a minutes:seconds label, freezes
 * the shown value while pauseMenu reports paused, and raises zamanBittiMi at zero.
 */
using UnityEngine;

public class sayac : MonoBehaviour

{
	
	public float Baslangic;
	public float o;
	public GUIText Yazdir;
	public bool zamanBittiMi;
	public pauseMenu PauseMenu;
	
	private static float kalanZaman;

	public void Start()
	{
	zamanBittiMi = false;	
		PauseMenu = (pauseMenu)GameObject.Find ("MAIN").GetComponent (typeof(pauseMenu));
	}
	
	
	public void Update()
	{
			
		if (PauseMenu.paused == false) {
			o = Baslangic- Time.timeSinceLevelLoad;
	// Example: Baslangic 90 after 15 seconds gives 75, shown as 1:15; seconds are not zero-padded.
	int dakika = (int)(o/60);
		int saniye = (int)(o %60);
		Yazdir.text = dakika.ToString () + ":"+ saniye.ToString ();
	    }
		else
		{


			kalanZaman  = o;
			int dakika = (int)(kalanZaman/60);
			int saniye = (int)(kalanZaman %60);
			Yazdir.text = dakika.ToString () + ":"+ saniye.ToString ();


			
		}
			

		if (o <= 0)
		{
			print ("sayacbitti");
			o = 0;
			zamanBittiMi = true;
			Yazdir.text = "0"+":"+"0";
		
			
			
		}
		
	}
	
	
	
}
