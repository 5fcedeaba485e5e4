using UnityEngine;

/// <summary>
/// The loading screen; nothing in this project opens it. Escape is ignored while it exists.
/// </summary>
public class FakeLoading : MonoBehaviour {
    public static FakeLoading instance = null;

    void Awake() {
        instance = this;
    }

    void OnDestroy() {
        instance = null;
    }
}
