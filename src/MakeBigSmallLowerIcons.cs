/*
 * Recolors the lower icons in the opposite pairing to MakeBigSmall: the Big methods apply
 * TheButtonTrans and the Small methods apply TheButtonSolid. The left side is an array, so several
 * Images change together, while the middle and right sides are single Images.
 */
using UnityEngine;
using UnityEngine.UI;

public class MakeBigSmallLowerIcons : MonoBehaviour {


	public Color TheButtonSolid;
	public Color TheButtonTrans;

	public Image[] LeftButton;
	public Image MiddleButton;
	public Image  RightButton;


	public void MakeLeftBig () {
		foreach (Image renderer in LeftButton)
		{
			renderer.color = TheButtonTrans;
		}
	}

	public void MakeLeftSmall (){
		foreach (Image renderer in LeftButton)
		{
			renderer.color = TheButtonSolid;
		}
	}

	public void MakeMiddleBig(){
		MiddleButton.color = TheButtonTrans;

	}

	public void MakeMiddleSmall(){
		MiddleButton.color = TheButtonSolid;

	}

	public void MakeRightBig(){
		RightButton.color  =TheButtonTrans;

	}

	public void MakerightSmall(){
		RightButton.color  = TheButtonSolid;

	}
}
