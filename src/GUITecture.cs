/*
 * Swaps this object's GUITexture between two textures based on touches: secondary when a touch
 * begins on it, primary when a touch lies outside.
 */
using UnityEngine;

public class GUITecture : MonoBehaviour
{
    private StateManager manager;
    private GUITexture gui;
    public Texture2D primary;
    public Texture2D secondary;
    void Start()
    {
        gui = gameObject.GetComponent<GUITexture>();
    }
    void Update()
    {
        if (Input.touchCount > 0)
        {
            //To go through multiple touches
            for (int t = 0; t < Input.touchCount; ++t)
            {
                //get the specific touch 
                Touch touch = Input.GetTouch(t);

                if (touch.phase == TouchPhase.Began && GetComponent<GUITexture>().HitTest(touch.position))
                {
                    GetComponent<GUITexture>().texture = secondary;
                }
                else if (!GetComponent<GUITexture>().HitTest(touch.position))
                {
                    GetComponent<GUITexture>().texture = primary;
                }


            }
        }
    }



}
