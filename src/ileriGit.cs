using UnityEngine;

/// <summary>
/// Pedal state lives in statics so other scripts can read it without a reference; the values stay
/// as last set until a touch over the pedal ends.
/// </summary>
public class ileriGit : MonoBehaviour {
	public static int deger;
	public static int geriDeger;
	public GUITexture ileriTextures;
	public GUITexture geriTextures;
	
	public void Update()
	{ 
		// kod parçası çok fazla dokunmaya falan başlarsa ekranın solundaki direkşın dokunamıyordu onun için yapılan bir şey
		Touch[] aTouches = Input.touches;
		foreach(Touch cTouch in aTouches)
			if(cTouch.phase != TouchPhase.Ended && cTouch.phase != TouchPhase.Canceled )
			{
				// A touch in any active phase over a pedal presses it, so several fingers can hold
				// both pedals at once.
				if (ileriTextures.HitTest(cTouch.position)) deger = 1;
				if (geriTextures.HitTest(cTouch.position)) geriDeger = -1;
			}
			
			
			else
			{
				// Release only clears a pedal if the ending touch is still over it; a finger that
				// slides off before lifting leaves the pedal held.
				if (ileriTextures.HitTest(cTouch.position)) deger = 0;
				if (geriTextures.HitTest(cTouch.position)) geriDeger = 0;
			}	
		
	}
	public void OnGUI()
	{
	}
	
	
}
