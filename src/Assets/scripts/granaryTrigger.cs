/*
 * Loses one life point per trigger entry and hides the three life bar segments as life falls.
 * Start needs getLifebar set and records the starting life.
 */
using UnityEngine;

public class granaryTrigger : MonoBehaviour {
	
	public float grLife;
	private float fullLife;
	
	public static GameObject getLifebar;
	
	public GameObject LifeBarSegment1;
	public GameObject LifeBarSegment2;
	public GameObject LifeBarSegment3;

	void Start () {
		LifeBarSegment1 = getLifebar.GetComponentInChildren<lifeBar_s> ().LifeBar_1;
		LifeBarSegment2 = getLifebar.GetComponentInChildren<lifeBar_s> ().LifeBar_2;
		LifeBarSegment3 = getLifebar.GetComponentInChildren<lifeBar_s> ().LifeBar_3;
		fullLife = grLife;
	}
	

	void Update () {
		// With fullLife 30 the thresholds are 19.8, 9.9 and 0.3; hidden segments are never shown
		// again.
		if(grLife <= fullLife/100*66)
			LifeBarSegment3.SetActive(false);
			
		if(grLife <= fullLife/100*33)
			LifeBarSegment2.SetActive(false);
		
		if(grLife <= fullLife/100*1)
			LifeBarSegment1.SetActive(false);
	}
	
	
	void OnTriggerEnter (Collider other) {
		grLife -= 1;
	}
}
