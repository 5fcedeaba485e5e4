/*
 * Runs a settings panel with sound and music toggles. Awake registers the panel as the shared
 * instance and hooks up the three buttons. show attaches it under the main menu, resets its scale
 * and places both switches at once to match the stored GameData state. Each toggle flips and saves
 * its GameData flag, updates the label and icon, and starts a slide that Update moves forward each
 * frame until the switch reaches its target x.
 */
using UnityEngine;

public class UISetting : MonoBehaviour 
{
	public static UISetting instance;
	
	/// <summary>
	/// Slide speed in local units per second: at 50 with a 0.02 s frame, a switch moves 1 unit per
	/// frame.
	/// </summary>
	public float switchMoveSpeed = 50.0f;
	
	public GameObject btClose;
	public GameObject btSoundSwitch;
	public GameObject btMusicSwitch;
	public GameObject noSoundIcon;
	public GameObject noMusicIcon;
	public Transform soundSwitchBack;
	public Transform musicSwitchBack;
	public UILabel soundSwitchLabel;
	public UILabel musicSwitchLabel;
	/// <summary>
	/// Local positions of a switch back in the on and off states. refreshUI puts switches exactly
	/// here, while a slide stops only at the x of one of them.
	/// </summary>
	public Vector3 onLocalPos;
	public Vector3 offLocalPos;
	
	/// <summary>
	/// Set by the toggle handlers and cleared by Update once the matching slide arrives.
	/// </summary>
	bool playSoundAnim = false;
	bool playMusicAnim = false;
	float currentSoundSpeed = 0.0f;
	float currentMusicSpeed = 0.0f;
	float currentTwoSoundSpeed = 0.0f;
	
	float soundMaxPosx;
	float musicMaxPosx;
	
	void Awake() 
	{
		instance = this;
		
		UIEventListener.Get(btClose).onClick = close;
		UIEventListener.Get(btSoundSwitch).onClick = soundSwitch;
		UIEventListener.Get(btMusicSwitch).onClick = musicSwitch;
	}
	
	void close(GameObject obj)
	{
		AudioController.instance.play(AudioType.Button_Press);
		UIControlInMainMenu.instance.hideSetting();
	}
	
	public void hide() 
	{
		Destroy(gameObject);
	}
	
	void musicSwitch(GameObject obj) 
	{
		AudioController.instance.play(AudioType.Button_Press);
		if(GameData.isMusicOn) 
		{
			GameData.isMusicOn = false;
			musicSwitchLabel.text = "off";
			noMusicIcon.SetActiveRecursively(true);
			// The negative speed slides toward the off x, and musicMaxPosx is the x where Update
			// stops the slide.
			currentMusicSpeed = -switchMoveSpeed;
			musicMaxPosx = offLocalPos.x;
			AudioController.instance.stop(AudioType.Menu);
		}
		else 
		{
			GameData.isMusicOn = true;
			musicSwitchLabel.text = "on";
			noMusicIcon.SetActiveRecursively(false);
			currentMusicSpeed = switchMoveSpeed;
			musicMaxPosx = onLocalPos.x;
			AudioController.instance.play(AudioType.Menu);
		}			
		playMusicAnim = true;
		GameData.setIsMusicOn(GameData.isMusicOn);
		GameData.saveData();
	}
	
	void normaliseScale()
	{
		transform.localScale = Vector3.one;
	}
	
	void refreshUI() 
	{
		if(GameData.isSoundOn) 
		{
			noSoundIcon.SetActiveRecursively(false);
			soundSwitchBack.localPosition = onLocalPos;
			soundSwitchLabel.text = "on";
		}
		else 
		{
			noSoundIcon.SetActiveRecursively(true);
			soundSwitchBack.localPosition = offLocalPos;
			soundSwitchLabel.text = "off";
		}
		
		if(GameData.isMusicOn) 
		{
			noMusicIcon.SetActiveRecursively(false);
			musicSwitchBack.localPosition = onLocalPos;
			musicSwitchLabel.text = "on";
		}
		else 
		{
			noMusicIcon.SetActiveRecursively(true);
			musicSwitchBack.localPosition = offLocalPos;
			musicSwitchLabel.text = "off";
		}
	}
	
	public void show() 
	{
		// Assigning a parent keeps the world scale by changing localScale, so normaliseScale
		// resets it to one afterwards.
		transform.parent = UIControlInMainMenu.instance.transform;
		normaliseScale();
		refreshUI();
	}
	
	void soundSwitch(GameObject obj) 
	{
		AudioController.instance.play(AudioType.Button_Press);
		if(GameData.isSoundOn) 
		{
			GameData.isSoundOn = false;
			soundSwitchLabel.text = "off";
			noSoundIcon.SetActiveRecursively(true);
			currentSoundSpeed = -switchMoveSpeed;
			soundMaxPosx = offLocalPos.x;
		}
		else 
		{
			GameData.isSoundOn = true;
			soundSwitchLabel.text = "on";
			noSoundIcon.SetActiveRecursively(false);
			currentSoundSpeed = switchMoveSpeed;
			soundMaxPosx = onLocalPos.x;
		}	
		playSoundAnim = true;
		GameData.setIsSoundOn(GameData.isSoundOn);
		GameData.saveData();
	}
	
	void Update() 
	{
		if(playSoundAnim) 
		{
			float newPosx = soundSwitchBack.localPosition.x+Time.deltaTime*currentSoundSpeed;
			// The slide ends once the new x is at least as far from zero as the target, and x then
			// snaps to the target. For example, target -40, x -39.5 and step -1 give -40.5, so x
			// becomes -40.
			if(Mathf.Abs(newPosx) >= Mathf.Abs(soundMaxPosx)) 
			{
				newPosx = soundMaxPosx;
				playSoundAnim = false;
			}
			// Only x changes: y is kept and z is set to 0.
			soundSwitchBack.localPosition = new Vector3(newPosx,soundSwitchBack.localPosition.y,0.0f);
		}
		
		if(playMusicAnim) 
		{
			float newPosx = musicSwitchBack.localPosition.x + Time.deltaTime*currentMusicSpeed;
			if(Mathf.Abs(newPosx) >= Mathf.Abs(musicMaxPosx)) 
			{
				newPosx = musicMaxPosx;
				playMusicAnim = false;
			}
			musicSwitchBack.localPosition =	new Vector3(newPosx,musicSwitchBack.localPosition.y,0.0f);		
		}
	}
}
