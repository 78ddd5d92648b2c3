using UnityEngine;

/// <summary>
/// Sits on the "ID" child of a friend row of the invite panel and holds that friend's id, which
/// InviteManager collects for the invitation.
/// </summary>
public class StringForId : MonoBehaviour {
	public string StringIdForInvite;
}
