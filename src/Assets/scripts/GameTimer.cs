/*
 * Counts down the level's time limit, shows it, and freezes play behind the clear window when time
 * runs out or behind the game-over window when the granary's life reaches zero. Either window
 * keeps timeScale at 0 and reloads the city scene on a left click. The static game-over window is
 * found in Awake, so gameOver depends on that having run.
 */
using UnityEngine;

public class GameTimer : MonoBehaviour {

	public GameObject granary;
	
	public float gameForWinTime;
	
	private float _time;
	
	public UILabel timeUI;
	
	private GameObject _clearWindow;
	
	public static GameObject _gameoverWindow;

	public float levelSpeed = 1f; 

	void Awake(){
		
	_clearWindow=GameObject.Find("/UI Root/gameGUI/07_clearWindow");
	_gameoverWindow=GameObject.Find("/UI Root/gameGUI/06_gameOverWindow");
	}
	
	void Start () {
		_time = Time.time;
	}
	

	void FixedUpdate () {


		Time.timeScale = levelSpeed;
		
		// Remaining whole seconds, truncated: with gameForWinTime 90 and 25.4 s elapsed, 64.6
		// becomes 64, shown as "1 : 4" with no zero padding.
		int sec = (int)(gameForWinTime-(Time.time-_time));
		int minute = Mathf.FloorToInt(sec/60);
		int seconds = sec % 60;

		timeUI.text=minute+" : " +seconds;
		
		if(sec<=0)
		{
			timeUI.text="0 : 0";
			
		
			// Time running out does not bring up the clear window over an already shown game-over
			// window.
			if(_gameoverWindow.activeSelf==false){
			clear();
			}
			
		}	
	}
	
	void Update () {
		if(granary.GetComponent<granaryTrigger>().grLife <= 0)
		{
			gameOver();
		}
		// FixedUpdate stops at timeScale 0, so Update keeps calling clear to catch the click.
		if(_clearWindow.activeSelf)
			clear();
	}

	
	public static void gameOver(){
		
		print ("gameOver!");
		Time.timeScale=0;
		_gameoverWindow.SetActive(true);
		
		if(Input.GetMouseButtonDown(0)){
			_gameoverWindow.SetActive(false);
			Time.timeScale=1;
			Application.LoadLevel("00_01_city_new");
		}
		

	}
	
	
	private void clear(){
		Time.timeScale=0;
		_clearWindow.SetActive(true);
		if(Input.GetMouseButtonDown(0)){
			_clearWindow.SetActive (false);
			Time.timeScale=1;
			Application.LoadLevel("00_01_city_new");
		}
	}
}
