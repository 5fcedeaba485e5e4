using UnityEngine;

/// <summary>
/// Keeps curSelectItem at the index in scrollItems of the object that the grid has centred.
/// </summary>
public class MyScrollView : MonoBehaviour {
    public GameObject[] scrollItems;
    public int curSelectItem = 0;
    public UICenterOnChild centerOnChild;

    void Update() {
        if (scrollItems == null)
            return;
        int index = System.Array.IndexOf(scrollItems, centerOnChild.centeredObject);
        if (index >= 0)
            curSelectItem = index;
    }
}
