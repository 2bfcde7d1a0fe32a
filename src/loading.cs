/*
 * Shows a 200×200 loading image only while Unity reports a level is loading; Update positions it
 * and sets the flag n, and OnGUI draws the image when n is true.
 */
using UnityEngine;

public class loading : MonoBehaviour {

	public Texture2D loadingTexture;
	public bool n = true;
	public float loadingX;
	public float loadingY;
	public float bolumX;
	public float bolumY;
	public GameObject levelMenu;
	private float ekranGenisligiX;
	private float ekranGenisligiY;
	
		
	
	
	void OnGUI ()


	{


		if (n == true)


		{
			GUI.DrawTexture(new Rect(loadingX,loadingY,200,200), loadingTexture, ScaleMode.ScaleToFit, true, 0);

			


		}
	}
	void Start ()

	{

    ekranGenisligiX = Screen.width;
	ekranGenisligiY = Screen.height;
		Screen.sleepTimeout = -1;

		if (n == true) {


			n = false; //kapýdaki görünümü kapatma, 


		}



	}
	void Update()

	{
		// Example: a 1000-pixel-wide screen with bolumX 2 gives (1000-200)/2 = 400, which centres
		// the image horizontally.
		loadingX = (ekranGenisligiX-200) / bolumX;
	loadingY= ekranGenisligiY / bolumY;


		if (Application.isLoadingLevel == true) { //sahne yükleniyormu diye bakýlýyor, yükleniyorsa yükleme resmi gösteriliyor
			
			n = true; 
			
		}
		else
		{
			n = false;
			
			
		}
	}
	
	}
