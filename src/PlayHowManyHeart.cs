/*
 * Shows StateManager's heart count in a Text and refreshes it on each enable or Check call;
 * MinusOneHearts lowers the count but never below zero.
 */
using UnityEngine;
using UnityEngine.UI;

public class PlayHowManyHeart : MonoBehaviour {


private	Animator anim;

public Text gui;




	void OnEnable()
		
	{


		if (gui==null)
		{
			gui = gameObject.GetComponent<Text>();
		}


		if (anim==null)
		 {
		 	anim = gameObject.GetComponent<Animator>();
		 }

		Check();		

	}


	public void Check()
	{


		gui.text = string.Empty + StateManager.instanRef.Hearts;

	}


	public void AnimationStop()
	
	{

	anim.SetBool("Start",false);


	}


	/// <summary>
	/// The display is not refreshed here, so Check must be called afterwards to show the new count.
	/// </summary>
	public void MinusOneHearts()
	{

		if (StateManager.instanRef.Hearts >=1 )
		{
			StateManager.instanRef.Hearts -= 1;
		}

	}





}
