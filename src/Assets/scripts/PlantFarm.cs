/*
 * Plants the chosen seed on a clicked plot. A left click, when the cursor isn't locked, raycasts
 * up to 100 units. If the hit collider's tag matches the selected seed's tag ("economyPlant" or
 * "attackPlant"), farmPlant spawns the seed 0.5 above the plot with AttachedPlant parented to it.
 * The changPlant methods pick one of five seed prefabs, and planting clears the selection, so each
 * pick plants once.
 */
using UnityEngine;

public class PlantFarm : MonoBehaviour {
	
	/// <summary>
	/// Filled by the raycast in Update and read by farmPlant for the plot position.
	/// </summary>
	private RaycastHit hit;
	
	public GameObject SelectedPlant;
	public GameObject AttachedPlant;
	
	public static float nowTime;
	
	public GameObject seed01;
	public GameObject seed02;
	public GameObject seed03;
	public GameObject seed04;
	public GameObject seed05;
	
	// Use this for initialization
	
	void Start () {
	}                    
	
	// Update is called once per frame
	void Update () {
		
		if(Input.GetMouseButtonDown(0) && Screen.lockCursor == false) {
				
				Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
				
				if (Physics.Raycast (ray, out hit, 100)){
				
				if (hit.collider.tag == "economyPlant"){
				
					if (SelectedPlant != null && SelectedPlant.tag == "economyPlant"){
					farmPlant();
					}
				}

				else if (hit.collider.tag == "attackPlant"){ 
						
						if (SelectedPlant != null && SelectedPlant.tag == "attackPlant"){
						farmPlant();
						}
					}
				}
		}
	
	}
		
			
	void farmPlant(){
		
		nowTime = Time.time;
		
		Vector3 newPos = hit.collider.transform.position+new Vector3(0,0.5f,0);
		// The clone replaces the prefab reference so the attached object can be parented to it;
		// the selection is then cleared.
		SelectedPlant=Instantiate(SelectedPlant,newPos,transform.rotation) as GameObject;
		GameObject attached=Instantiate(AttachedPlant,newPos,transform.rotation) as GameObject;
			
		attached.transform.parent = SelectedPlant.transform;	
		SelectedPlant=null;
		}

	public void changPlant1(){
		
		SelectedPlant = seed01;
	}
	
	public void changPlant2(){
		
		SelectedPlant = seed02;
	}

	public void changPlant3(){
		
		SelectedPlant = seed03;
	}

	public void changPlant4(){
		
		SelectedPlant = seed04;
	}

	public void changPlant5(){
		SelectedPlant = seed05;
	}

	}
