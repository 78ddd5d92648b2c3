/*
 * Start runs the master-server connection check. It shows the blur panel once, and only for a
 * returning player with a pending task and Level[9] at most 3. Played starts play only after the
 * triple-road tutorial is done and otherwise shows the touch tutorial, while Played2 always starts
 * play.
 */
using UnityEngine;
using System.Collections.Generic;

public class PlayStateting : MonoBehaviour {

public GameObject BlurPanel;

public GameObject TaskPanel;


	Ping pingMasterServer;

	public GameObject AngelSpriteObj;



	public List<int> usedValues = new List<int>();
	public List<int> usedValuesDamas = new List<int>();
	public GameObject TheTouchLearning;
	



	/// <summary>
	/// Redraws from [min, max) until it gets a value not yet used, then records it. After six
	/// recorded values the list is emptied, so with the defaults each of 0–5 comes up once per six
	/// calls.
	/// </summary>
	public int UniqueRandomInt(int min = 0, int max = 6)
	{
	    int val = Random.Range(min, max);
	    while (usedValues.Contains(val))
	        val = Random.Range(min, max);
	    usedValues.Add(val);
	    if (usedValues.Count == 6)
	        usedValues.Clear();
	    return val;
	}





	void Awake()
	{

	}


	public void Played()
	{
			if (StateManager.instanRef.NewTutorialtripleRoadDone)
		{
			StateManager.instanRef.Played = true;
	
	StateManager.instanRef.PlayMenueState ="Play";
	
		}

			else 
			{
				TheTouchLearning.SetActive(true);
			}
	



	}



	public void Played2()
	{
			StateManager.instanRef.Played = true;
	
	StateManager.instanRef.PlayMenueState ="Play";
	

	}



	




	// Use this for initialization
	void Start () {

		StateManager.instanRef.CheckConnectionToMasterServer();



	if (StateManager.instanRef.showTaskInPlayScene && StateManager.instanRef.FirstTime>0 && StateManager.instanRef.Level[9] <=3)
	{

		BlurPanel.SetActive(true);

		
		// Clearing the flag keeps the panel from showing again on the next load.
		StateManager.instanRef.showTaskInPlayScene = false;

	}

		else if (!StateManager.instanRef.showTaskInPlayScene || StateManager.instanRef.FirstTime==0 || StateManager.instanRef.Level[9] >3)
		{

		BlurPanel.SetActive(false);
	
		}
	

			

		


	}

}
