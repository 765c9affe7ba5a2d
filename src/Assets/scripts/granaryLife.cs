/*
 * Spawns the granary's life bar in Awake and hands it to granaryTrigger.getLifebar, which
 * granaryTrigger.Start reads. Each frame the bar is shown only while the granary lies within the
 * camera's field-of-view angle, scaled inversely to distance and placed over the granary.
 */
using UnityEngine;

public class granaryLife : MonoBehaviour {
	
	public float granaryObjLife;

	public GameObject granaryLifeBar;
	private float formatDistance = 4f;
	
	protected lifeBar_s bar;
	public GameObject BarInstance;
	public float BarScale;

	void Awake(){
		BarInstance = Instantiate (granaryLifeBar) as GameObject;
		BarInstance.transform.localScale = new Vector3 (2,2,2);
		BarInstance.transform.position = transform.InverseTransformPoint (transform.position);
		bar= BarInstance.GetComponent<lifeBar_s> ();
		granaryTrigger.getLifebar=BarInstance;
	}
	
	void Update () {
		Vector3 dirToCamera= transform.position - Camera.main.transform.position ;
		float angle=Vector3.Angle (dirToCamera, Camera.main.transform.forward);
		
		if (angle< Camera .main .fieldOfView ){
			NGUITools.SetActive (bar.gameObject,true);
			
			float distance = Vector3.Distance (transform.position, Camera .main.transform .position );
			
			// With BarScale 1, at distance 8 the scale is 0.5; at 4 it is 1.
			bar.transform.localScale = Vector3.one * BarScale * (formatDistance / distance);
			
			bar.transform.position = WorldToScreenPosition(transform.position);
			
			// Truncated negative distance, e.g. 8.7 becomes -8, so nearer bars get a higher value.
			bar.ChangeDepth((int)-distance);
			
		}else NGUITools.SetActive (bar.gameObject,false);

	}
	private Vector3 WorldToScreenPosition(Vector3 position){
		// Projects to main-camera screen pixels, then back to world space through the UI camera.
		return UICamera.currentCamera.ScreenToWorldPoint (Camera .main .WorldToScreenPoint (position));
	}
}
