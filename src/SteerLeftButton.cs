using UnityEngine;

[RequireComponent(typeof(GUITexture))]
[System.Serializable]
public class SteerLeftButton : MonoBehaviour {
	
	int touchCount; //How many people are interacting with this button
	int fingerId = -1; //The finger that pressed this button, -1 when none
	public Texture2D SteerLeftTexture; //Default Steer Left Texture
	public Texture2D SteerLeftNot; //Steer Left Texture when being used.  
	
	public virtual void  Update (){
		
		//Go Through Everyone Who's Touching the iPhone
		for (int n = 0; n < Input.touchCount; n++) {
			// Every finger is checked, so each new touch on the button counts again.
			Touch touch = Input.GetTouch(n);
			
			
			//When we start touching the iPhone AND the finger is in the box, swap to the selected texture, and set steer to -1.
			if (touch.phase == TouchPhase.Began && guiTexture.HitTest(touch.position)) {
				// AxisH is shared through CarMain, so whichever script writes it last in a frame
				// wins.
				CarMain.AxisH = -1;
				fingerId = touch.fingerId;
				touchCount = touchCount + 1;
				guiTexture.texture = SteerLeftNot;
			}
						
			//When a finger RELEASES in the box, swap back to the default texture and reset AxisH. 			
			else if (touch.phase == TouchPhase.Ended && (guiTexture.HitTest(touch.position) || touch.fingerId == fingerId)) {
					fingerId = -1;
					guiTexture.texture = SteerLeftTexture;
					CarMain.AxisH = 0;
			}
		}
	}
}
