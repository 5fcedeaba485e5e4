using UnityEngine;

/// <summary>
/// One AudioSource a sound, each on a child named after its AudioType. Music plays only while music
/// is on, the button sound only while sound is on.
/// </summary>
public class AudioController : MonoBehaviour {
    public static AudioController instance = null;
    private AudioSource[] sources = new AudioSource[3];

    void Awake() {
        instance = this;
        for (int i = 0; i < sources.Length; i++) {
            GameObject child = new GameObject(((AudioType)i).ToString());
            child.transform.parent = transform;
            sources[i] = child.AddComponent<AudioSource>();
        }
    }

    void OnDestroy() {
        instance = null;
    }

    public void play(AudioType type) {
        if (type == AudioType.Button_Press ? GameData.isSoundOn : GameData.isMusicOn)
            sources[(int)type].Play();
    }

    public void stop(AudioType type) {
        sources[(int)type].Stop();
    }
}
