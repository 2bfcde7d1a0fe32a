using UnityEngine;

/// <summary>
/// Pedal state lives in statics so other scripts can read it without a reference; each frame a pedal
/// is held only while an active touch lies over it.
/// </summary>
public class ileriGit : MonoBehaviour {
	public static int deger;
	public static int geriDeger;
	public GUITexture ileriTextures;
	public GUITexture geriTextures;
	
	public void Update()
	{ 
		// kod parçası çok fazla dokunmaya falan başlarsa ekranın solundaki direkşın dokunamıyordu onun için yapılan bir şey
		deger = geriDeger = 0;
		foreach(Touch cTouch in Input.touches)
			if(cTouch.phase != TouchPhase.Ended && cTouch.phase != TouchPhase.Canceled )
			{
				// A touch in any active phase over a pedal presses it, so several fingers can hold
				// both pedals at once.
				if (ileriTextures.HitTest(cTouch.position)) deger = 1;
				if (geriTextures.HitTest(cTouch.position)) geriDeger = -1;
			}
			
			
			else
			{
				// An ending touch over a pedal releases it.
				if (ileriTextures.HitTest(cTouch.position)) deger = 0;
				if (geriTextures.HitTest(cTouch.position)) geriDeger = 0;
			}	
		
	}
	public void OnGUI()
	{
	}
	
	
}
