// Sign-in stand-ins for the Prime31 Facebook and Twitter plug-ins for Android, not their code: no
// service is reached. Logging in always succeeds; a post or share is logged.
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public static class FacebookAndroid
{
	static bool session;

	public static void init(bool printDebug)
	{
	}

	public static bool isSessionValid()
	{
		return session;
	}

	public static void loginWithReadPermissions(string[] permissions)
	{
		session = true;
		Debug.Log("Facebook: logged in with " + string.Join(", ", permissions));
	}

	public static void showFacebookShareDialog(Dictionary<string, object> parameters)
	{
		Debug.Log("Facebook: shared " + string.Join("; ", parameters.Select(p => p.Key + "=" + p.Value)));
	}
}

public static class TwitterAndroid
{
	static bool loggedIn;

	public static void init(string consumerKey, string consumerSecret)
	{
	}

	public static bool isLoggedIn()
	{
		return loggedIn;
	}

	public static void showLoginDialog()
	{
		loggedIn = true;
		Debug.Log("Twitter: logged in");
	}

	public static void postStatusUpdate(string status)
	{
		Debug.Log("Twitter: posted " + status);
	}
}
