/*
 * Spins three spiral transforms about z each frame by 1, 0.6 and 0.3 degrees. The steps aren't
 * scaled by frame time, so at 60 fps the white spiral turns 60 degrees a second.
 */
using UnityEngine;

public class Spirals : MonoBehaviour
{
    public Transform whiteSpiralTransform;
    public Transform greySpiralTransform;
    public Transform blackSpiralTransform;
    float whiteSpiralSpeed = 1.0f;
    float greySpiralSpeed = 0.6f;
    float blackSpiralSpeed = 0.3f;

	void Start ()
    {
		
	}
	
	void Update ()
    {
        whiteSpiralTransform.eulerAngles += new Vector3(0.0f, 0.0f, 1.0f * whiteSpiralSpeed);
        greySpiralTransform.eulerAngles += new Vector3(0.0f, 0.0f, 1.0f * greySpiralSpeed);
        blackSpiralTransform.eulerAngles += new Vector3(0.0f, 0.0f, 1.0f * blackSpiralSpeed);
    }
}
