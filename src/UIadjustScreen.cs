using UnityEngine;

/// <summary>
/// use for texture to ajust size in different resoultion
/// it will treat exact dimension of each texture as the designed size for the 800x480.Apparently,this is the size that texture artist be told
/// if game screen is 800x480,when this script run,all safe
/// if game screen is 640x480 or 854X480 or 960x540 and so on,this script will read the screen width and height and ajust the texture paosition and dimension
/// 
/// the usage of this script is that:place this script on each texture as components,it will ajust size automaticly
/// pay carefull attention:the size of texture will be vary according to your screen resolution
/// </summary>
public class UIadjustScreen : MonoBehaviour 
{
	float newHeight,newPosx,newPosy,newWidth;
	public static float standard_height = 480.0f;
	public static float standard_width = 800.0f;

	public static Vector2 screenScale;

	void Awake () 
	{
		// Example: at 960x540, xratio is 1.2 and yratio is 1.125. An inset of (10,20,100,50)
		// becomes (12,22.5,120,56.25). Width and height scale separately, so aspect ratio is not
		// kept.
		float xratio = (float)Screen.width/standard_width;
		float yratio = (float)Screen.height/standard_height;
		// Shared by every instance; each Awake writes the same value for a given screen.
		screenScale = new Vector2(xratio,yratio);
		if(guiTexture != null) 
		{
			newPosx = guiTexture.pixelInset.x*screenScale.x;
			newPosy = guiTexture.pixelInset.y*screenScale.y;
			newWidth = guiTexture.pixelInset.width*screenScale.x;
			newHeight = guiTexture.pixelInset.height*screenScale.y;
			guiTexture.pixelInset = new Rect(newPosx,newPosy,newWidth,newHeight);
		}
	}
}
