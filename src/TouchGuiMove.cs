/*
 * Scrolls a UI element vertically by moving its RectTransform pivot with touch drags. Update
 * rewrites the pivot from PosX and PosY every frame, then adds each moving touch's vertical delta
 * to PosY.
 */
using UnityEngine;
using UnityEngine.UI;
public class TouchGuiMove : MonoBehaviour {
	public float PosY;
	public float UpperBorder;
	public float DownerBorder;
	public float PosX = 0.5f;
	void Start () {
		GetComponent<RectTransform>().pivot=new Vector2(PosX,PosY);
		PosX = 0.5f;
	}
	
	// Update is called once per frame

	void Update () {
		GetComponent<RectTransform>().pivot=new Vector2(PosX,PosY);
		if (Input.touchCount > 0) {
			for (int i = 0; i < Input.touchCount; ++i) {
				Touch touch = Input.GetTouch (i);
				if (touch.phase == TouchPhase.Moved) {
					if(GetComponent<RectTransform>().anchoredPosition.y >=DownerBorder	&&
					   		GetComponent<RectTransform>().anchoredPosition.y <=UpperBorder	){
			// Example: a drag of 50 pixels adds 0.5 to PosY. Inside the borders any drag counts;
			// past a border, only a drag back toward the range counts.
			PosY+=touch.deltaPosition.y/100f;
					}else if(gameObject.transform.localPosition.y>UpperBorder	&&
					   		touch.deltaPosition.y<0	){
					PosY+=touch.deltaPosition.y/100f;
					}else if(gameObject.transform.localPosition.y<DownerBorder	&&
					   		touch.deltaPosition.y>0	){
						PosY+=touch.deltaPosition.y/100f;
					}
					}
				}
			}
		}
	}
