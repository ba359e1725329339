using UnityEngine;

public class FanRotate2 : MonoBehaviour {

    public float m_Speed = 10.0f;

    // Update is called once per frame
    void Update () {
        // Spins about the object's own right axis, scaled by frame time.
        transform.RotateAround(transform.right , Time.deltaTime * m_Speed);	
	}
}
