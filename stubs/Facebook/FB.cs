// Stand-in for the Facebook SDK's entry point (FB), its Graph API call and app-request dialog, and
// the access token of the signed-in user. No network: the Graph API answers from what was posted
// here, kept in memory (scores, feed), and lists the friends the host set. Nobody is logged in
// until the host logs in through FB.StandInLogIn, or the login dialog logs in FB.StandInLoginUser.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using UnityEngine;

namespace Facebook.Unity
{
	public enum HttpMethod
	{
		GET,
		POST
	}

	public class AccessToken
	{
		/// <summary>The token of the logged-in user; null while nobody is logged in.</summary>
		public static AccessToken CurrentAccessToken { get; internal set; }
		public string UserId { get; internal set; }
	}

	public static class FB
	{
		/// <summary>stand-in only: one POST as the caller sent it; Error is null when the Graph API took it.</summary>
		public class StandInPost
		{
			public string Path;
			public string UserId;
			public Dictionary<string, string> Fields;
			public string Error;
		}

		/// <summary>stand-in only: one app request as it was sent.</summary>
		public class StandInAppRequest
		{
			public string Message;
			public List<string> To;
			public string Data;
			public string Title;
		}

		/// <summary>stand-in only: every POST made through FB.API, in order.</summary>
		public static readonly List<StandInPost> StandInPosts = new List<StandInPost>();
		/// <summary>stand-in only: every app request sent through FB.AppRequest, in order.</summary>
		public static readonly List<StandInAppRequest> StandInAppRequests = new List<StandInAppRequest>();
		/// <summary>stand-in only: the logged-in player's friends who can be invited, id -> name, in order.</summary>
		public static readonly List<KeyValuePair<string, string>> StandInInvitableFriends = new List<KeyValuePair<string, string>>();

		static readonly Dictionary<string, string> names = new Dictionary<string, string>();
		static readonly Dictionary<string, long> scores = new Dictionary<string, long>();
		static int lastId;

		public static bool IsLoggedIn { get { return AccessToken.CurrentAccessToken != null; } }

		/// <summary>stand-in only: the player logs in as this user.</summary>
		public static void StandInLogIn(string userId, string userName = "")
		{
			names[userId] = userName;
			AccessToken.CurrentAccessToken = new AccessToken { UserId = userId };
		}

		/// <summary>stand-in only: the user whom the login dialog logs in; with nobody named the dialog is cancelled.</summary>
		public static string StandInLoginUser;

		public static void LogInWithReadPermissions(IEnumerable<string> permissions, FacebookDelegate<ILoginResult> callback)
		{
			if (StandInLoginUser == null)
			{
				callback(Result.Cancel());
				return;
			}
			StandInLogIn(StandInLoginUser);
			callback(Answer("user_id", StandInLoginUser));
		}

		/// <summary>stand-in only: the player logs out.</summary>
		public static void StandInLogOut()
		{
			AccessToken.CurrentAccessToken = null;
		}

		/// <summary>stand-in only: nobody logged in, nothing posted, no scores kept.</summary>
		public static void StandInReset()
		{
			AccessToken.CurrentAccessToken = null;
			StandInLoginUser = null;
			StandInPosts.Clear();
			StandInAppRequests.Clear();
			StandInInvitableFriends.Clear();
			names.Clear();
			scores.Clear();
			lastId = 0;
		}

		public static void API(string query, HttpMethod method, FacebookDelegate<IGraphResult> callback, WWWForm formData)
		{
			var fields = new Dictionary<string, string>();
			string body = formData == null || formData.data == null ? "" : Encoding.UTF8.GetString(formData.data);
			foreach (var pair in body.Split('&', StringSplitOptions.RemoveEmptyEntries))
			{
				string[] kv = pair.Split('=', 2);
				fields[Unescape(kv[0])] = kv.Length > 1 ? Unescape(kv[1]) : "";
			}
			API(query, method, callback, fields);
		}

		public static void API(string query, HttpMethod method, FacebookDelegate<IGraphResult> callback = null, IDictionary<string, string> formData = null)
		{
			// The query string's parameters count like posted fields.
			string[] parts = query.Split('?', 2);
			string path = parts[0].Trim('/');
			var fields = new Dictionary<string, string>();
			if (parts.Length > 1)
			{
				foreach (var pair in parts[1].Split('&', StringSplitOptions.RemoveEmptyEntries))
				{
					string[] kv = pair.Split('=', 2);
					fields[Unescape(kv[0])] = kv.Length > 1 ? Unescape(kv[1]) : "";
				}
			}
			if (formData != null)
			{
				foreach (var kv in formData)
				{
					fields[kv.Key] = kv.Value;
				}
			}

			Result result = Graph(path, method, fields);
			if (method == HttpMethod.POST)
			{
				StandInPosts.Add(new StandInPost { Path = path, UserId = IsLoggedIn ? AccessToken.CurrentAccessToken.UserId : null, Fields = fields, Error = result.Error });
			}
			if (callback != null)
			{
				callback(result);
			}
		}

		static Result Graph(string path, HttpMethod method, Dictionary<string, string> fields)
		{
			if (!IsLoggedIn)
			{
				return Result.Failed("An active access token must be used to query information about the current user.");
			}
			string me = AccessToken.CurrentAccessToken.UserId;
			if (method == HttpMethod.POST && path == "me/feed")
			{
				if (!fields.ContainsKey("message") && !fields.ContainsKey("link"))
				{
					return Result.Failed("(#100) Either a link or a message must be supplied.");
				}
				lastId++;
				return Answer("id", me + "_" + lastId);
			}
			if (method == HttpMethod.POST && path == "me/scores")
			{
				long score;
				if (!fields.ContainsKey("score") || !long.TryParse(fields["score"], out score))
				{
					return Result.Failed("(#100) Param score must be an integer.");
				}
				scores[me] = score;
				return Answer("success", true);
			}
			if (method == HttpMethod.GET && (path == "me/scores" || path == "app/scores"))
			{
				var data = new List<object>();
				foreach (var kv in scores.OrderByDescending(kv => kv.Value))
				{
					if (path == "app/scores" || kv.Key == me)
					{
						var user = new Dictionary<string, object> { { "id", kv.Key }, { "name", names[kv.Key] } };
						data.Add(new Dictionary<string, object> { { "score", kv.Value }, { "user", user } });
					}
				}
				return Answer("data", data);
			}
			if (method == HttpMethod.GET && path == "me/invitable_friends")
			{
				var data = new List<object>();
				foreach (var kv in StandInInvitableFriends)
				{
					data.Add(new Dictionary<string, object> { { "id", kv.Key }, { "name", kv.Value } });
				}
				return Answer("data", data);
			}
			return Result.Failed("(#803) Unsupported " + method + " request: /" + path);
		}

		/// <summary>
		/// Sends the request to the given ids as if the player confirmed the dialog; with no ids
		/// given there is nobody to choose in the dialog, so it is cancelled.
		/// </summary>
		public static void AppRequest(string message, IEnumerable<string> to, IEnumerable<object> filters, IEnumerable<string> excludeIds, int? maxRecipients, string data, string title, FacebookDelegate<IAppRequestResult> callback)
		{
			Result result;
			List<string> ids = to == null ? new List<string>() : to.ToList();
			if (!IsLoggedIn)
			{
				result = Result.Failed("An active access token must be used to send app requests.");
			}
			else if (ids.Count == 0)
			{
				result = Result.Cancel();
			}
			else
			{
				lastId++;
				string request = lastId.ToString();
				StandInAppRequests.Add(new StandInAppRequest { Message = message, To = ids, Data = data, Title = title });
				result = new Result { RequestID = request, To = ids, ResultDictionary = new Dictionary<string, object> { { "request", request }, { "to", string.Join(",", ids) } } };
			}
			if (callback != null)
			{
				callback(result);
			}
		}

		static Result Answer(string key, object value)
		{
			return new Result { ResultDictionary = new Dictionary<string, object> { { key, value } } };
		}

		static string Unescape(string s)
		{
			return Uri.UnescapeDataString(s.Replace('+', ' '));
		}
	}
}
