/*
 * Empty component that requires a MeshFilter and MeshRenderer on its GameObject.
 */
using UnityEngine;

[RequireComponent(typeof(MeshFilter))]
[RequireComponent(typeof(MeshRenderer))]
public class MeshCombiner : MonoBehaviour
{

}
