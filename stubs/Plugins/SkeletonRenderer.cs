// Stands in for the Spine runtime's SkeletonRenderer component; nothing is drawn.
using UnityEngine;

public class SkeletonRenderer : MonoBehaviour
{
}
