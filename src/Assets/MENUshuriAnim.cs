/*
 * Spins this object about the Z axis facing the camera, adding two degrees to its angle on each
 * fixed physics step.
 */
using UnityEngine;

public class MENUshuriAnim : MonoBehaviour {

    private float angleRotation; 
    private float speedRotation;

	// Use this for initialization
	void Start () {
        angleRotation = 0;
        speedRotation = 2; 
	}

    void FixedUpdate()
    {
        //controlador de rotación
        angleRotation = angleRotation + speedRotation; 
        transform.rotation = Quaternion.AngleAxis(angleRotation, Vector3.forward); 
    }
}
