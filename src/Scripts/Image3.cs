using UnityEngine;

/// <summary>
/// Both Unity callbacks here have empty bodies, so attaching this adds no behaviour.
/// </summary>
public class Image3 : MonoBehaviour {

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
}
