/*
 * On Start and on each enable, sets a particle renderer's sorting layer from its z, using the same
 * three bands as the obstacle sprites; ExecuteInEditMode also runs this in the editor.
 */
using UnityEngine;

[ExecuteInEditMode ()]
public class ParticlesSpriteLayer : MonoBehaviour {
 
 public ParticleSystemRenderer sRenderer;



  void Start () {

     Check ();

  }

  void OnEnable () {

      Check ();

  }

  void Check () {


            if (sRenderer==null)
      		{
      			sRenderer = gameObject.GetComponent<ParticleSystemRenderer>();
      		}

		   // z of exactly -2 or 2 matches no branch, so the layer stays unchanged.
		   if (this.gameObject.transform.position.z  < 2)
		   {
				  if (gameObject.transform.position.z > -2)
				  {
			     	
			     sRenderer.sortingLayerName = "BackObstacles2";
				       
			 	 }
		  }

			  if (gameObject.transform.position.z < -2)
			  {
			  	 
			     sRenderer.sortingLayerName = "BackObstacles1";
			  } 
			     
			  else if (gameObject.transform.position.z > 2)
			  {
			  	
			     sRenderer.sortingLayerName = "BackObstacles3";
			  }   

  	}


}
