// Stand-in for the mouse-look script of Unity's standard assets, written from its callers:
// PlayerRayCast reads and changes the two sensitivities.
using UnityEngine;

public class MouseLook : MonoBehaviour {

	public float sensitivityX = 5f;
	public float sensitivityY = 5f;

	void Update () {
		transform.Rotate(-Input.GetAxis("Mouse Y") * sensitivityY, Input.GetAxis("Mouse X") * sensitivityX, 0);
	}
}
