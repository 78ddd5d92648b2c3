/*
 * Sets every Image in TheImages to the Trans or the Solid color; an empty array changes nothing.
 */
using UnityEngine;
using UnityEngine.UI;

public class MakeTransInStore : MonoBehaviour {


	public Color Solid;
	public Color Trans;

	public Image[] TheImages;



	public void MakeTrans () {
		foreach (Image renderer in TheImages)
		{
			renderer.GetComponent<Image>().color = Trans;
		}
	}

	public void MakeSolid (){
		foreach (Image renderer in TheImages)
		{
			renderer.GetComponent<Image>().color = Solid;
		}
	}

}
