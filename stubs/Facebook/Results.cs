// Stand-in for the Facebook SDK's result types: the callback delegate and the results a Graph API
// call, the login dialog or an app-request dialog hands back.
using System.Collections.Generic;

namespace Facebook.Unity
{
	public delegate void FacebookDelegate<in T>(T result) where T : IResult;

	public interface IResult
	{
		/// <summary>The parsed answer; for an error, a dictionary holding "error".</summary>
		IDictionary<string, object> ResultDictionary { get; }
		/// <summary>Null on success.</summary>
		string Error { get; }
		bool Cancelled { get; }
	}

	public interface IGraphResult : IResult
	{
	}

	public interface ILoginResult : IResult
	{
	}

	public interface IAppRequestResult : IResult
	{
		string RequestID { get; }
		/// <summary>The ids the request was sent to.</summary>
		IEnumerable<string> To { get; }
	}

	class Result : IGraphResult, ILoginResult, IAppRequestResult
	{
		public IDictionary<string, object> ResultDictionary { get; set; }
		public string Error { get; set; }
		public bool Cancelled { get; set; }
		public string RequestID { get; set; }
		public IEnumerable<string> To { get; set; }

		/// <summary>The player closed the dialog.</summary>
		public static Result Cancel()
		{
			return new Result { Cancelled = true, ResultDictionary = new Dictionary<string, object> { { "cancelled", true } } };
		}

		public static Result Failed(string message)
		{
			var error = new Dictionary<string, object> { { "message", message }, { "type", "OAuthException" } };
			return new Result { Error = message, ResultDictionary = new Dictionary<string, object> { { "error", error } } };
		}
	}
}
