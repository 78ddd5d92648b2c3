/*
 * Runs a friend-invite picker. It caches the invitation count from FacebookManage and counts the
 * ticked toggles under Panel's children, paying 50 per selected friend. The invite IDs of ticked
 * rows go into TryIt, and SendInviteFromManager hands that list to FacebookManage. OnEnable resets
 * the picker and polls CheckForIt until the count stops changing; Check rebuilds selection from
 * the toggles, and SellectAll flips every toggle at once.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.UI;

public class InviteManager : MonoBehaviour {

	public GameObject theFacebookManager, InviteButton;
	
	public int HowMany, TotalInvitation;
	public GameObject Panel;
	public GameObject AllChecked;
	public bool SellectedAll;
	public int TheNumberToget;
	public List <string> TryIt = new List<string>();
	public Text PlusBirds;
	// Use this for initialization
	void Start () {

	
		CheckForIt ();
	}

	/// <summary>
	/// Each enable clears the selection and starts polling; Start's own CheckForIt call runs after
	/// the first OnEnable, so if the counts already match it cancels the poll at once.
	/// </summary>
	void OnEnable(){SellectedAll = false;
		InviteButton.GetComponent<Button> ().interactable = false;
		PlusBirds.text = "+0";
		InvokeRepeating ("CheckForIt", .01f,.1f);
		AllChecked.SetActive (false);}

	
	public void CheckForIt(){
	
		// A changed count resets the selection and is cached, so the next poll sees equal values
		// and stops repeating.
		if (TotalInvitation != theFacebookManager.GetComponent<FacebookManage> ().HowManyInvitation) {

			InviteButton.GetComponent<Button> ().interactable = false;
			AllChecked.SetActive (false);
			SellectedAll = false;
			PlusBirds.text = "+0";
			TotalInvitation = theFacebookManager.GetComponent<FacebookManage> ().HowManyInvitation;

				} else {
			CancelInvoke("CheckForIt");
				}
		}


	/// <summary>
	/// Sends TryIt as the last Check call filled it.
	/// </summary>
	public void SendInviteFromManager(){
		
		theFacebookManager.GetComponent<FacebookManage> ().InviteFriendsNow (TryIt);
	}

	public void Check(){
		
		HowMany = 0;
		TryIt.Clear ();
		foreach(Transform a in Panel.transform){
			
			
			
			if(a.gameObject.transform.GetChild(0).FindChild("Toggle").GetComponent<Toggle> ().isOn){
				
				HowMany = HowMany + 1;
			}
			}

		HowMany = 0;
		foreach(Transform a in Panel.transform){

			// Each Panel child's first child must hold objects named Toggle and ID.
			if(a.gameObject.transform.GetChild(0).FindChild("Toggle").GetComponent<Toggle> ().isOn){
				
				HowMany = HowMany + 1;
				
				TryIt.Add (""+a.gameObject.transform.GetChild(0).FindChild("ID").GetComponent<StringForId>().StringIdForInvite);
			}
			
			// The reward is updated inside the loop, e.g. 3 ticked rows give "+150"; with no Panel
			// children the text is left unchanged.
			TheNumberToget = 50 * HowMany;
			
			PlusBirds.text = "+"+TheNumberToget;
			
			
		}
		if(HowMany == 0){
			
			SellectedAll = false;
			InviteButton.GetComponent<Button> ().interactable = false;
			AllChecked.SetActive(false);
		}else if(HowMany > 0){
			
			
			InviteButton.GetComponent<Button> ().interactable = true;
			
			// AllChecked shows only when the count equals TotalInvitation; a count above it leaves
			// AllChecked and SellectedAll as they were.
			if(HowMany < TotalInvitation){
				
				AllChecked.SetActive (false);
				SellectedAll = false;
			}else if(HowMany == TotalInvitation){
				
				AllChecked.SetActive (true);
				SellectedAll = true;
			}
		}
	}

	/// <summary>
	/// Toggles every row on or off based on SellectedAll. The reward comes from TotalInvitation,
	/// not the row count, e.g. 4 invitations give "+200". TryIt is not rebuilt here.
	/// </summary>
	public void SellectAll(){
		if(!SellectedAll){
			foreach(Transform a in Panel.transform){
				a.gameObject.transform.GetChild(0).FindChild("Toggle").GetComponent<Toggle> ().isOn = true;
			}
			HowMany = TotalInvitation;
			
			TheNumberToget = 50 * TotalInvitation;
			
			PlusBirds.text = "+"+TheNumberToget;
			
			InviteButton.GetComponent<Button> ().interactable = true;
			AllChecked.SetActive(true);
			SellectedAll = true;
		}else if(SellectedAll){

			foreach(Transform a in Panel.transform){
				a.gameObject.transform.GetChild(0).FindChild("Toggle").GetComponent<Toggle> ().isOn = false;
			}
			HowMany = 0;
			
			TheNumberToget = 0;
			
			PlusBirds.text = "+"+TheNumberToget;
			
			InviteButton.GetComponent<Button> ().interactable = false;
			AllChecked.SetActive(false);
			SellectedAll = false;
				}
		}
}
