/*
 * Touch-driven play button that loads "LoadingScene" when a press begins and ends on its
 * GUITexture. It drives the Pressed parameter on the parent's animator for the visual state.
 */
using UnityEngine;

public class PlayButton : MonoBehaviour
{

    private StateManager manager;
    private GUITexture gui;
    public string WhereToPress;
    void Start()
    {
        gui = gameObject.GetComponent<GUITexture>();
    }

    bool Hiten;
    public GameObject father;
    void Update()
    {
        if (Input.touchCount > 0)
        {
            //To go through multiple touches
            for (int t = 0; t < Input.touchCount; ++t)
            {
                //get the specific touch 
                Touch touch = Input.GetTouch(t);
                // A completed press clears Played, sets the time scale back to 1 and clears the
                // pressed animation before loading the scene.
                if (touch.phase == TouchPhase.Ended && GetComponent<GUITexture>().HitTest(touch.position) && Hiten == true)
                {
                    Hiten = false;
                    StateManager.instanRef.Played = false;
                    Time.timeScale = 1;
                    father.GetComponent<Animator>().SetBool("Pressed", false);
                    Application.LoadLevel("LoadingScene");
                }
                else if (touch.phase == TouchPhase.Began && GetComponent<GUITexture>().HitTest(touch.position))
                {
                    Hiten = true;
                    father.GetComponent<Animator>().SetBool("Pressed", true);
                }
                else if (!GetComponent<GUITexture>().HitTest(touch.position) && Hiten == false)
                {
                    father.GetComponent<Animator>().SetBool("Pressed", false);
                }
                else if (!GetComponent<GUITexture>().HitTest(touch.position) && Hiten == true && touch.phase != TouchPhase.Ended)
                {
                    father.GetComponent<Animator>().SetBool("Pressed", false);
                }
                else if (Hiten == true && !GetComponent<GUITexture>().HitTest(touch.position) && touch.phase == TouchPhase.Ended)
                {
                    Hiten = false;
                }
            }
        }
    }

}
