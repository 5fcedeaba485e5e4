/*
 * A popup kept as a static instance from Awake until OnDestroy; show reparents it under the
 * main-menu control at unit scale.
 */
using UnityEngine;

public class UISale : MonoBehaviour {
    public static UISale instance = null;

    void Awake() {
        instance = this;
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
