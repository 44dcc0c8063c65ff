// Stand-in for the outside clock script that AktuelleUhrzeit finds by name and sets late-bound. It
// only holds what the hands would show; the player prints these values.
using UnityEngine;

public class Clock : MonoBehaviour
{
	public float clockSpeed;
	public int hour;
	public int minutes;
	public int seconds;
}
