/*
 * Runs the pause, game-over and level-complete overlay. Escape toggles between pauseGame and
 * resumeGame. While paused, OnGUI draws a steering-size slider saved to PlayerPrefs and one main
 * button, chosen by oyunBittiMi, then bolumTamamlandiMi, then resume. Restart and main-menu
 * buttons always follow it. Every button calls resumeGame first, so time, audio and the flags are
 * restored before a level loads, and finishing a level stores progress through levelKaydet before
 * LoadNextLevel moves on.
 */
using UnityEngine;

public class pauseMenu : MonoBehaviour {
	public Texture direksiBoyutText;
	public float direksiyonBoyutu;
	public float direksiyonBoyutuSon;
	public float artiX = 3;
	public float artiY = 1.89f;

	
	public Texture resume;
	public Texture restart;
	public Texture MainMenu;
	public Texture GameOver;
	public Texture NextLevel;
	public float KoordinatX;
	public float KoordinatY;
	public float BolumX;
	public float BolumY;
	public bool paused;
	public bool oyunBittiMi;
	public bool bolumTamamlandiMi;
	
	public int intGirdiMi;
	public bool carptiMi ;
	int intGecisReklamGosterim;
	// Use this for initialization
	void Start () {
		intGecisReklamGosterim =  PlayerPrefs.GetInt("reklamSayisi");
	carptiMi = false;
	intGirdiMi = 0;
	Screen.showCursor = true; //telefonlarda fare imleci falan çýkmýyo zaten ama belki dauha sonra bilgisayarlara da çýkabilitesi ihtimali var birtanesinde imleci kapatýp kilitleme var ikisinde de olsaydý kendi imlecimi yapýcaktým
		Screen.lockCursor = false;
		paused = false;
		oyunBittiMi = false;
		bolumTamamlandiMi = false;
		artiX = 3;
		artiY = 1.89f;
		// An unset key reads as 0, so the first run stores the default 207; any other stored value
		// is kept.
		direksiyonBoyutuSon = PlayerPrefs.GetInt("direksiyonBoyutu");
		if (direksiyonBoyutuSon == 207)
		{
			PlayerPrefs.SetInt("direksiyonBoyutu", (int)direksiyonBoyutuSon);
		}
		else if (direksiyonBoyutuSon == 0)
		{
			direksiyonBoyutuSon = 207;
			PlayerPrefs.SetInt("direksiyonBoyutu", (int)direksiyonBoyutuSon);
		}
		else
		{
			direksiyonBoyutuSon = PlayerPrefs.GetInt("direksiyonBoyutu");
		}

	}
	
	// Update is called once per frame
	void Update () {


		if (Input.GetKeyDown("escape") && !oyunBittiMi) //esc tusuna basýnca pause ediyor
		{
			// pauseGame leaves timeScale just above zero, so any value other than 1 counts as
			// paused here.
			if (Time.timeScale == 1)
			{
				pauseGame ();
				paused = true;

			}

			else

			{

				resumeGame ();
				paused = false;

			}


		}
		}

	
	/// <summary>
	/// Also clears the game-over and level-complete flags, so the next pause shows the plain resume
	/// button.
	/// </summary>
	public void resumeGame()
	{
		Time.timeScale = 1;
		Screen.showCursor = true;
		Screen.lockCursor = false;
		AudioListener.pause = false;
		paused = false;
		oyunBittiMi = false;
		bolumTamamlandiMi = false;



	}
	
	public void pauseGame()
	{		
		Time.timeScale = 0.00001f;
		
		Screen.showCursor = false;
		Screen.lockCursor = true;
		AudioListener.pause = true;
		

	}

	
	void OnGUI()

	{
		if (paused) {

			Screen.showCursor = false;
			Screen.lockCursor = true;

			GUI.DrawTexture(new Rect (Screen.width - (Screen.width/2.96f), Screen.height -(Screen.height / 1.85f), Screen.width - (Screen.width / 1.41f), Screen.height - (Screen.height / 0.88f)), direksiBoyutText,ScaleMode.ScaleToFit, true, 3.56f);

			direksiyonBoyutuSon = PlayerPrefs.GetInt("direksiyonBoyutu");
			direksiyonBoyutu = direksiyonBoyutuSon;
			// The slider spans 100 to 400 and is written back as an int every frame, so fractional
			// positions are truncated before the steering size is read again.
			direksiyonBoyutuSon = GUI.HorizontalSlider (new Rect (Screen.width - (Screen.width / artiX), Screen.height - (Screen.height / artiY), Screen.width - ((Screen.width / BolumX) - 80), Screen.height - (Screen.height / BolumY)), direksiyonBoyutu, 100, 400);
			PlayerPrefs.SetInt("direksiyonBoyutu", (int)direksiyonBoyutuSon);
			direksiyonBoyutuSon = PlayerPrefs.GetInt("direksiyonBoyutu");
			direksiyonBoyutu = direksiyonBoyutuSon;

	

			
			
			if (oyunBittiMi)
			{
				if (GUI.Button(new Rect( Screen.width - (Screen.width / KoordinatX), Screen.height - (Screen.height / KoordinatY), Screen.width - (Screen.width / BolumX), Screen.height - (Screen.height / BolumY)), GameOver))
				{



				}	

				// Counts frames spent on the game-over screen: the first frame goes from 0 to 1,
				// sets carptiMi, bumps the saved ad counter once and then jumps to 5; later frames
				// reach 6 and are clamped back to 5, so the counter only rises again after Start
				// resets intGirdiMi.
				intGirdiMi ++;
				if(intGirdiMi ==1)
				{
					intGirdiMi=5 ;
					
					carptiMi = true ;

					intGecisReklamGosterim++;
					PlayerPrefs.SetInt("reklamSayisi",intGecisReklamGosterim);


				}

				
				if (intGirdiMi >5)
				{
					
					intGirdiMi = 5 ;
					
				}

				
				
			}
			
			
			
			else if  (bolumTamamlandiMi) //bölüm bitince olacaklaar
				
				
			{
				if (GUI.Button(new Rect( Screen.width-((Screen.width/ KoordinatX)) , Screen.height- ( Screen.height/ KoordinatY ) , Screen.width - (Screen.width / BolumX), Screen.height - (Screen.height / BolumY)),   NextLevel ))
				{
					resumeGame();
					LoadNextLevel();
				
				} //bölüm tamamlandýysa ekranda çýkan buton
				
			}
			else
				
				{
					if (GUI.Button (new Rect (Screen.width - ((Screen.width / KoordinatX)), Screen.height - (Screen.height / KoordinatY), Screen.width - (Screen.width / BolumX), Screen.height - (Screen.height / BolumY)), resume))
					{
						resumeGame ();
					}	
					
				}
				
				// Restart and main-menu sit 120 and 240 pixels below the first button and are
				// drawn in every paused case.
				if (GUI.Button (new Rect (Screen.width - (Screen.width / KoordinatX), Screen.height - (Screen.height / KoordinatY )+120, Screen.width - (Screen.width / BolumX), Screen.height - (Screen.height / BolumY)), restart))
				{
					resumeGame ();
					Application.LoadLevel(Application.loadedLevel);

					
					
				}

				
				
				
				
				if (GUI.Button(new Rect(Screen.width - (Screen.width / KoordinatX), Screen.height - (Screen.height / KoordinatY)+240, Screen.width - (Screen.width / BolumX), Screen.height - (Screen.height / BolumY)), MainMenu))
				{
					resumeGame ();
					Application.LoadLevel (0);
				}
				
			}
			
		}
		

		
	
	public void LoadNextLevel()

	{

		int numberOfLevels ;
		int currentLevel;
		numberOfLevels = Application.levelCount; //toplam sahne sayýsýný buraya aktar tp 4 gibi
		currentLevel = Application.loadedLevel;  //hangi sahnede olduðunu aktar 0.sahne iken 0 olarak 1.sahneye geçince 1 olarak 2.sahne 2 olarka devam et
		// Example: levelCount 4 gives a highest index of 3; from level 2, progress is saved and
		// level 3 loads, while from level 3 the game returns to scene 0.
		numberOfLevels--; //sahne sayýsýndan 1 çýkart en yüksek sahne numarasý hakkýnda karþýlaþtýrma yapýcaðýmýz için sürekli olarak 
		
		if (currentLevel < numberOfLevels)
		{
			levelKaydet(currentLevel);
			Application.LoadLevel (currentLevel + 1);

			
		}
		else 
			Application.LoadLevel (0); //current level daha büyükse 0. levele yönelt
		
		
	}
	public int [] leveller;
	
	/// <summary>
	/// leveller needs an element at levelNumarasi; the value 100 is also saved under the key
	/// "level" plus that index.
	/// </summary>
	public void levelKaydet(int levelNumarasi)
	{ leveller[levelNumarasi] = 100;
		
		
		
		
		PlayerPrefs.SetInt("level"+levelNumarasi,(leveller[levelNumarasi]));
		print ("level  " + levelNumarasi + "   kayıt edildi");
		
		
		
	}
	
	
	
	
}
