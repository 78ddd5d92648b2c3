/*
 * Randomly restyles a building set each time it is enabled. It rolls whether buildings and astooh
 * pieces look dark or bright, and picks a cliff or straight shape for each side. The edit flags
 * can force the shape on either side. The matching meshes are swapped into the side and middle
 * mesh filters. The astooh colliders are then rebuilt from those meshes. Finally, the rope and
 * wall-climb objects that fit the chosen right and left shapes are switched on or off.
 */
using UnityEngine;

public class BuildingManager : MonoBehaviour {
	/// <summary>
	/// Editor overrides for the side shapes. On each side the straight flag is tested first, so it
	/// wins when both are set; with neither set, the shape is random.
	/// </summary>
	public bool rightStraightEdit, rightCliffEdit, LeftStraightEdit, LeftCliffEdit;
	public MeshFilter[] LeftCliffBuildings, RightCliffBuildings, MiddleBuildings, LeftCliffAstooh, RightCliffAstooh,MiddleAtooh;
	public DamasColliderManager[] AstoohColiders;
	public GameObject StraightStuck,CliffStuck,LeftWallClimbStraight,LeftWallClimbCliff;
	/// <summary>
	/// These hold the results of the last OnEnable roll, so they can be read until the next enable.
	/// </summary>
	public bool DarkBuildings, DarkAstooh,RightCliffType, LeftCliffType;
	
	/// <summary>
	/// Cliff meshes are per side, but one straight mesh pair serves both sides and the middle.
	/// </summary>
	public Mesh WithRightCliffDarkBuilding, WithRightCliffBrightBuilding, WithLeftCliffDarkBuilding, WithLeftCliffBrightBuilding,
	WithRightCliffDarkAstooh, WithRightCliffBrightAstooh, WithLeftCliffDarkAstooh, WithLeftCliffBrightAstooh,
	DarkStraightBuilding,BrightStraightBuilding,DarkStraightAstooh,BrightStraightAstoh;

	void Start () {
	
	}

	void OnEnable () {
		// Random.value > 0.5f gives about even odds; buildings and astooh are rolled separately,
		// so dark buildings can pair with bright astooh.
		if(Random.value > 0.5f){
			DarkBuildings = true;
		}else{
			DarkBuildings = false;
		}
		
		if(Random.value > 0.5f){
			DarkAstooh = true;
		}else{
			DarkAstooh = false;
		}
		
		if(LeftStraightEdit){
			LeftCliffType = false;
		}else if(LeftCliffEdit){
			LeftCliffType = true;
		}else if(Random.value > 0.5f){
			LeftCliffType = true;
		}else{
			LeftCliffType = false;
		}

		if(rightStraightEdit){
			RightCliffType = false;
		}else if(rightCliffEdit){
			RightCliffType = true;
		}else if(Random.value > 0.5f){
			RightCliffType = true;
		}else{
			RightCliffType = false;
		}

		// The straight branch reuses the same LeftCliff arrays and only swaps in straight meshes.
		// Unlike the middle arrays, these side arrays are not checked for null entries.
		if(LeftCliffType){
			//Left Cliff Building
			if (DarkBuildings) {
				foreach (MeshFilter Lc in LeftCliffBuildings) {
					Lc.mesh = WithLeftCliffDarkBuilding;
				}
			} else {
				foreach (MeshFilter Lc in LeftCliffBuildings) {
					Lc.mesh = WithLeftCliffBrightBuilding;
				}
			}
			if (DarkAstooh) {
				foreach (MeshFilter Lc in LeftCliffAstooh) {
					Lc.mesh = WithLeftCliffDarkAstooh;
				}
			} else {
				foreach (MeshFilter Lc in LeftCliffAstooh) {
					Lc.mesh = WithLeftCliffBrightAstooh;
				}
			}
		}else{
			//Left Straight Building
			if (DarkBuildings) {
				foreach (MeshFilter Ls in LeftCliffBuildings) {
					Ls.mesh = DarkStraightBuilding;
				}
			} else {
				foreach (MeshFilter Ls in LeftCliffBuildings) {
					Ls.mesh = BrightStraightBuilding;
				}
			}
			if (DarkAstooh) {
				foreach (MeshFilter Ls in LeftCliffAstooh) {
					Ls.mesh = DarkStraightAstooh;
				}
			} else {
				foreach (MeshFilter Ls in LeftCliffAstooh) {
					Ls.mesh = BrightStraightAstoh;
				}
			}
		}

		if(RightCliffType){
			//Right Cliff Building
			if (DarkBuildings) {
				foreach (MeshFilter Rc in RightCliffBuildings) {
					Rc.mesh = WithRightCliffDarkBuilding;
				}
			} else {
				foreach (MeshFilter Rc in RightCliffBuildings) {
					Rc.mesh = WithRightCliffBrightBuilding;
				}
			}
			if (DarkAstooh) {
				foreach (MeshFilter Rc in RightCliffAstooh) {
					Rc.mesh = WithRightCliffDarkAstooh;
				}
			} else {
				foreach (MeshFilter Rc in RightCliffAstooh) {
					Rc.mesh = WithRightCliffBrightAstooh;
				}
			}
		}else{
			//Right Straight Building
			if (DarkBuildings) {
				foreach (MeshFilter Rs in RightCliffBuildings) {
					Rs.mesh = DarkStraightBuilding;
				}
			} else {
				foreach (MeshFilter Rs in RightCliffBuildings) {
					Rs.mesh = BrightStraightBuilding;
				}
			}
			if (DarkAstooh) {
				foreach (MeshFilter Rs in RightCliffAstooh) {
					Rs.mesh = DarkStraightAstooh;
				}
			} else {
				foreach (MeshFilter Rs in RightCliffAstooh) {
					Rs.mesh = BrightStraightAstoh;
				}
			}
		}

		//Setting Middle Buildings
		if (DarkBuildings) {
			// The middle pieces are always straight, and only the dark or bright roll applies to
			// them.
			foreach(MeshFilter Ms in MiddleBuildings){
				if(Ms != null){
					Ms.mesh = DarkStraightBuilding;
				}
			}
		} else {
			foreach(MeshFilter Ms in MiddleBuildings){
				if(Ms != null){
					Ms.mesh = BrightStraightBuilding;
				}
			}
		}
		//Setting Middle Astooh
		if (DarkAstooh) {
			foreach(MeshFilter a in MiddleAtooh){
				if(a != null){
					a.mesh = DarkStraightAstooh;
				}
			}
		} else {
			foreach(MeshFilter a in MiddleAtooh){
				if(a != null){
					a.mesh = BrightStraightAstoh;
				}
			}
		}

		// This runs after every mesh swap, so each collider copies its filter's new mesh; run
		// earlier, it would copy the mesh from the previous enable.
		foreach(DamasColliderManager Coli in AstoohColiders){
			if(Coli != null){
			Coli.MeshColliders ();
			}
		}
		//Stuck Rope Switcher
		if(RightCliffType){
			if(StraightStuck != null && StraightStuck.activeInHierarchy){
				StraightStuck.SetActive (false);
			}
			if(CliffStuck != null && !CliffStuck.activeInHierarchy){
				CliffStuck.SetActive (true);
			}
		}else if(!RightCliffType){
			if(StraightStuck != null && !StraightStuck.activeInHierarchy){
				StraightStuck.SetActive (true);
			}
			if(CliffStuck != null && CliffStuck.activeInHierarchy){
				CliffStuck.SetActive (false);
			}
		}
		// The left shape chooses between the two wall-climb variants in the same way.
		if(LeftCliffType){
			if(LeftWallClimbCliff != null && !LeftWallClimbCliff.activeInHierarchy){
				LeftWallClimbCliff.SetActive(true);
			}
			if(LeftWallClimbStraight != null && LeftWallClimbStraight.activeInHierarchy){
				LeftWallClimbStraight.SetActive (false);
			}
		}else{
			if(LeftWallClimbCliff != null && LeftWallClimbCliff.activeInHierarchy){
				LeftWallClimbCliff.SetActive (false);
			}
			if(LeftWallClimbStraight != null && !LeftWallClimbStraight.activeInHierarchy){
				LeftWallClimbStraight.SetActive (true);
			}
		}
	}
}
