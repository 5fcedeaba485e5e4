// Stand-in for NGUI, the user-interface plug-in for Unity, which no package registry serves: only the
// members this project calls. Nothing is drawn. NGUITools.Touch is the stand-in's own helper for
// NGUI's part of a touch, which the example's "click" and the tests use.
using UnityEngine;

public class UIRoot : MonoBehaviour {
}

public class UIWidget : MonoBehaviour {
    public int width;
    public int height;
}

public class UILabel : UIWidget {
    public string text = "";
}

public class UITexture : UIWidget {
    public Texture mainTexture;
    public float fillAmount = 1.0f;
}

public class UIButton : MonoBehaviour {
    public bool isEnabled = true;
}

public class UIInput : MonoBehaviour {
    public string value = "";
}

public class UISlider : MonoBehaviour {
    public float value;
}

public class UIScrollView : MonoBehaviour {
}

public class UICenterOnChild : MonoBehaviour {
    public GameObject centeredObject { get; private set; }

    public void CenterOn(Transform target) {
        centeredObject = target.gameObject;
    }
}

public class UIEventListener : MonoBehaviour {
    public delegate void VoidDelegate(GameObject go);
    public VoidDelegate onClick;

    public static UIEventListener Get(GameObject go) {
        return go.GetComponent<UIEventListener>() ?? go.AddComponent<UIEventListener>();
    }
}

public static class NGUITools {
    public static void SetActive(GameObject go, bool state) {
        go.SetActive(state);
    }

    // A touch reaches the object's onClick only while the object is active and its button, if it
    // has one, is enabled. Gives whether it was handled.
    public static bool Touch(GameObject go) {
        UIButton button = go.GetComponent<UIButton>();
        UIEventListener listener = go.GetComponent<UIEventListener>();
        if (!go.activeInHierarchy || (button != null && !button.isEnabled) || listener == null || listener.onClick == null)
            return false;
        listener.onClick(go);
        return true;
    }
}
