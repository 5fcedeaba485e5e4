/*
 * Race panel: show moves it under UIControlInPlay's object at unit scale; hide destroys it and
 * clears instance.
 */
using UnityEngine;

public class UIPause : MonoBehaviour {
    public static UIPause instance = null;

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
        transform.parent = UIControlInPlay.instance.transform;
        transform.localScale = Vector3.one;
    }
}
