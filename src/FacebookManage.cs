using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;
using Facebook.Unity;

/// <summary>
/// Facebook invitations: lists the friends who can be invited as rows of the invite panel
/// (HowManyInvitation counts them) and sends the invitation to the ids InviteManager collected. An
/// invitation sent pays through the free store.
/// </summary>
public class FacebookManage : MonoBehaviour {

	public int HowManyInvitation;
	// A row: its first child holds "Toggle" and "ID" (StringForId), and a Text for the name.
	public GameObject FriendRow;
	public Transform FriendsPanel;
	public string InviteTitle = "Invite friends";
	public string InviteMessage = "Come and play with me!";

	void Start () {
		if(FB.IsLoggedIn){
			FB.API("me/invitable_friends?fields=id,name", HttpMethod.GET, FriendsCallBack);
		}
	}

	void FriendsCallBack(IGraphResult result){
		object friendsData;
		if(result.ResultDictionary == null || !result.ResultDictionary.TryGetValue("data", out friendsData)){
			return;
		}
		foreach(object friend in (List<object>)friendsData){
			Dictionary<string, object> entry = (Dictionary<string, object>)friend;
			GameObject row = (GameObject)Instantiate(FriendRow);
			row.transform.SetParent(FriendsPanel, false);
			row.transform.GetChild(0).FindChild("ID").GetComponent<StringForId>().StringIdForInvite = entry["id"].ToString();
			row.GetComponentInChildren<Text>().text = entry["name"].ToString();
			HowManyInvitation++;
		}
	}

	public void InviteFriendsNow(List<string> TheIds){
		FB.AppRequest(InviteMessage, TheIds, null, null, null, "", InviteTitle, InviteCallBack);
	}

	void InviteCallBack(IAppRequestResult result){
		if(result.Cancelled || !string.IsNullOrEmpty(result.Error) || result.To == null){
			return;
		}
		int invited = 0;
		foreach(string id in result.To){
			invited++;
		}
		if(invited > 0){
			StateManager.instanRef.theFreeStoreUIs.InviteDone(invited);
		}
	}
}
