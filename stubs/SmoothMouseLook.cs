// Stand-in for the first-person controller's mouse look: only the sensitivity that GameController sets.
using UnityEngine;

public class SmoothMouseLook : MonoBehaviour
{
	public float sensitivity;
}
