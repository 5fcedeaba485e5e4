/*
 * Menu panel: show moves it under UIControlInMainMenu's object at unit scale, hide destroys it,
 * and instance is cleared on destroy.
 */
using UnityEngine;

public class UIMoney : MonoBehaviour {
    public static UIMoney instance = null;

    void Awake() {
        instance = this;
    }

    /// <summary>
    /// Affects every UIButton under the panel, including those on nested children.
    /// </summary>
    public void disableControl() {
        foreach (UIButton bt in GetComponentsInChildren<UIButton>())
            bt.isEnabled = false;
    }

    public void enableControl() {
        foreach (UIButton bt in GetComponentsInChildren<UIButton>())
            bt.isEnabled = true;
    }

    public void hide() {
        Destroy(gameObject);
    }

    void OnDestroy() {
        instance = null;
    }

    public void show() {
        transform.parent = UIControlInMainMenu.instance.transform;
        transform.localScale = Vector3.one;
    }
}
