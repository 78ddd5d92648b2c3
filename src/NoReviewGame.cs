/*
 * Touch-driven button on a GUITexture that clears ReviewCheck when a press starts and ends on it.
 * Hiten records that the current press began on the texture.
 */
using UnityEngine;

public class NoReviewGame : MonoBehaviour
{

    private StateManager manager;
    private GUITexture gui;
    public Texture2D primary;
    public Texture2D secondary;
    bool Hiten;
    void Start()
    {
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

                // A press that began here and ends here resets the look, clears Hiten and sets
                // ReviewCheck to false.
                if (touch.phase == TouchPhase.Ended && GetComponent<GUITexture>().HitTest(touch.position) && Hiten)
                {
                    GetComponent<GUITexture>().texture = primary;
                    Hiten = false;
                    StateManager.instanRef.ReviewCheck = false ;
                }
                else if (touch.phase == TouchPhase.Began && GetComponent<GUITexture>().HitTest(touch.position))
                {
                    Hiten = true;
                    GetComponent<GUITexture>().texture = secondary;
                }
                else if (!GetComponent<GUITexture>().HitTest(touch.position) && !Hiten)
                {
                    GetComponent<GUITexture>().texture = primary;
                }
                else if (!GetComponent<GUITexture>().HitTest(touch.position) && Hiten && touch.phase != TouchPhase.Ended)
                {
                    GetComponent<GUITexture>().texture = secondary;
                }
                else if (Hiten && !GetComponent<GUITexture>().HitTest(touch.position) && touch.phase == TouchPhase.Ended)
                {
                    Hiten = false;
                    GetComponent<GUITexture>().texture = primary;
                }

            }
        }
    }
}
