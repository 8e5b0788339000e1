/*
 * Empty component, also run in edit mode, that requires a MeshFilter and MeshRenderer.
 */
using UnityEngine;


[ExecuteInEditMode]
[RequireComponent(typeof(MeshFilter))]
[RequireComponent(typeof(MeshRenderer))]
public class MeshDesktopToMobile : MonoBehaviour
{

}
