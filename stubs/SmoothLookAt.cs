// Stand-in for the standard-asset camera script SmoothLookAt, which the game looks up by name. Kameras
// only switches its enabled, so it does nothing else here.
using UnityEngine;

public class SmoothLookAt : MonoBehaviour
{
}
