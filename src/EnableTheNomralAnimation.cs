/*
 * Restores the character's normal look by showing the clothes animator's object and hiding the
 * objects of the speed, double jump, shield, magnet, roller blade, walking and boat animators. The
 * animator fields are assigned in the Inspector.
 */
using UnityEngine;

public class EnableTheNomralAnimation : MonoBehaviour {

	public Animator AnimatorClothes;
	public Animator AnimatorExtraSpeed;
	public Animator AnimatorDoubleJump;
	public Animator AnimatorShieldd;
	public Animator AnimatorMagnet;
	public Animator AnimatorRollerBlade;
	public Animator AnimatorWalking;
	public Animator AnimatorBoat;
	/// <summary>
	/// EnableNormalAnimation does not touch this one.
	/// </summary>
	public Animator DisableTheAfterDoubleJump;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	/// <summary>
	/// Each branch reads activeSelf, the object's own flag, which ignores its parents. So an object
	/// is switched only when that flag differs from the wanted state.
	/// </summary>
	public void EnableNormalAnimation(){
		if (AnimatorClothes.gameObject.activeSelf == false) {
			AnimatorClothes.gameObject.SetActive(true);
		}

		if (AnimatorExtraSpeed.gameObject.activeSelf) {
			AnimatorExtraSpeed.gameObject.SetActive(false);
		}

		if (AnimatorDoubleJump.gameObject.activeSelf) {
			AnimatorDoubleJump.gameObject.SetActive(false);
		}
		
		if (AnimatorShieldd.gameObject.activeSelf) {
			AnimatorShieldd.gameObject.SetActive(false);
		}

		if (AnimatorMagnet.gameObject.activeSelf) {
			AnimatorMagnet.gameObject.SetActive(false);
		}
		
		if (AnimatorRollerBlade.gameObject.activeSelf) {
			AnimatorRollerBlade.gameObject.SetActive(false);
		}

		if (AnimatorWalking.gameObject.activeSelf) {
			AnimatorWalking.gameObject.SetActive(false);
		}

		if (AnimatorBoat.gameObject.activeSelf) {
			AnimatorBoat.gameObject.SetActive(false);
		}
	}
}
