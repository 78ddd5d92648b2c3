/*
 * Connects play to the Facebook Graph API: it posts a localized share message, logs in, and syncs
 * the player's total with the app's score list. After login, AuthCallBack stores the user id and
 * queries all app scores. ScoreCallBackFirstTime finds the player's entry and either adopts a
 * higher server total, rechecking totals and unlocked levels, or posts the local total back
 * through SetScores.
 */
using UnityEngine;
using System.Collections.Generic;
using Facebook.Unity;

public class FacebookManagerInPlay : MonoBehaviour {

	/// <summary>
	/// Holds the last parsed score list from the app-wide query.
	/// </summary>
	List<object> scoreListFirstTime;
	public ButtonsFunctions TheButtonsManager;
	// Use this for initialization
	void Start () {
	
	}
	
	public void ShareOnFaceBook(){
		WWWForm shareForm = new WWWForm();
		// Only English, Arabic and Syrian add fields; for any other language the form is posted
		// empty.
		if(StateManager.instanRef.CurrentLanguage == "English"){
		shareForm.AddField("message", "I have succeeded to complete " +   StateManager.instanRef.totalQuaretecs   + " Dubarh yet! how about You?\nDubarji is fun and challenging game with responsibilty. each person you help through the game, will be helped also on real life.To learn more about the game visit our website here:");
		shareForm.AddField("link", "http://game-site.example/en");
		}else if(StateManager.instanRef.CurrentLanguage == "Arabic"||StateManager.instanRef.CurrentLanguage == "Syrian"){
		shareForm.AddField("message", "لقد نجحت بإنجاز " +   StateManager.instanRef.totalQuaretecs   + " دوبارة حتى الآن! وأنت؟ \nلعبة دوبرجي  فيها المرح والتحدي والمسؤولية تجاه الغير، فكل شخص تقوم بمساعدته من خلال اللعبة، تكون قد ساعدته على أرض الواقع. لمعرفة المزيد عن اللعبة أو تحميلها قم بزيارة موقع اللعبة من هنا http://game-site.example/ar");
		shareForm.AddField("link", "http://game-site.example/ar");
		}
		FB.API("me/feed", HttpMethod.POST, delegate(IGraphResult result) {

		}, shareForm);    
		
	}

	public void SetScores(){
		Dictionary<string, string> scoreData = new Dictionary<string, string>();
		// The Graph API takes only an integer score, so the total is posted, for example "120".
		string data = "" +  StateManager.instanRef.totalQuaretecs;
		scoreData["score"] = data;
		FB.API("/me/scores", HttpMethod.POST, delegate(IGraphResult result){

			if(result == null){
		

			}
		}, scoreData);
	}


  	public void FBlogin(){
		FB.LogInWithReadPermissions(new List<string>(){"public_profile", "user_friends"}, AuthCallBack);
}

	void AuthCallBack(IResult result){
		if(FB.IsLoggedIn == true){
			StateManager.instanRef.userId = AccessToken.CurrentAccessToken.UserId;
			QueryScoreFirstTime();
		}

	}


	public void QueryScoreFirstTime(){

		FB.API ("/app/scores?fields=score,user", HttpMethod.GET, ScoreCallBackFirstTime);
	}

	void ScoreCallBackFirstTime(IResult result){

		object scoreData;
		// Returns without change when the response is missing or has no data entry.
		if(result == null || result.ResultDictionary == null || !result.ResultDictionary.TryGetValue("data", out scoreData)){
			return;
		}
		scoreListFirstTime = scoreData as List<object>;
		if(scoreListFirstTime == null){
			return;
		}

		foreach(object score in scoreListFirstTime){
			var entry = (Dictionary<string, object>) score;
			var user = (Dictionary<string, object>) entry["user"];

			// Entries are matched against the user id stored in AuthCallBack, and the loop stops
			// at the first match.
			if(user["id"].ToString() == StateManager.instanRef.userId ){

				// The score arrives as an object, so it is formatted to text and parsed. For
				// example, server 150 against local 120 sets the total to 150, while server 100
				// leads to posting 120.
				int serverTotal = int.Parse(string.Format("{0}", entry["score"]));
				if(serverTotal > StateManager.instanRef.totalQuaretecs ){
					StateManager.instanRef.totalQuaretecs = serverTotal;
					StateManager.instanRef.CheckForTotalQuaretecs();
					StateManager.instanRef.CheckForLevelunlocked();
				}
				else if(serverTotal <= StateManager.instanRef.totalQuaretecs ){

					SetScores();
				}
				break;
			}
		}
	}

	public void ShareWithFriends(){

	}
}
