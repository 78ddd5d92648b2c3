using UnityEngine;

/// <summary>
/// The outfit carousel (outfits 0 to 5, none of them priced): moving the carousel previews the
/// outfit on the character (currentDressInMenue), closing the panel wears it (currentDress).
/// </summary>
public class ClothesUIManager : MonoBehaviour {

	public ChangeCloth[] TheCloths;
	public ChangeHats[] TheHats;
	public UIChangeCloth[] TheUICloths;
	public CharacterChoseIcon[] TheIcons;

	/// <summary>
	/// Called by CharactersShiftersSprites with the outfit now in the middle of the carousel.
	/// </summary>
	public void CheckForCharacter(int TheDress){
		StateManager.instanRef.currentDressInMenue = TheDress;
		foreach(ChangeCloth cloth in TheCloths){
			cloth.CheckForMenue();
		}
		foreach(ChangeHats hats in TheHats){
			hats.CheckInMenue();
		}
	}

	/// <summary>
	/// Dresses the character in the outfit worn.
	/// </summary>
	public void RedoTheCustume(){
		foreach(ChangeCloth cloth in TheCloths){
			cloth.CheckForPlay();
		}
		foreach(ChangeHats hats in TheHats){
			hats.CheckInPlay();
		}
	}

	/// <summary>
	/// The outfit last shown in the carousel becomes the one worn, on the character and in the
	/// menu's outfit images and marks.
	/// </summary>
	public void ChangeDressOnClose(){
		StateManager.instanRef.currentDress = StateManager.instanRef.currentDressInMenue;
		RedoTheCustume();
		foreach(UIChangeCloth image in TheUICloths){
			image.Check();
		}
		foreach(CharacterChoseIcon icon in TheIcons){
			icon.Check();
		}
	}
}
