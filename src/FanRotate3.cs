using UnityEngine;

public class FanRotate3 : MonoBehaviour {

    public float m_Speed = 10.0f;

    // Update is called once per frame
    void Update () {
        // Spins about the object's own up axis, scaled by frame time.
        transform.RotateAround(transform.up , Time.deltaTime * m_Speed);	
	}
}
