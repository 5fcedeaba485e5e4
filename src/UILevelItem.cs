using UnityEngine;

/// <summary>
/// The parts of one level in the career grid, which UICareerMode fills.
/// </summary>
public class UILevelItem : MonoBehaviour {
    public UIButton btTrack;
    public GameObject lockIcon;
    public GameObject rankObj;
    public GameObject unlockUp;
    public GameObject unlockDown;
    public UITexture unlockGlare;
    public UITexture cup;
    public UITexture trackBackground;
    public UILabel rankNum;
    public UILabel raceLabel;
    public UILabel levelID;
}
