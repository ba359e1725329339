using UnityEngine;

public class FanRotate1 : MonoBehaviour {

    public float m_Speed = 10.0f;

    // Update is called once per frame
    void Update () {
        // Angle is in radians, so the default 10 spins about 1.6 turns per second.
        transform.RotateAround(transform.forward, Time.deltaTime * m_Speed);	
	}
}
