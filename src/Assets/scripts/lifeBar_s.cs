/*
 * Holds three life bar segments and sets the depth of this object's UIPanel.
 */
using UnityEngine;

public class lifeBar_s : MonoBehaviour {

	public GameObject LifeBar_1;
	public GameObject LifeBar_2;
	public GameObject LifeBar_3;

	public void ChangeDepth(int depth){
		gameObject.GetComponent<UIPanel> ().depth = depth;
	}
}
