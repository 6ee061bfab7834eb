/*
 * Empty component that runs in edit mode and is listed under the qb component menu.
 */
using UnityEngine;

[ExecuteInEditMode()]
[AddComponentMenu("qb/qb_Object")]
public class qb_Object : MonoBehaviour {

}
