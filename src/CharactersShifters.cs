/*
 * Moves three UI images around three fixed slots (Pos0, Pos1, Pos2) like a carousel. OnEnable
 * snaps image0, image1 and image2 into slots 0, 1 and 2. RightArrowFunction and LeftArrowFunction
 * then change which slot each image is assigned to. Every Update eases each image toward its
 * assigned slot's anchors and x position, and grows its scale back toward 1. An image that wraps
 * from one end to the other is flagged, hidden by setting its scale to zero, and pinned at its new
 * slot instead of sliding across.
 */
using UnityEngine;

/// <summary>
/// Unity also runs OnEnable and Update in the editor, so these RectTransforms get rewritten while
/// the scene is being edited, not only in play mode.
/// </summary>
[ExecuteInEditMode]
public class CharactersShifters : MonoBehaviour
{
	/// <summary>
	/// Blend factor for the easing; anchors and scale use smooth * Time.deltaTime, while
	/// anchoredPosition.x uses smooth alone. Mathf.Lerp clamps its factor to 0..1, so values whose
	/// product reaches 1 make the move instant.
	/// </summary>
	public float smooth;
	/// <summary>
	/// The three target slots; only their anchorMin, anchorMax and anchoredPosition are read.
	/// </summary>
	public RectTransform Pos0, Pos1, Pos2;
	/// <summary>
	/// The moving images, paired with the state and flag fields of the same index.
	/// </summary>
	public  RectTransform image0Pos, image1Pos, image2Pos;
	/// <summary>
	/// Slot index each image is heading to (0, 1 or 2). Any other value makes Update leave that
	/// image untouched.
	/// </summary>
	public int Image0State, Image1State, Image2State;
	/// <summary>
	/// True right after an image wraps around; while set, Update snaps the image to its slot each
	/// frame instead of easing it.
	/// </summary>
	public bool Image0Statebool, Image1Statebool, Image2Statebool;

	// Use this for initialization
	void OnEnable ()
	{
		// Resets the carousel to image N in slot N, clearing wrap flags so the arrow cycles start
		// from a known layout.
		Image0State = 0;                  
		Image1State = 1;                 
		Image2State = 2;
		Image0Statebool = false;                  
		Image1Statebool = false;                 
		Image2Statebool = false;
		// Copies the slot geometry directly with no easing, so images start exactly in place even
		// though their scale is not reset here.
		image0Pos.anchorMin = Pos0.anchorMin;
		image1Pos.anchorMin = Pos1.anchorMin;
		image2Pos.anchorMin = Pos2.anchorMin;
		
		image0Pos.anchorMax = Pos0.anchorMax;
		image1Pos.anchorMax = Pos1.anchorMax;
		image2Pos.anchorMax = Pos2.anchorMax;
		
		image0Pos.anchoredPosition=Pos0.anchoredPosition;
		image1Pos.anchoredPosition=Pos1.anchoredPosition;
		image2Pos.anchoredPosition=Pos2.anchoredPosition;
	}
	
	// Update is called once per frame
	void Update ()
	{
		// The three image blocks below are identical apart from the indices; a change to one
		// usually needs mirroring in the other two.
		if (Image2State == 2) {
			// Normal case: each call moves the anchor a fraction t = smooth*deltaTime of the
			// remaining gap. For example, smooth 5 and deltaTime 0.02 give t 0.1, so x goes 0 →
			// 0.1 → 0.19 toward 1 and only approaches the target.
			if (!Image2Statebool) {
				image2Pos.anchorMin = new Vector2 (Mathf.Lerp (image2Pos.anchorMin.x, Pos2.anchorMin.x, smooth * Time.deltaTime), Mathf.Lerp (image2Pos.anchorMin.y, Pos2.anchorMin.y, smooth * Time.deltaTime));
				image2Pos.anchorMax = new Vector2 (Mathf.Lerp (image2Pos.anchorMax.x, Pos2.anchorMax.x, smooth * Time.deltaTime), Mathf.Lerp (image2Pos.anchorMax.y, Pos2.anchorMax.y, smooth * Time.deltaTime));
				// Only x is eased, and the y of anchoredPosition is kept as is. Without deltaTime,
				// x covers a fixed share per frame: smooth 0.2 takes x from 0 toward 100 as 20,
				// then 36.
				image2Pos.anchoredPosition =new Vector2 (Mathf.Lerp(image2Pos.anchoredPosition.x,Pos2.anchoredPosition.x,smooth),image2Pos.anchoredPosition.y);
				// Restores scale toward 1 in every branch, which is how a wrapped image that was
				// zeroed by an arrow function grows back in.
				image2Pos.localScale = new Vector2 (Mathf.Lerp (image2Pos.localScale.x, 1f, smooth * Time.deltaTime), Mathf.Lerp (image2Pos.localScale.y, 1f, smooth * Time.deltaTime));	
			} else {
				// Wrapped image: pinned to the slot every frame while the flag stays set, so it
				// appears in place and only its scale animates.
				image2Pos.anchorMin = Pos2.anchorMin;
				image2Pos.anchorMax = Pos2.anchorMax;
				image2Pos.anchoredPosition=Pos2.anchoredPosition;
				image2Pos.localScale = new Vector2 (Mathf.Lerp (image2Pos.localScale.x, 1f, smooth * Time.deltaTime), Mathf.Lerp (image2Pos.localScale.y, 1f, smooth * Time.deltaTime));	
			}
		} else if (Image2State == 1) {
			// Slot 1 has no flag check because the arrow functions only reach state 1 by a
			// one-step move with the flag cleared.
			image2Pos.anchorMin = new Vector2 (Mathf.Lerp (image2Pos.anchorMin.x, Pos1.anchorMin.x, smooth * Time.deltaTime), Mathf.Lerp (image2Pos.anchorMin.y, Pos1.anchorMin.y, smooth * Time.deltaTime));
			image2Pos.anchorMax = new Vector2 (Mathf.Lerp (image2Pos.anchorMax.x, Pos1.anchorMax.x, smooth * Time.deltaTime), Mathf.Lerp (image2Pos.anchorMax.y, Pos1.anchorMax.y, smooth * Time.deltaTime));
			image2Pos.anchoredPosition =new Vector2 (Mathf.Lerp(image2Pos.anchoredPosition.x,Pos1.anchoredPosition.x,smooth),image2Pos.anchoredPosition.y);
			image2Pos.localScale = new Vector2 (Mathf.Lerp (image2Pos.localScale.x, 1f, smooth * Time.deltaTime), Mathf.Lerp (image2Pos.localScale.y, 1f, smooth * Time.deltaTime));
		} else if (Image2State == 0) {
			if (!Image2Statebool) {
				image2Pos.anchorMin = new Vector2 (Mathf.Lerp (image2Pos.anchorMin.x, Pos0.anchorMin.x, smooth * Time.deltaTime), Mathf.Lerp (image2Pos.anchorMin.y, Pos0.anchorMin.y, smooth * Time.deltaTime));         
				image2Pos.anchorMax = new Vector2 (Mathf.Lerp (image2Pos.anchorMax.x, Pos0.anchorMax.x, smooth * Time.deltaTime), Mathf.Lerp (image2Pos.anchorMax.y, Pos0.anchorMax.y, smooth * Time.deltaTime));
				image2Pos.anchoredPosition =new Vector2 (Mathf.Lerp(image2Pos.anchoredPosition.x,Pos0.anchoredPosition.x,smooth),image2Pos.anchoredPosition.y);
				image2Pos.localScale = new Vector2 (Mathf.Lerp (image2Pos.localScale.x, 1f, smooth * Time.deltaTime), Mathf.Lerp (image2Pos.localScale.y, 1f, smooth * Time.deltaTime));
			} else {
				// Same pinning for an image that wrapped leftward from slot 2 to slot 0.
				image2Pos.anchorMin = Pos0.anchorMin;
				image2Pos.anchorMax = Pos0.anchorMax;
			    image2Pos.anchoredPosition=Pos0.anchoredPosition;
				image2Pos.localScale = new Vector2 (Mathf.Lerp (image2Pos.localScale.x, 1f, smooth * Time.deltaTime), Mathf.Lerp (image2Pos.localScale.y, 1f, smooth * Time.deltaTime));
			}
		}
		// Image1 follows the same rules as image2 above.
		if (Image1State == 2) {
			if (!Image1Statebool) {
				image1Pos.anchorMin = new Vector2 (Mathf.Lerp (image1Pos.anchorMin.x, Pos2.anchorMin.x, smooth * Time.deltaTime), Mathf.Lerp (image1Pos.anchorMin.y, Pos2.anchorMin.y, smooth * Time.deltaTime));
				image1Pos.anchorMax = new Vector2 (Mathf.Lerp (image1Pos.anchorMax.x, Pos2.anchorMax.x, smooth * Time.deltaTime), Mathf.Lerp (image1Pos.anchorMax.y, Pos2.anchorMax.y, smooth * Time.deltaTime));
				image1Pos.anchoredPosition =new Vector2 (Mathf.Lerp(image1Pos.anchoredPosition.x,Pos2.anchoredPosition.x,smooth),image1Pos.anchoredPosition.y);
				image1Pos.localScale = new Vector2 (Mathf.Lerp (image1Pos.localScale.x, 1f, smooth * Time.deltaTime), Mathf.Lerp (image1Pos.localScale.y, 1f, smooth * Time.deltaTime));	
			} else {
				image1Pos.anchorMin = Pos2.anchorMin;
				image1Pos.anchorMax = Pos2.anchorMax;
				image1Pos.anchoredPosition=  Pos2.anchoredPosition;
				image1Pos.localScale = new Vector2 (Mathf.Lerp (image1Pos.localScale.x, 1f, smooth * Time.deltaTime), Mathf.Lerp (image1Pos.localScale.y, 1f, smooth * Time.deltaTime));	
			}
		} else if (Image1State == 1) {
			image1Pos.anchorMin = new Vector2 (Mathf.Lerp (image1Pos.anchorMin.x, Pos1.anchorMin.x, smooth * Time.deltaTime), Mathf.Lerp (image1Pos.anchorMin.y, Pos1.anchorMin.y, smooth * Time.deltaTime));
			image1Pos.anchorMax = new Vector2 (Mathf.Lerp (image1Pos.anchorMax.x, Pos1.anchorMax.x, smooth * Time.deltaTime), Mathf.Lerp (image1Pos.anchorMax.y, Pos1.anchorMax.y, smooth * Time.deltaTime));
			image1Pos.anchoredPosition =new Vector2 (Mathf.Lerp(image1Pos.anchoredPosition.x,Pos1.anchoredPosition.x,smooth),image1Pos.anchoredPosition.y);
			image1Pos.localScale = new Vector2 (Mathf.Lerp (image1Pos.localScale.x, 1f, smooth * Time.deltaTime), Mathf.Lerp (image1Pos.localScale.y, 1f, smooth * Time.deltaTime));
		} else if (Image1State == 0) {
			if (!Image1Statebool) {
				image1Pos.anchorMin = new Vector2 (Mathf.Lerp (image1Pos.anchorMin.x, Pos0.anchorMin.x, smooth * Time.deltaTime), Mathf.Lerp (image1Pos.anchorMin.y, Pos0.anchorMin.y, smooth * Time.deltaTime));
				image1Pos.anchorMax = new Vector2 (Mathf.Lerp (image1Pos.anchorMax.x, Pos0.anchorMax.x, smooth * Time.deltaTime), Mathf.Lerp (image1Pos.anchorMax.y, Pos0.anchorMax.y, smooth * Time.deltaTime));
				image1Pos.anchoredPosition =new Vector2 (Mathf.Lerp(image1Pos.anchoredPosition.x,Pos0.anchoredPosition.x,smooth),image1Pos.anchoredPosition.y);
				image1Pos.localScale = new Vector2 (Mathf.Lerp (image1Pos.localScale.x, 1f, smooth * Time.deltaTime), Mathf.Lerp (image1Pos.localScale.y, 1f, smooth * Time.deltaTime));	
			} else {
				image1Pos.anchorMin = Pos0.anchorMin;
				image1Pos.anchorMax = Pos0.anchorMax;
				image1Pos.anchoredPosition=Pos0.anchoredPosition;
				image1Pos.localScale = new Vector2 (Mathf.Lerp (image1Pos.localScale.x, 1f, smooth * Time.deltaTime), Mathf.Lerp (image1Pos.localScale.y, 1f, smooth * Time.deltaTime));	
			}		 
		}
		// Image0 follows the same rules; processing order does not matter since each image reads
		// only its own fields and the shared slots.
		if (Image0State == 2) {
			if(!Image0Statebool)
			{
				image0Pos.anchorMin = new Vector2 (Mathf.Lerp (image0Pos.anchorMin.x, Pos2.anchorMin.x, smooth * Time.deltaTime), Mathf.Lerp (image0Pos.anchorMin.y, Pos2.anchorMin.y, smooth * Time.deltaTime));
				image0Pos.anchorMax = new Vector2 (Mathf.Lerp (image0Pos.anchorMax.x, Pos2.anchorMax.x, smooth * Time.deltaTime), Mathf.Lerp (image0Pos.anchorMax.y, Pos2.anchorMax.y, smooth * Time.deltaTime));
				image0Pos.anchoredPosition =new Vector2 (Mathf.Lerp(image0Pos.anchoredPosition.x,Pos2.anchoredPosition.x,smooth),image0Pos.anchoredPosition.y);
				image0Pos.localScale = new Vector2 (Mathf.Lerp (image0Pos.localScale.x, 1f, smooth * Time.deltaTime), Mathf.Lerp (image0Pos.localScale.y, 1f, smooth * Time.deltaTime));	
			}			
			else
			{
				image0Pos.anchorMin = Pos2.anchorMin;
				image0Pos.anchorMax = Pos2.anchorMax;
				image0Pos.anchoredPosition=Pos2.anchoredPosition;
				image0Pos.localScale = new Vector2 (Mathf.Lerp (image0Pos.localScale.x, 1f, smooth * Time.deltaTime), Mathf.Lerp (image0Pos.localScale.y, 1f, smooth * Time.deltaTime));	
			}			
		} else if (Image0State == 1) {
			image0Pos.anchorMin = new Vector2 (Mathf.Lerp (image0Pos.anchorMin.x, Pos1.anchorMin.x, smooth * Time.deltaTime), Mathf.Lerp (image0Pos.anchorMin.y, Pos1.anchorMin.y, smooth * Time.deltaTime));
			image0Pos.anchorMax = new Vector2 (Mathf.Lerp (image0Pos.anchorMax.x, Pos1.anchorMax.x, smooth * Time.deltaTime), Mathf.Lerp (image0Pos.anchorMax.y, Pos1.anchorMax.y, smooth * Time.deltaTime));
			image0Pos.anchoredPosition =new Vector2 (Mathf.Lerp(image0Pos.anchoredPosition.x,Pos1.anchoredPosition.x,smooth),image0Pos.anchoredPosition.y);
			image0Pos.localScale = new Vector2 (Mathf.Lerp (image0Pos.localScale.x, 1f, smooth * Time.deltaTime), Mathf.Lerp (image0Pos.localScale.y, 1f, smooth * Time.deltaTime));
		} else if (Image0State == 0) {
			if(!Image0Statebool)
			{
				image0Pos.anchorMin = new Vector2 (Mathf.Lerp (image0Pos.anchorMin.x, Pos0.anchorMin.x, smooth * Time.deltaTime), Mathf.Lerp (image0Pos.anchorMin.y, Pos0.anchorMin.y, smooth * Time.deltaTime));
				image0Pos.anchorMax = new Vector2 (Mathf.Lerp (image0Pos.anchorMax.x, Pos0.anchorMax.x, smooth * Time.deltaTime), Mathf.Lerp (image0Pos.anchorMax.y, Pos0.anchorMax.y, smooth * Time.deltaTime));
				image0Pos.anchoredPosition=new Vector2 (Mathf.Lerp(image0Pos.anchoredPosition.x,Pos0.anchoredPosition.x,smooth),image0Pos.anchoredPosition.y);
				image0Pos.localScale = new Vector2 (Mathf.Lerp (image0Pos.localScale.x, 1f, smooth * Time.deltaTime), Mathf.Lerp (image0Pos.localScale.y, 1f, smooth * Time.deltaTime));	
			}
			else
			{
				image0Pos.anchorMin = Pos0.anchorMin;
				image0Pos.anchorMax = Pos0.anchorMax;
				image0Pos.anchoredPosition=Pos0.anchoredPosition;
				image0Pos.localScale = new Vector2 (Mathf.Lerp (image0Pos.localScale.x, 1f, smooth * Time.deltaTime), Mathf.Lerp (image0Pos.localScale.y, 1f, smooth * Time.deltaTime));	
			}
		}
		
	}

	/// <summary>
	/// Shifts every image one slot down (2→1, 1→0). The image in slot 0 wraps to 2. Because all
	/// three images cycle together, distinct states stay distinct.
	/// </summary>
	public void RightArrowFunction()
		{
		// Else-if ensures each image moves exactly one step per call; separate ifs would chain
		// 2→1→0 in one press.
		if (Image2State == 2) {
			Image2State = 1;
			Image2Statebool= false;
		} else if (Image2State == 1) {
			Image2State = 0;
			Image2Statebool= false;
		}
		else if (Image2State == 0) {
			// The wrapping image gets its flag set so Update jumps it to slot 2 rather than
			// sliding it across the other two.
			Image2State = 2;
			Image2Statebool= true;
			// Lerp between 0 and 0 is always 0, so this hides the image; Update then eases the
			// scale 0 → 0.1 → 0.19… toward 1 at t 0.1.
			image2Pos.localScale = new Vector2 (Mathf.Lerp (0f, 0f, smooth * Time.deltaTime), Mathf.Lerp (0f, 0f, smooth * Time.deltaTime));
		}
		// Same step for image1.
		if (Image1State == 2) {
			Image1State = 1;
			Image1Statebool= false;
		} else if (Image1State == 1) {
			Image1State = 0;
			Image1Statebool= false;
		}
		else if (Image1State == 0) {
			Image1State = 2;
			Image1Statebool= true;
			image1Pos.localScale = new Vector2 (Mathf.Lerp (0, 0, smooth * Time.deltaTime), Mathf.Lerp (0, 0, smooth * Time.deltaTime));
		}
		// Same step for image0.
		if (Image0State == 2) {
			Image0State = 1;
			Image0Statebool= false;
		} else if (Image0State == 1) {
			Image0State = 0;
			Image0Statebool= false;
		}
		else if (Image0State == 0) {
			Image0State = 2;
			Image0Statebool= true;
			image0Pos.localScale = new Vector2 (Mathf.Lerp (0f, 0f, smooth * Time.deltaTime), Mathf.Lerp (0f, 0f, smooth * Time.deltaTime));
		}
		}
	
	/// <summary>
	/// Mirror of RightArrowFunction: moves every image one slot up (0→1, 1→2). The image in slot 2
	/// wraps to 0.
	/// </summary>
	public void LeftArrowFunction()
	{
		// Else-if again limits each image to one step per press.
		if (Image2State == 2) {
			Image2State = 0;
			// Flag set only on the 2→0 wrap, matching Update's snapping branch for state 0.
			Image2Statebool= true;
			// Zero scale hides the jump; Update restores the scale toward 1 over the next frames.
			image2Pos.localScale = new Vector2 (Mathf.Lerp (0f, 0f, smooth * Time.deltaTime), Mathf.Lerp (0f, 0f, smooth * Time.deltaTime));
		} else if (Image2State == 1) {
			Image2State = 2;
			Image2Statebool= false;
		}
		else if (Image2State == 0) {
			Image2State = 1;
			// Ordinary steps clear the flag so a previously wrapped image eases normally again.
			Image2Statebool= false;
		}
		// Same step for image1.
		if (Image1State == 2) {
			Image1State = 0;
			Image1Statebool= true;
			image1Pos.localScale = new Vector2 (Mathf.Lerp (0, 0, smooth * Time.deltaTime), Mathf.Lerp (0, 0, smooth * Time.deltaTime));
		} else if (Image1State == 1) {
			Image1State = 2;
			Image1Statebool= false;
		}
		else if (Image1State == 0) {
			Image1State = 1;
			Image1Statebool= false;
		}
		// Same step for image0.
		if (Image0State == 2) {
			Image0State = 0;
			Image0Statebool= true;
			image0Pos.localScale = new Vector2 (Mathf.Lerp (0f, 0f, smooth * Time.deltaTime), Mathf.Lerp (0f, 0f, smooth * Time.deltaTime));
		} else if (Image0State == 1) {
			Image0State = 2;
			Image0Statebool= false;
		}
		else if (Image0State == 0) {
			// Moving into slot 1 needs no flag, since Update always eases toward slot 1.
			Image0State = 1;
			Image0Statebool= false;
		}
	}
}
