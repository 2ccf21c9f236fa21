/*
 * At Start, sets the attached camera's depthTextureMode to Depth only when it is None, so any
 * other mode is kept.
 */
using UnityEngine;

[RequireComponent( typeof( Camera ) )]
public class EnableCameraDepthInForward : MonoBehaviour
{

	// Use this for initialization
	void Start () {
		Set ();
		
	}


	void Set()
	{
		if( GetComponent<Camera>().depthTextureMode == DepthTextureMode.None )
		{
			GetComponent<Camera>().depthTextureMode = DepthTextureMode.Depth;
		}
	}


}
