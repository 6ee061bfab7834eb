/*
 * Grouping component that runs in the editor as well as in play. It adds objects by making them
 * its children, records hide and freeze flags, and destroys its whole object on cleanup.
 */
using UnityEngine;

[ExecuteInEditMode()]
[AddComponentMenu("qb/qb_Group")]
public class qb_Group : MonoBehaviour {
    public string groupName;
    private bool visible;
    private bool frozen;

    public void AddObject(GameObject newObject) {
        newObject.transform.parent = transform;
    }

    public void Hide() {
        visible = false;
    }

    public void Show() {
        visible = true;
    }

    public void Freeze() {
        frozen = true;
    }

    public void UnFreeze() {
        frozen = false;
    }

    public void CleanUp() {
        // DestroyImmediate works in edit mode, where Destroy cannot be used. The reparented
        // children go with the group object.
        DestroyImmediate(gameObject);
    }
}
