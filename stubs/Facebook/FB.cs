// Stand-in for the Facebook SDK, not the SDK: the static entry point the sign-in scripts call.
using System;
using Facebook;
using UnityEngine;

public delegate void InitDelegate();

public delegate void FacebookDelegate(FBResult result);

public static class FB
{
    static IFacebook facebook;
    static InitDelegate onInitComplete;

    public static bool IsLoggedIn => facebook != null && facebook.IsLoggedIn;
    public static string UserId => facebook != null ? facebook.UserId : "";

    // The platform's loader is created on the SDK object; when it starts it hands its IFacebook back.
    // A later Init, after a scene load, finds that platform live on the kept object and reuses it.
    public static void Init(InitDelegate onInitComplete)
    {
        FB.onInitComplete = onInitComplete;
        if (facebook is UnityEngine.Object live && live) facebook.Init(onInitComplete);
        else FBComponentFactory.GetComponent<IOSFacebookLoader>(IfNotExist.AddNew);
    }

    public static void Login(string scope, FacebookDelegate callback) => facebook.Login(scope, callback);

    public static void API(string query, HttpMethod method, FacebookDelegate callback) => facebook.API(query, method, callback);

    public static void Logout() => facebook.Logout();

    public abstract class CompiledFacebookLoader : MonoBehaviour
    {
        protected abstract IFacebook fb { get; }

        void Start()
        {
            facebook = fb;
            facebook.Init(onInitComplete);
        }
    }
}

public class FBResult
{
    public FBResult(string text, string error = null)
    {
        Text = text;
        Error = error;
    }

    public string Text { get; }
    public string Error { get; }
}

public static class Util
{
    public static void Log(string message) => Console.WriteLine(message);
}
