using UnityEngine;

/// <summary>
/// The rate dialog over the race result; nothing in this project opens it.
/// </summary>
public class UIRate : MonoBehaviour {
    public static UIRate instance = null;

    void Awake() {
        instance = this;
    }

    public void hide() {
        Destroy(gameObject);
    }

    void OnDestroy() {
        instance = null;
    }
}
