/*
 * Switches one of three UI buttons between a solid and a transparent look by recoloring its Image
 * and up to two Text labels. The Big methods apply the Solid colors and the Small methods apply
 * the Trans colors. Each of the six methods changes only its own button, so callers such as UI
 * events pair them to highlight one button and dim the others.
 */
using UnityEngine;
using UnityEngine.UI;

public class MakeBigSmall : MonoBehaviour {


	public Color TheButtonSolid;
	public Color TheButtonTrans;
	public Color TheTextSolid;
	public Color TheTextTrans;
	/// <summary>
	/// The three button Images are used without a null check, so each must be assigned before its
	/// methods are called; the Text label fields may be left empty.
	/// </summary>
	public Image LeftButton;
	public Image MiddleButton;
	public Image  RightButton;
	public Text LeftButtonText;
	public Text MiddleButtonText;
	public Text RightButtonText;
	public Text LeftButtonText1;
	public Text MiddleButtonText1;
	public Text RightButtonText1;

	public void MakeLeftBig () {
		LeftButton.color  = TheButtonSolid;
		if(LeftButtonText != null){
			LeftButtonText.color =  TheTextSolid;
		}
		if(LeftButtonText1 != null){
			LeftButtonText1.color =  TheTextSolid;
		}
	}

	public void MakeLeftSmall (){
		LeftButton.color  = TheButtonTrans;
		if(LeftButtonText != null){
			LeftButtonText.color =  TheTextTrans;
		}
		if(LeftButtonText1 != null){
			LeftButtonText1.color =  TheTextTrans;
		}
	}

	public void MakeMiddleBig(){
		MiddleButton.color = TheButtonSolid;
		if(MiddleButtonText != null){
			MiddleButtonText.color =  TheTextSolid;
		}
		if(MiddleButtonText1 != null){
			MiddleButtonText1.color =  TheTextSolid;
		}
	}

	public void MakeMiddleSmall(){
		MiddleButton.color = TheButtonTrans;
		if(MiddleButtonText != null){
			MiddleButtonText.color =  TheTextTrans;
		}
		if(MiddleButtonText1 != null){
			MiddleButtonText1.color =  TheTextTrans;
		}
	}

	public void MakeRightBig(){
		RightButton.color  = TheButtonSolid;
		if(RightButtonText != null){
			RightButtonText.color =  TheTextSolid;
		}
		if(RightButtonText1 != null){
			RightButtonText1.color =  TheTextSolid;
		}
	}

	public void MakerightSmall(){
		RightButton.color  = TheButtonTrans;
		if(RightButtonText != null){
			RightButtonText.color =  TheTextTrans;
		}
		if(RightButtonText1 != null){
			RightButtonText1.color =  TheTextTrans;
		}
	}
}
