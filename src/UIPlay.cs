using UnityEngine;

/// <summary>
/// The race HUD, a scene object that is shown and hidden rather than destroyed.
/// </summary>
public class UIPlay : MonoBehaviour {
    public static UIPlay instance = null;
    public UIButton btAddSpeed;

    void Awake() {
        instance = this;
    }

    public void disableControl() {
        foreach (UIButton bt in GetComponentsInChildren<UIButton>())
            bt.isEnabled = false;
    }

    public void enableControl() {
        foreach (UIButton bt in GetComponentsInChildren<UIButton>())
            bt.isEnabled = true;
    }

    public void hide() {
        gameObject.SetActive(false);
    }

    void OnDestroy() {
        instance = null;
    }

    /// <summary>
    /// Back as at the start line: every control disabled.
    /// </summary>
    public void reset() {
        disableControl();
    }

    public void show() {
        gameObject.SetActive(true);
    }
}
