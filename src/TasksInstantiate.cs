/*
 * Drives the mission HUD and task-item spawning for the current task, using state kept on
 * StateManager.instanRef, where TASK is 1-based and Level[TASK - 1] picks the mission type: 1
 * counts a distance down, 2 counts coins, and 3 runs a countdown timer. CheckForMission23 sets up
 * the labels and raises TimerBool or DistanceBool, which choose the countdown that Update runs
 * each frame. ClearAndStart cancels pending spawns and calls SpawnTime, which arms either a
 * one-shot Spawn or the per-second SpawnMission3 counter. Spawn only raises TaskTrigger on the
 * InstantiatorFather. TimesUp and TurnToMenue reset the shared counters when a timed mission ends
 * or play is left.
 */
using UnityEngine;
using UnityEngine.UI;

public class TasksInstantiate : MonoBehaviour
{
	public InstantiatorFather theInstantiateFather;

	/// <summary>
	/// Seconds before the one-shot Spawn. CheckTaskObkective overwrites it by TASK tier, and when
	/// no tier matches, the previous value stays, starting at 10.
	/// </summary>
	public float SpawnTimer = 10;

	/// <summary>
	/// When true, Update still refreshes the timer label, its colour and the tick sound, but stops
	/// subtracting from TimerSeconds.
	/// </summary>
	public bool TimerDisableCounting;
	
	float SpawnMutliple;

	public float AllTimeSpawn;

	public int[]    Int147;
	public int[]	Int258;
	public int[]	Int369;

	public GameObject Object1;
	public GameObject Object2;
	public GameObject Object3;
	public GameObject Object4;
	public GameObject Object5;
	public GameObject Object6;
	public GameObject Object7;
	public GameObject Object8;
	public GameObject Object9;
	public GameObject Object10;
	public GameObject KeepItEnable;

	public Sprite TheTask1;
	public Sprite TheTask2;
	public Sprite TheTask3;
	public Sprite TheTask4;
	public Sprite TheTask5;
	public Sprite TheTask6;
	public Sprite TheTask7;
	public Sprite TheTask8;
	public Sprite TheTask9;
	public Sprite TheTask10;

	public GameObject Parent;

	public ShadowManagerObstacles theShade;

	public ObstacleSpriteLayer theShadeLayer ;

	public GameObject CoinImage;

	public GameObject Coinslabel1;

	public GameObject CoinsLabel2;

	public GameObject TimerImage;

	public GameObject Timerlabel;

	public GameObject RunImage;

	public GameObject Distancelabel;

	public GameObject CompletedLabel;

	public Text TimerlabelEdit;

	public Animator TimerlabelEditAnim;

	public Text DistancelabelEdit;

	public Text CoinsLabel2Edit;

	public Text CoinsLabel2EditCollected;

	/// <summary>
	/// TimerBool and DistanceBool choose which countdown Update runs; CheckForMission23 sets at
	/// most one of them.
	/// </summary>
	bool TimerBool;

	bool DistanceBool;



	public GameObject TheTimesUpPanel;
	public Color NormalTimeColor;
	public Color Minus10TimeColor;

	public string FormalTime;

	public GiftsAndNeed TheTaskUIHowMany;

	public Task TheTask;

	double DistanceDouble;

	/// <summary>
	/// Counts the SpawnMission3 ticks in which the player was running; ClearAndStart and each spawn
	/// reset it.
	/// </summary>
	public int CurrentSecondsMission3;

	public Mission2Instantiators Mission2Instantiatorss;

	public Timer TheTimersss;

	/// <summary>
	/// Called when the timed mission runs out: it clears the Timer and Mission2Instantiators,
	/// refills TimerSeconds and zeroes the mission counters before restoring time.
	/// </summary>
	public void TimesUp()
	{
		TheTimersss.Disable ();
		Mission2Instantiatorss.ClearAndStart ();
		StateManager.instanRef.TimerSeconds = (float) StateManager.instanRef.floatTimerAmountExtraMission ();
		StateManager.instanRef.ItemsForMission3 = 0;
		StateManager.instanRef.CoinsForMission2 = 0;
		TheTaskUIHowMany.Check ();
		TheTask.TimesUpDisableTheTask ();
		// Update froze the game with timeScale 0 when time hit zero, and Invoke runs on scaled
		// time, so the restarted invokes would not advance without setting it back to 1.
		Time.timeScale = 1;
		// Restarts the spawn cycle, which also cancels any Spawn or SpawnMission3 still pending.
		ClearAndStart ();

		StateManager.instanRef.DobrjyMovem.relivingLite1();

	}

	/// <summary>
	/// Resets the shared counters and hides the coin, timer and distance HUD. Clearing TimerBool
	/// stops the timer countdown in Update; DistanceBool is left as it is.
	/// </summary>
	public void TurnToMenue()
	{
		StateManager.instanRef.TimerSeconds = (float) StateManager.instanRef.floatTimerAmountExtraMission ();
		StateManager.instanRef.ItemsForMission3 = 0;
		StateManager.instanRef.CoinsForMission2 = 0;

		if (CoinImage.activeInHierarchy) 
		{
			CoinImage.SetActive (false);
		}

		if (Coinslabel1.activeInHierarchy) 
		{
			Coinslabel1.SetActive (false);
		}
		if (CoinsLabel2.activeInHierarchy) 
		{
			CoinsLabel2.SetActive (false);
		}
		if (TimerImage.activeInHierarchy) 
		{
			TimerImage.SetActive (false);
		}
		if (RunImage.activeInHierarchy) 
		{
			RunImage.SetActive (false);
		}
		if (Distancelabel.activeInHierarchy) 
		{
			Distancelabel.SetActive (false);
		}
		if (Timerlabel.activeInHierarchy) 
		{
			Timerlabel.SetActive (false);
		}
		if (TimerBool) 
		{
			TimerBool = false;
		}
	}

	/// <summary>
	/// Invoked once per second while TimerSeconds is at least 10. It writes m:ss only at 60 or
	/// more, because below that Update writes the label each frame with one decimal. For 125.7
	/// seconds, minutes is 2 and seconds is floor(125.7 - 120) = 5, giving "2:05".
	/// </summary>
	public void TheTimer()
	{
		if (StateManager.instanRef.TimerSeconds >= 60) 
		{
			int minutes = Mathf.FloorToInt(StateManager.instanRef.TimerSeconds/60F);
			int seconds = Mathf.FloorToInt(StateManager.instanRef.TimerSeconds - minutes * 60);

			FormalTime = string.Format("{0:0}:{1:00}", minutes, seconds);

			TimerlabelEdit.text = string.Empty + FormalTime ;
		}
	}

	void Update()
	{
		// Both countdowns run only while PlayMenueState is exactly "Play".
		if (TimerBool && StateManager.instanRef.PlayMenueState == "Play") 
		{
			// Normal band: the tick sound is off, TheTimer keeps repeating and the label uses the
			// normal colour.
			if (StateManager.instanRef.TimerSeconds >= 10) 
			{
				if (TimerlabelEdit.color != NormalTimeColor) 
				{
					TimerlabelEdit.color = NormalTimeColor;
				}
                if (StateManager.instanRef.TheListOfSounds.TickTick.isPlaying)
                {
                    StateManager.instanRef.TheListOfSounds.TickTick.Stop();
                }
				if (!TimerDisableCounting) 
				{
					// Subtracts a fixed 0.01666 per frame, scaled by timeScale, so one game second
					// passes per real second only at about 60 frames per second; at timeScale 0.5
					// the step is 0.00833 per frame.
					StateManager.instanRef.TimerSeconds = StateManager.instanRef.TimerSeconds - 0.01666f * Time.timeScale;
				}
				if (!IsInvoking ("TheTimer")) 
				{
					InvokeRepeating ("TheTimer", 0, 1);
				}
				if (StateManager.instanRef.TimerSeconds < 60) 
				{
					TimerlabelEdit.text = string.Empty + StateManager.instanRef.TimerSeconds.ToString("F1") ;
				}
			}
			else if (StateManager.instanRef.TimerSeconds < 10 && StateManager.instanRef.TimerSeconds > 0) 
			{
                    // Last ten seconds: the tick plays only at a time scale of exactly 1, so
                    // pausing or slow motion silences it.
                    if (Time.timeScale == 1)
                    {
                        if (!StateManager.instanRef.TheListOfSounds.TickTick.isPlaying)
                        {
                            StateManager.instanRef.TheListOfSounds.TickTick.Play();
                        }
                    }

                    else if (Time.timeScale != 1)
                    {
                        if (StateManager.instanRef.TheListOfSounds.TickTick.isPlaying)
                        {
                            StateManager.instanRef.TheListOfSounds.TickTick.Stop();
                        }
                    }

				if (TimerlabelEdit.color != Minus10TimeColor) 
				{
					TimerlabelEdit.color = Minus10TimeColor;

				}
				// Stops the per-second TheTimer; the normal band restarts it if TimerSeconds rises
				// back to 10 or more.
				if (IsInvoking("TheTimer"))
				{
					CancelInvoke("TheTimer");

				}
				if (!TimerDisableCounting) 
				{
					StateManager.instanRef.TimerSeconds = StateManager.instanRef.TimerSeconds - 0.01666f * Time.timeScale;
				}
				// Clamps the time at zero. Unless the player is already dead, it shows the
				// times-up panel and freezes the game; TimesUp later restores timeScale.
				if (StateManager.instanRef.TimerSeconds <= 0) 
				{
					StateManager.instanRef.TimerSeconds = 0;
					if (!StateManager.instanRef.DobrjyMovem.IsDead) 
					{
						TheTimesUpPanel.SetActive (true);
                        Time.timeScale = 0;
					}
				}
				TimerlabelEdit.text = string.Empty + StateManager.instanRef.TimerSeconds.ToString("F2");
			}
			else if (StateManager.instanRef.TimerSeconds <= 0)
			{

				// Time is already at zero: on every frame this keeps the panel shown and the game
				// frozen unless the player is dead, and it silences the tick.
				if (!StateManager.instanRef.DobrjyMovem.IsDead) 
				{
					if (!TheTimesUpPanel.activeSelf) 
					{
						TheTimesUpPanel.SetActive(true);
					}
                    if (Time.timeScale != 0)
                    {
                        Time.timeScale = 0;
                    }
				}
                if (StateManager.instanRef.TheListOfSounds.TickTick.isPlaying)
                {
                    StateManager.instanRef.TheListOfSounds.TickTick.Stop();
                }
			}


		}

		if (DistanceBool && StateManager.instanRef.PlayMenueState == "Play") 
		{
            if (StateManager.instanRef.TheListOfSounds.TickTick.isPlaying)
            {
                StateManager.instanRef.TheListOfSounds.TickTick.Stop();
            }
			// The distance shrinks only while the player moves right faster than 2 units per
			// second, by 0.07 of that speed per second; at a velocity of 10 it drops by 0.7 per
			// second.
			if (StateManager.instanRef.DobrjyRigid.velocity.x > 2 && StateManager.instanRef.DistanceDone > 0) 
			{
				StateManager.instanRef.DistanceDone = StateManager.instanRef.DistanceDone - (StateManager.instanRef.DobrjyRigid.velocity.x * 0.07F * Time.deltaTime);
			}

            // Reaching zero reports the win once and clears DistanceBool, so this block stops
            // until CheckForMission23 sets the flag again.
            if (StateManager.instanRef.DistanceDone <= 0)
            {
                StateManager.instanRef.DistanceDone = 0;
                StateManager.instanRef.DobrjyMovem.CheckForWiningMission1();
                DistanceBool = false;
            }

			// Mission1Finished is indexed by TASK - 1, so TASK must be 1 or more here.
			if (!StateManager.instanRef.Mission1Finished [StateManager.instanRef.TASK - 1]) 
			{
				DistancelabelEdit.text = string.Empty + StateManager.instanRef.DistanceDone.ToString("F1");
			}
			else 
			{
				DistancelabelEdit.text = "Completed";
			}
		}
	}

	/// <summary>
	/// Lowers TaskTrigger and cancels both spawn invokes before rearming, so repeated calls never
	/// stack a second InvokeRepeating of SpawnMission3.
	/// </summary>
	public void ClearAndStart()
	{

		if (theInstantiateFather.TaskTrigger)
		{
			theInstantiateFather.TaskTrigger = false;
		}

		if (IsInvoking("Spawn"))
		{
			CancelInvoke("Spawn");
		}
		if (IsInvoking("SpawnMission3"))
		{
			CancelInvoke("SpawnMission3");
		}



		CurrentSecondsMission3 = 0;

		SpawnTime();
	}

	public void SpawnTime()
	{

		// Because && binds tighter than ||, each mission type has its own cap: 1 + TASK objective
		// items for type 1, 2 + TASK for type 2, and 3 + TASK ItemsForMission3 for type 3. With
		// TASK 4 and type 2, spawning is armed while the count is below 6; at the cap nothing is
		// armed.
		if (StateManager.instanRef.Level[StateManager.instanRef.TASK - 1] == 3 && StateManager.instanRef.ItemsForMission3 < 3 + StateManager.instanRef.TASK || StateManager.instanRef.Level[StateManager.instanRef.TASK - 1] == 1 && StateManager.instanRef.ObjectiveItemCount[StateManager.instanRef.TASK - 1] < 1 + StateManager.instanRef.TASK || StateManager.instanRef.Level[StateManager.instanRef.TASK - 1] == 2 && StateManager.instanRef.ObjectiveItemCount[StateManager.instanRef.TASK - 1] < 2 + StateManager.instanRef.TASK)
		{
			CheckTaskObkective();
			if (StateManager.instanRef.Level[StateManager.instanRef.TASK - 1] == 3 )
				{
					InvokeRepeating ("SpawnMission3", 0, 1);
				}
				else
				{
					// Invoke fires once, so each further spawn for types 1 and 2 needs another
					// call to SpawnTime or ClearAndStart.
					Invoke("Spawn", SpawnTimer);
				}
		}
	}

	/// <summary>
	/// Runs once per second for type 3. It counts only the seconds in which the player is alive and
	/// moving right faster than 2, and raises a spawn after 54 such seconds. If the mission type
	/// changes, it cancels its own repeat.
	/// </summary>
	void SpawnMission3()
	{
		if(StateManager.instanRef.Level[StateManager.instanRef.TASK - 1] == 3){
			if (CurrentSecondsMission3 < 54) 
			{
					if(StateManager.instanRef.DobrjyRigid.velocity.x > 2 && !StateManager.instanRef.DobrjyMovem.IsDead)
					{
						CurrentSecondsMission3 ++;
					}
			}
			else if(CurrentSecondsMission3 >= 54)
			{
				Spawn();
				CurrentSecondsMission3 = 0;
			}
		}
		else if (StateManager.instanRef.Level[StateManager.instanRef.TASK - 1] != 3 && IsInvoking ("SpawnMission3")) 
		{
			CancelInvoke("SpawnMission3");
		}
	}

	/// <summary>
	/// Only raises TaskTrigger on InstantiatorFather; ClearAndStart lowers it again.
	/// </summary>
	void Spawn()
	{
		theInstantiateFather.TaskTrigger = true;
	}

	/// <summary>
	/// Places the task item for the current TASK at InstantiatorFather.thePos and turns on its
	/// shadow. Nothing happens once TaskFinishSyria is set, and TASK 5 appears only on a "Water"
	/// road.
	/// </summary>
	public void InstantiateTheTasks()
	{

		if (!StateManager.instanRef.TaskFinishSyria) {
			if (StateManager.instanRef.TASK != 5 || (StateManager.instanRef.TASK == 5 && StateManager.instanRef.PenetratedRoadType == "Water")) 
			{
				KeepItEnable.transform.position = theInstantiateFather.thePos.transform.position;
				if (!KeepItEnable.activeSelf) {
					KeepItEnable.SetActive (true);
				}

				if (!theShade.gameObject.activeSelf) {
					theShade.gameObject.SetActive (true);
				}
				theShade.putTheShad ();

				theShadeLayer.Check ();


				// Each TASK from 1 to 10 activates its own object, TASK 10 only while Level[9] is
				// below 4. Any other TASK activates none, although KeepItEnable and the shadow
				// have already been placed.
				if (StateManager.instanRef.TASK == 1) {
					Object1.SetActive (true);
				} else if (StateManager.instanRef.TASK == 2) {
					Object2.SetActive (true);
				} else if (StateManager.instanRef.TASK == 3) {
					Object3.SetActive (true);
				} else if (StateManager.instanRef.TASK == 4) {
					Object4.SetActive (true);
				} else if (StateManager.instanRef.TASK == 5 && StateManager.instanRef.PenetratedRoadType == "Water") {
					Object5.SetActive (true);
				} else if (StateManager.instanRef.TASK == 6) {
					Object6.SetActive (true);
				} else if (StateManager.instanRef.TASK == 7) {
					Object7.SetActive (true);
				} else if (StateManager.instanRef.TASK == 8) {
					Object8.SetActive (true);
				} else if (StateManager.instanRef.TASK == 9) {
					Object9.SetActive (true);
				} else if (StateManager.instanRef.TASK == 10 && StateManager.instanRef.Level [9] < 4) {
					Object10.SetActive (true);
				}
			}
		}
	}

	/// <summary>
	/// Sets SpawnTimer by TASK: 1 gives 54 seconds, 2 and 3 give 115, 4 to 6 give 200, and 7 to 9
	/// give 225.
	/// </summary>
	void CheckTaskObkective()
	{
			if (StateManager.instanRef.TASK == 1) 
			{
				SpawnTimer = 54;
			}
		else if (StateManager.instanRef.TASK == 2 || StateManager.instanRef.TASK == 3) 
			{
				SpawnTimer = 115;
			}
			else if (StateManager.instanRef.TASK == 4 || StateManager.instanRef.TASK == 5 || StateManager.instanRef.TASK == 6) 
			{
				SpawnTimer = 200;
			}
			else if (StateManager.instanRef.TASK == 7 || StateManager.instanRef.TASK == 8 || StateManager.instanRef.TASK == 9 || StateManager.instanRef.TASK == 10 && StateManager.instanRef.Level[9] != 4 && StateManager.instanRef.totalQuaretecs < 225) 
			{
				// TASK 10 gets 225 only when Level[9] is not 4 and totalQuaretecs is below 225,
				// because && binds inside the last term; otherwise SpawnTimer is left unchanged.
				SpawnTimer = 225;
			}
	}

	/// <summary>
	/// Configures the HUD for the current mission type, raises the matching countdown flag, then
	/// refreshes TheTaskUIHowMany. The branches are tried in the order type 2, type 3, Level[9] ==
	/// 4, type 1, so the Level[9] == 4 layout takes precedence over type 1 for every task.
	/// </summary>
	public void CheckForMission23()
	{
		if(StateManager.instanRef.Level[StateManager.instanRef.TASK - 1] == 2)
		{
            if (StateManager.instanRef.TheListOfSounds.TickTick.isPlaying)
            {
                StateManager.instanRef.TheListOfSounds.TickTick.Stop();
            }

			#region mission2

			if (!CoinImage.activeInHierarchy) 
			{
				CoinImage.SetActive (true);
			}

			Mission2FinishedUIEdit();

			if (TimerImage.activeInHierarchy) 
			{
				TimerImage.SetActive (false);
			}

			if (Timerlabel.activeInHierarchy) 
			{
				Timerlabel.SetActive (false);
			}

			if (RunImage.activeInHierarchy) 
			{
				RunImage.SetActive (false);
			}
			if (Distancelabel.activeInHierarchy) 
			{
				Distancelabel.SetActive (false);
			}
			if(DistanceBool)
			{
				DistanceBool = false;
			}

			// The coin target shows as "/N" and the collected count restarts from 0;
			// Mission2FinishedUIEdit has already chosen between these labels and Completed.
			int CoinToPlat2 = StateManager.instanRef.intCoinsAmountExtraMission();

			CoinsLabel2Edit.text =    "/" + CoinToPlat2;

			StateManager.instanRef.CoinsForMission2 = 0;

			CoinsLabel2EditCollected.text = string.Empty + StateManager.instanRef.CoinsForMission2;

			if (TimerBool) 
			{
				TimerBool = false;
			}
			#endregion
		}
		else if (StateManager.instanRef.Level[StateManager.instanRef.TASK - 1] == 3)
		{
			if (CompletedLabel.activeInHierarchy) 
			{
				CompletedLabel.SetActive (false);
			}

			if (!TimerImage.activeInHierarchy) 
			{
				TimerImage.SetActive (true);
			}

			if (!Timerlabel.activeInHierarchy) 
			{
				Timerlabel.SetActive (true);
			}
			if (CoinImage.activeInHierarchy) 
			{
				CoinImage.SetActive (false);
			}

			if (Coinslabel1.activeInHierarchy) 
			{
				Coinslabel1.SetActive (false);
			}
			if (CoinsLabel2.activeInHierarchy) 
			{
				CoinsLabel2.SetActive (false);
			}
			if (RunImage.activeInHierarchy) 
			{
				RunImage.SetActive (false);
			}
			if (Distancelabel.activeInHierarchy) 
			{
				Distancelabel.SetActive (false);
			}
			if (!TimerBool) 
			{
				TimerBool = true;
			}

			if (DistanceBool) 
			{
				DistanceBool = false;
			}

			// The timer refills from floatTimerAmountExtraMission and is shown as m:ss at once: 90
			// seconds shows "1:30", and 45 shows "0:45" until Update rewrites it with one decimal.
			StateManager.instanRef.TimerSeconds = (float)StateManager.instanRef.floatTimerAmountExtraMission ();
			StateManager.instanRef.ItemsForMission3 = 0;

			int minutes = Mathf.FloorToInt(StateManager.instanRef.TimerSeconds/60F);
			int seconds = Mathf.FloorToInt(StateManager.instanRef.TimerSeconds - minutes * 60);

			FormalTime = string.Format("{0:0}:{1:00}", minutes, seconds);

			TimerlabelEdit.text = string.Empty + FormalTime ;
		}
		else if(StateManager.instanRef.Level [9] == 4)
		{
            // Completed layout: shows CompletedLabel and the timer image, hides every other HUD
            // element and stops both countdowns.
            if (StateManager.instanRef.TheListOfSounds.TickTick.isPlaying)
            {
                StateManager.instanRef.TheListOfSounds.TickTick.Stop();
            }
			if (!CompletedLabel.activeInHierarchy) 
			{
				CompletedLabel.SetActive (true); 
			}
			if (Timerlabel.activeInHierarchy) 
			{
				Timerlabel.SetActive (false);
			}
			if (!TimerImage.activeInHierarchy) 
			{
				TimerImage.SetActive (true);
			}

			if (CoinImage.activeInHierarchy) 
			{
				CoinImage.SetActive (false);
			}

			if (Coinslabel1.activeInHierarchy) 
			{
				Coinslabel1.SetActive (false);
			}
			if (CoinsLabel2.activeInHierarchy) 
			{
				CoinsLabel2.SetActive (false);
			}
			if (RunImage.activeInHierarchy) 
			{
				RunImage.SetActive (false);
			}
			if (Distancelabel.activeInHierarchy) 
			{
				Distancelabel.SetActive (false);
			}
			if (TimerBool) 
			{
				TimerBool = false;
			}
			if (DistanceBool) 
			{
				DistanceBool = false;
			}
		}

		else if(StateManager.instanRef.Level[StateManager.instanRef.TASK - 1] == 1)
		{
            if (StateManager.instanRef.TheListOfSounds.TickTick.isPlaying)
            {
                StateManager.instanRef.TheListOfSounds.TickTick.Stop();
            }

			#region Mission1

			if (CoinImage.activeInHierarchy) 
			{
				CoinImage.SetActive (false);
			}
			if (Coinslabel1.activeInHierarchy) 
			{
				Coinslabel1.SetActive (false);
			}
			if (CoinsLabel2.activeInHierarchy) 
			{
				CoinsLabel2.SetActive (false);
			}
			if (TimerImage.activeInHierarchy) 
			{
				TimerImage.SetActive (false);
			}
			if (Timerlabel.activeInHierarchy) 
			{
				Timerlabel.SetActive (false);
			}
			if (!RunImage.activeInHierarchy) 
			{
				RunImage.SetActive (true);
			}

			// Mission1FinishedUIEdit picks between the distance label and Completed before the
			// distance refills and DistanceBool starts its countdown in Update.
			Mission1FinishedUIEdit ();

			DistanceBool = true;
			StateManager.instanRef.DistanceDone =  StateManager.instanRef.floatDistanceAmountExtraMission();
			DistancelabelEdit.text = string.Empty + StateManager.instanRef.DistanceDone.ToString("F1");

			if (TimerBool) 
			{
				TimerBool = false;
			}

			#endregion
		}

		TheTaskUIHowMany.Check ();
	}




	/// <summary>
	/// Hides every HUD element, including CompletedLabel and the objects holding the editable Text
	/// fields, without touching the countdown flags.
	/// </summary>
	public void DisableThem()
	{
		if (CompletedLabel.activeInHierarchy) 
		{
			CompletedLabel.SetActive (false);
		}

		if (TimerlabelEdit.gameObject.activeInHierarchy) 
		{
			TimerlabelEdit.gameObject.SetActive (false);
		}
		if (DistancelabelEdit.gameObject.activeInHierarchy) 
		{
			DistancelabelEdit.gameObject.SetActive (false);
		}
		if (CoinsLabel2Edit.gameObject.activeInHierarchy) 
		{
			CoinsLabel2Edit.gameObject.SetActive (false);
		}

		if (CoinImage.gameObject.activeInHierarchy) 
		{
			CoinImage.gameObject.SetActive (false);
		}

		if (Coinslabel1.gameObject.activeInHierarchy) 
		{
			Coinslabel1.gameObject.SetActive (false);
		}
		if (CoinsLabel2.gameObject.activeInHierarchy) 
		{
			CoinsLabel2.gameObject.SetActive (false);
		}
		if (TimerImage.gameObject.activeInHierarchy) 
		{
			TimerImage.gameObject.SetActive (false);
		}
		if (Timerlabel.gameObject.activeInHierarchy) 
		{
			Timerlabel.gameObject.SetActive (false);
		}
		if (RunImage.gameObject.activeInHierarchy) 
		{
			RunImage.gameObject.SetActive (false);
		}
		if (Distancelabel.gameObject.activeInHierarchy) 
		{
			Distancelabel.gameObject.SetActive (false);
		}
	}

	/// <summary>
	/// Shows the distance label while mission 1 of the current task is unfinished, and swaps it for
	/// CompletedLabel once Mission1Finished[TASK - 1] is true.
	/// </summary>
	public void Mission1FinishedUIEdit()
	{
		if (!StateManager.instanRef.Mission1Finished [StateManager.instanRef.TASK - 1]) 
		{
			if (!Distancelabel.activeInHierarchy) 
			{
				Distancelabel.SetActive (true);
			}
			if (CompletedLabel.activeInHierarchy) 
			{
				CompletedLabel.SetActive (false);
			}
		} 
		else if (StateManager.instanRef.Mission1Finished [StateManager.instanRef.TASK - 1]) 
		{
			if (!CompletedLabel.activeInHierarchy) 
			{
				CompletedLabel.SetActive (true);
			}
			if (Distancelabel.activeInHierarchy) 
			{
				Distancelabel.SetActive (false);
			}
		}
	}

	/// <summary>
	/// The same swap for mission 2: both coin labels while Misssion2Finished[TASK - 1] is false,
	/// and CompletedLabel once it is true.
	/// </summary>
	public void Mission2FinishedUIEdit()
	{
		if (!StateManager.instanRef.Misssion2Finished [StateManager.instanRef.TASK - 1]) 
		{
			if (!Coinslabel1.activeInHierarchy) 
			{
				Coinslabel1.SetActive (true);
			}
			if (!CoinsLabel2.activeInHierarchy) 
			{
				CoinsLabel2.SetActive (true);
			}
			if (CompletedLabel.activeInHierarchy) 
			{
				CompletedLabel.SetActive (false);
			}
		} 
		else if (StateManager.instanRef.Misssion2Finished [StateManager.instanRef.TASK - 1]) 
		{
			if (!CompletedLabel.activeInHierarchy) 
			{
				CompletedLabel.SetActive (true);
			}
			if (Coinslabel1.activeInHierarchy) 
			{
				Coinslabel1.SetActive (false);
			}
			if (CoinsLabel2.activeInHierarchy) 
			{
				CoinsLabel2.SetActive (false);
			}
		}
	}

	
}
