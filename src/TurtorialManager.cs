using UnityEngine;

/// <summary>
/// The first-run tutorial: a hint at the career button, then at the first level, ended once a level
/// is chosen. Escape is ignored while it runs.
/// </summary>
public class TurtorialManager {
    public static TurtorialManager instance = new TurtorialManager();
    public bool isInTurtorial = false;
    private bool isHintFirstCity = false;

    public void onButtonClick() {
        if (isHintFirstCity) {
            isInTurtorial = false;
            isHintFirstCity = false;
            Debug.Log("tutorial: done");
        }
    }

    public void onHintCareerMode() {
        isInTurtorial = true;
        Debug.Log("tutorial: tap Career");
    }

    public void onHintFirstCity() {
        if (isInTurtorial) {
            isHintFirstCity = true;
            Debug.Log("tutorial: tap the first level");
        }
    }
}
