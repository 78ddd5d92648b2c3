/*
 * Keeps a sprite's sorting layer in step with its depth: OnEnable starts a repeating Check every
 * 0.05 seconds, and Check maps the z position to one of three back-obstacle layers.
 */
using UnityEngine;

public class ObstacleSpriteLayerCharc : MonoBehaviour {
 
 public SpriteRenderer sRenderer;



  void OnEnable () {

      if (sRenderer==null)
      {
      	sRenderer = gameObject.GetComponent<SpriteRenderer>();
      }


                    // Cancelling first keeps repeated enables from stacking a second repeating
                    // call.
                    if(IsInvoking("Check"))
                    {
                        CancelInvoke("Check");
                    }
 
                        InvokeRepeating("Check",0,0.05f);


     
     

  }

  void Check () {

   
             
        

	     // z strictly between -2 and 2 gives BackObstacles2; z of exactly -2 or 2 matches no
	     // branch and keeps the current layer.
	     if (this.gameObject.transform.position.z  < 2)
	     {
			    if (gameObject.transform.position.z > -2)
			    {
		     	     if(sRenderer.sortingLayerName != "BackObstacles2")
				     {
				     sRenderer.sortingLayerName = "BackObstacles2";
				      


				     }
			 	 }
		  }

		  if (gameObject.transform.position.z < -2)
		  {
		  	   if(sRenderer.sortingLayerName != "BackObstacles1")
		     {
		     sRenderer.sortingLayerName = "BackObstacles1";
		      

	      	 }
		  } 
		     
		  else if (gameObject.transform.position.z > 2)
		  {
		  	  if(sRenderer.sortingLayerName != "BackObstacles3")
		     {
		     sRenderer.sortingLayerName = "BackObstacles3";
		     

	      	 }
		  }   

		} 


	}
