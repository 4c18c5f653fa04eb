// Stand-in for the Facebook SDK, which is not rebuilt: no account or network is here. Init completes at
// once; Login succeeds at once unless the host has set nextLogin; Feed keeps the post and answers its id.
using System;
using System.Collections.Generic;
using Facebook;

namespace Facebook
{
	public delegate void InitDelegate();
	public delegate void HideUnityDelegate(bool isGameShown);
	public delegate void FacebookDelegate(FBResult result);
}

public class FBResult
{
	public FBResult(string text, string error = null) { Text = text; Error = error; }

	public string Error { get; }
	public string Text { get; }
	public UnityEngine.Texture2D Texture { get; }
}

public static class FB
{
	/// <summary>How the next Login answers, as the host sets it: null logs in, "cancel" stays logged out, any other text fails with it.</summary>
	public static string nextLogin;
	public static readonly List<string> posts = new List<string>();

	public static bool IsInitialized { get; private set; }
	public static bool IsLoggedIn { get; private set; }

	public static void Init(InitDelegate onInitComplete, HideUnityDelegate onHideUnity)
	{
		IsInitialized = true;
		onInitComplete();
	}

	public static void Login(string scope, FacebookDelegate callback)
	{
		string answer = nextLogin;
		nextLogin = null;
		IsLoggedIn = answer == null;
		Console.WriteLine("Facebook: login for " + scope + (IsLoggedIn ? " done" : " not done: " + answer));
		bool failed = answer != null && answer != "cancel";
		callback(new FBResult(failed ? null : "{\"is_logged_in\":" + (IsLoggedIn ? "true" : "false") + "}", failed ? answer : null));
	}

	public static void Logout()
	{
		IsLoggedIn = false;
		Console.WriteLine("Facebook: logged out");
	}

	public static void Feed(string toId = "", string link = "", string linkName = "", string linkCaption = "", string linkDescription = "", string picture = "",
	                        string mediaSource = "", string actionName = "", string actionLink = "", string reference = "",
	                        Dictionary<string, string[]> properties = null, FacebookDelegate callback = null)
	{
		posts.Add(linkDescription);
		string id = "post_" + posts.Count;
		Console.WriteLine("Facebook: posted " + id + ": " + linkDescription);
		callback?.Invoke(new FBResult("{\"id\":\"" + id + "\"}"));
	}
}
