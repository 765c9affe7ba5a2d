using UnityEngine;

public class levelChoose : MonoBehaviour {

	public int sceneInBuild_Start;
	public int sceneInBuild_End;

	/// <summary>
	/// Any trigger entry loads a random build scene, Start inclusive, End exclusive.
	/// </summary>
	void OnTriggerEnter (Collider other) {

		Application.LoadLevel(Random.Range(sceneInBuild_Start,sceneInBuild_End));
		
	}
}
