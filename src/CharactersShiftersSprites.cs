/*
 * Drives a three-image carousel in one of three modes picked by the Characters, Upgrades and Items
 * flags. It keeps an index of the centre entry and activates the matching panel in PanelsToShow.
 * OnEnable loads the saved dress index from StateManager, resets the upgrade and item indices,
 * hides all panels and fills the three images around the starting entry. rightArrowFun and
 * LeftArrowFun step the index with wraparound and show its panel. They then swap the sprite of the
 * single image that the CharactersShifters component reports in state 2 (right) or state 0 (left).
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class CharactersShiftersSprites : MonoBehaviour {

	/// <summary>
	/// Supplies Image0State, Image1State and Image2State, which the arrow methods read to pick the
	/// one image whose sprite must change; this script only reads them.
	/// </summary>
	public CharactersShifters CharactersShiftersss;

	/// <summary>
	/// The arrow methods check Characters, then Upgrades, then Items, and act on the first that is
	/// set; OnEnable checks Upgrades before Items and otherwise falls back to the dress layout.
	/// </summary>
	public bool Characters;
	public bool Upgrades;
	public bool Items;

	public Sprite[] SheStartSpritesUpgrade;
	public Sprite[] SheStartSpritesItems;
	/// <summary>
	/// Expected to hold three images; at setup, index 1 shows the current entry, index 2 the next
	/// and index 0 the previous.
	/// </summary>
	public Image[] TheStartImages;
	/// <summary>
	/// Dresses are indexed 0 to 5, and the arrows wrap between 5 and 0.
	/// </summary>
	public Sprite[] TheDresses;
	/// <summary>
	/// The arrows cycle the upgrade and item indices through 0 to 3; OnEnable starts upgrades at 0
	/// and items at 1 so each matches the panel it activates.
	/// </summary>
	public int TheUpgrade;
	public int TheItems;
	/// <summary>
	/// Indexed by the current entry, so it needs at least six panels in Characters mode and four in
	/// the other modes.
	/// </summary>
	public GameObject[] PanelsToShow;
	public int ThecurrentDress;
	public ClothesUIManager TheClothesManager;

	// Use this for initialization
	void OnEnable () {
		// Re-read on every enable, so the carousel reopens on the dress held by the state manager.
		ThecurrentDress = StateManager.instanRef.currentDress;
		TheUpgrade = 0;
		TheItems = 1;
		// Clears any panel left on from the previous session before one is activated below.
		DisableAllThePanels ();


		if (Upgrades || Items) 
		{
			// The loop runs three times. Upgrades mode sets all three images regardless of i. In
			// Items mode, pass i copies item sprite i into image i, giving previous 0, current 1
			// and next 2 to match TheItems = 1.
			for (int i = 0; i <= 2; i++) 
			{
				if (Upgrades) {
					TheStartImages [1].sprite = SheStartSpritesUpgrade [0];
					TheStartImages [2].sprite = SheStartSpritesUpgrade [1];
					// The previous slot wraps to entry 3, the last of the four upgrade entries the
					// arrows reach.
					TheStartImages [0].sprite = SheStartSpritesUpgrade [3];
					PanelsToShow [0].SetActive (true);
				} else if (Items) {
					PanelsToShow [1].SetActive (true);
						TheStartImages [i].sprite = SheStartSpritesItems [i];

				}

			}
		} 
		else 
		{
			// Used for Characters mode, and also when no flag is set.
			CheckForDresses ();

		}


	}
	/// <summary>
	/// Deactivates every active panel and skips ones that are already inactive.
	/// </summary>
	void DisableAllThePanels()
	{
		foreach (GameObject CheckPanel in PanelsToShow) 
		{
			if (CheckPanel.activeSelf) 
			{
				CheckPanel.SetActive (false);
			}
		}
	}
	/// <summary>
	/// Fills the three images around ThecurrentDress with wraparound. For 3, images 0, 1 and 2 get
	/// dresses 2, 3 and 4, and panel 3 turns on; for 0 they get 5, 0 and 1; for 5 they get 4, 5 and
	/// 0. A value outside 0 to 5 changes no image and leaves all panels off.
	/// </summary>
	void CheckForDresses()
	{
		if (ThecurrentDress >= 1 && ThecurrentDress <= 4) 
		{
			TheStartImages [1].sprite = TheDresses [ThecurrentDress];
			TheStartImages [2].sprite = TheDresses [ThecurrentDress+1];
			TheStartImages [0].sprite = TheDresses [ThecurrentDress-1];
			PanelsToShow [ThecurrentDress].SetActive(true);
		}
		else if(ThecurrentDress == 0)
		{
			TheStartImages [1].sprite = TheDresses [0];
			TheStartImages [2].sprite = TheDresses [1];
			TheStartImages [0].sprite = TheDresses [5];
			PanelsToShow [0].SetActive (true);
		}
		else if(ThecurrentDress == 5)
		{
			TheStartImages [1].sprite = TheDresses [5];
			TheStartImages [2].sprite = TheDresses [0];
			TheStartImages [0].sprite = TheDresses [4];
			PanelsToShow [5].SetActive (true);
		}
	}

	void CheckForUpgrade()
	{
		if (TheUpgrade >= 1 && TheUpgrade <= 2) 
		{
			TheStartImages [1].sprite = SheStartSpritesUpgrade [TheUpgrade];
			TheStartImages [2].sprite = SheStartSpritesUpgrade [TheUpgrade+1];
			TheStartImages [0].sprite = SheStartSpritesUpgrade [TheUpgrade-1];
		}
		else if(TheUpgrade == 0)
		{
			TheStartImages [1].sprite = SheStartSpritesUpgrade [0];
			TheStartImages [2].sprite = SheStartSpritesUpgrade [1];
			TheStartImages [0].sprite = SheStartSpritesUpgrade [5];
		}
		else if(TheUpgrade == 3)
		{
			TheStartImages [1].sprite = SheStartSpritesUpgrade [5];
			TheStartImages [2].sprite = SheStartSpritesUpgrade [0];
			TheStartImages [0].sprite = SheStartSpritesUpgrade [4];
		}
	}
	void CheckForItems()
	{
		if (TheItems >= 1 && TheItems <= 2) 
		{
			TheStartImages [1].sprite = SheStartSpritesItems [TheItems];
			TheStartImages [2].sprite = SheStartSpritesItems [TheItems+1];
			TheStartImages [0].sprite = SheStartSpritesItems [TheItems-1];
		}
		else if(TheItems == 0)
		{
			TheStartImages [1].sprite = SheStartSpritesItems [0];
			TheStartImages [2].sprite = SheStartSpritesItems [1];
			TheStartImages [0].sprite = SheStartSpritesItems [5];
		}
		else if(TheItems == 3)
		{
			TheStartImages [1].sprite = SheStartSpritesItems [5];
			TheStartImages [2].sprite = SheStartSpritesItems [0];
			TheStartImages [0].sprite = SheStartSpritesItems [4];
		}
	}
		

	/// <summary>
	/// Advances one entry in the active mode, wrapping at the end, and shows the new entry's panel.
	/// It then gives the entry after the new current one to the first image, checked in order 0, 2,
	/// 1, whose state in CharactersShiftersss is 2.
	/// </summary>
	public void rightArrowFun(){

		if (Characters) 
		{
			
			DisableAllThePanels ();
			if (ThecurrentDress == 5) 
			{
				
				ThecurrentDress = 0;
			}
			else
			{
				
				ThecurrentDress++;
			}

			PanelsToShow [ThecurrentDress].SetActive(true);
			// Passes the new dress index to the clothes manager after the panel is shown.
			TheClothesManager.CheckForCharacter (ThecurrentDress);

			// Example: moving from 3 to 4 loads dress 5 into that image; moving from 4 to 5 takes
			// the else branch and loads dress 0; moving from 5 to 0 loads dress 1.
			if (ThecurrentDress != 5) 
			{
				if (CharactersShiftersss.Image0State == 2) 
				{
					
					TheStartImages [0].sprite = TheDresses  [ThecurrentDress+1];
				}
				else if (CharactersShiftersss.Image2State == 2) 
				{
					
					TheStartImages [2].sprite = TheDresses [ThecurrentDress+1];
				}
				else if (CharactersShiftersss.Image1State == 2) 
				{
					
					TheStartImages [1].sprite = TheDresses [ThecurrentDress+1];
				}
			}
			else
			{
				if (CharactersShiftersss.Image0State == 2) 
				{
					TheStartImages [0].sprite = TheDresses  [0];
				}
				else if (CharactersShiftersss.Image2State == 2) 
				{
					TheStartImages [2].sprite = TheDresses [0];
				}
				else if (CharactersShiftersss.Image1State == 2) 
				{
					TheStartImages [1].sprite = TheDresses [0];
				}
			}
		}
		else if(Upgrades)
		{
			DisableAllThePanels ();
			if (TheUpgrade == 3) 
			{
				TheUpgrade = 0;
			}
			else
			{
				TheUpgrade++;
			}

			PanelsToShow [TheUpgrade].SetActive(true);

			// Same wrap over the four upgrades: reaching 3 loads entry 0, otherwise entry
			// TheUpgrade + 1, so moving from 1 to 2 gives the image entry 3.
			if (TheUpgrade != 3) 
			{
				if (CharactersShiftersss.Image0State == 2) 
				{
					TheStartImages [0].sprite = SheStartSpritesUpgrade [TheUpgrade + 1];
				}
				else if (CharactersShiftersss.Image2State == 2) 
				{
					TheStartImages [2].sprite = SheStartSpritesUpgrade [TheUpgrade + 1];
				}
				else if (CharactersShiftersss.Image1State == 2) 
				{
					TheStartImages [1].sprite = SheStartSpritesUpgrade [TheUpgrade + 1];
				}
			}
			else
			{
				if (CharactersShiftersss.Image0State == 2) 
				{
					TheStartImages [0].sprite = SheStartSpritesUpgrade [0];
				}
				else if (CharactersShiftersss.Image2State == 2) 
				{
					TheStartImages [2].sprite = SheStartSpritesUpgrade [0];
				}
				else if (CharactersShiftersss.Image1State == 2) 
				{
					TheStartImages [1].sprite = SheStartSpritesUpgrade [0];
				}
			}
		}
		else if(Items)
		{
			DisableAllThePanels ();
			if (TheItems == 3) 
			{
				TheItems = 0;
			}
			else
			{
				TheItems++;
			}

			PanelsToShow [TheItems].SetActive(true);

			// Items follow the upgrade pattern over entries 0 to 3.
			if (TheItems != 3) 
			{
				if (CharactersShiftersss.Image0State == 2) 
				{
					TheStartImages [0].sprite = SheStartSpritesItems  [TheItems + 1];
				}
				else if (CharactersShiftersss.Image2State == 2) 
				{
					TheStartImages [2].sprite = SheStartSpritesItems [TheItems + 1];
				}
				else if (CharactersShiftersss.Image1State == 2) 
				{
					TheStartImages [1].sprite = SheStartSpritesItems [TheItems + 1];
				}
			}
			else
			{
				if (CharactersShiftersss.Image0State == 2) 
				{
					TheStartImages [0].sprite = SheStartSpritesItems [0];
				}
				else if (CharactersShiftersss.Image2State == 2) 
				{
					TheStartImages [2].sprite = SheStartSpritesItems [0];
				}
				else if (CharactersShiftersss.Image1State == 2) 
				{
					TheStartImages [1].sprite = SheStartSpritesItems [0];
				}
			}
		}
	}

	/// <summary>
	/// Mirror of rightArrowFun. It steps back, wrapping from 0 to the last entry, and gives the
	/// entry before the new current one to the first image, in order 0, 2, 1, whose state is 0.
	/// </summary>
	public void LeftArrowFun(){
		
			DisableAllThePanels ();
			if (Characters) 
			{
				if (ThecurrentDress == 0) 
				{
					ThecurrentDress = 5;
				}
				else
				{
					ThecurrentDress--;
				}
				// Unlike the right arrow, this tells the clothes manager before the panel is
				// activated.
				TheClothesManager.CheckForCharacter (ThecurrentDress);
				PanelsToShow [ThecurrentDress].SetActive(true);
				// Example: moving from 1 to 0 takes the else branch and loads dress 5; moving from
				// 0 to 5 loads dress 4.
				if (ThecurrentDress != 0) 
				{
					if (CharactersShiftersss.Image0State == 0) 
					{
						TheStartImages [0].sprite = TheDresses [ThecurrentDress - 1];
					}
					else if (CharactersShiftersss.Image2State == 0) 
					{
						TheStartImages [2].sprite = TheDresses [ThecurrentDress - 1];
					}
					else if (CharactersShiftersss.Image1State == 0) 
					{
						TheStartImages [1].sprite = TheDresses [ThecurrentDress - 1];
					}
				}
				else
				{
					if (CharactersShiftersss.Image0State == 0) 
					{
						TheStartImages [0].sprite = TheDresses [5];
					}
					else if (CharactersShiftersss.Image2State == 0) 
					{
						TheStartImages [2].sprite = TheDresses [5];
					}
					else if (CharactersShiftersss.Image1State == 0) 
					{
						TheStartImages [1].sprite = TheDresses [5];
					}
				}
			}
			else if(Upgrades)
			{
				DisableAllThePanels ();
				if (TheUpgrade == 0) {
					TheUpgrade = 3;
				} else {
					TheUpgrade--;
				}

				PanelsToShow [TheUpgrade].SetActive(true);

				// Moving back from 0 wraps the index to 3 and gives the image entry 2; reaching 0
				// loads entry 3.
				if (TheUpgrade != 0) 
				{
					if (CharactersShiftersss.Image0State == 0) 
					{
						TheStartImages [0].sprite = SheStartSpritesUpgrade [TheUpgrade-1];
					}
					else if (CharactersShiftersss.Image2State == 0) 
					{
						TheStartImages [2].sprite = SheStartSpritesUpgrade [TheUpgrade-1];
					}
					else if (CharactersShiftersss.Image1State == 0) 
					{
						TheStartImages [1].sprite = SheStartSpritesUpgrade [TheUpgrade-1];
					}
				}
				else
				{
					if (CharactersShiftersss.Image0State == 0) 
					{
						TheStartImages [0].sprite = SheStartSpritesUpgrade [3];
					}
					else if (CharactersShiftersss.Image2State == 0) 
					{
						TheStartImages [2].sprite = SheStartSpritesUpgrade [3];
					}
					else if (CharactersShiftersss.Image1State == 0) 
					{
						TheStartImages [1].sprite = SheStartSpritesUpgrade [3];
					}
				}
			}

			else if(Items)
			{
				DisableAllThePanels ();
				if (TheItems == 0) {
					TheItems = 3;
				} else {
					TheItems--;
				}

				PanelsToShow [TheItems].SetActive(true);

				// Items wrap the same way: reaching 0 loads entry 3, otherwise entry TheItems - 1.
				if (TheItems != 0) 
				{
					if (CharactersShiftersss.Image0State == 0) 
					{
						TheStartImages [0].sprite = SheStartSpritesItems [TheItems-1];
					}
					else if (CharactersShiftersss.Image2State == 0) 
					{
						TheStartImages [2].sprite = SheStartSpritesItems [TheItems-1];
					}
					else if (CharactersShiftersss.Image1State == 0) 
					{
						TheStartImages [1].sprite = SheStartSpritesItems [TheItems-1];
					}
				}
				else
				{
					if (CharactersShiftersss.Image0State == 0) 
					{
						TheStartImages [0].sprite = SheStartSpritesItems [3];
					}
					else if (CharactersShiftersss.Image2State == 0) 
					{
						TheStartImages [2].sprite = SheStartSpritesItems [3];
					}
					else if (CharactersShiftersss.Image1State == 0) 
					{
						TheStartImages [1].sprite = SheStartSpritesItems [3];
					}
				}
			}
    }
	
	// Update is called once per frame
	void Update () {

	}
}
