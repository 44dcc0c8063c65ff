using UnityEngine;

/// <summary>
/// Holds no code. Steuerung names it only as the type of its Gondel1 field.
/// </summary>
[System.Serializable]
public class Gondel1 : MonoBehaviour
{
}
