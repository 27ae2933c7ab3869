// Stand-in for the Facebook SDK, not the SDK: the platform side, with a stand-in user and no network.
using System.Collections.Generic;
using System.Text.Json;
using UnityEngine;

namespace Facebook
{
    public enum HttpMethod { GET }

    public enum IfNotExist { AddNew, ReturnNull }

    public interface IFacebook
    {
        bool IsLoggedIn { get; }
        string UserId { get; }
        void Init(InitDelegate onInitComplete);
        void Login(string scope, FacebookDelegate callback);
        void API(string query, HttpMethod method, FacebookDelegate callback);
        void Logout();
    }

    public static class FBComponentFactory
    {
        static GameObject sdkObject;

        // The component of that type on the one SDK object, kept across scene loads.
        public static T GetComponent<T>(IfNotExist ifNotExist) where T : Component, new()
        {
            if (sdkObject == null)
            {
                sdkObject = new GameObject("FacebookSDK");
                Object.DontDestroyOnLoad(sdkObject);
            }
            var component = sdkObject.GetComponent<T>();
            return component == null && ifNotExist == IfNotExist.AddNew ? sdkObject.AddComponent<T>() : component;
        }
    }

    public class IOSFacebook : MonoBehaviour, IFacebook
    {
        /// <summary>The user a login signs in, set by the host; with none, a login is cancelled.</summary>
        public static string StandInUserId, StandInFirstName;

        public bool IsLoggedIn { get; private set; }
        public string UserId { get; private set; } = "";

        public void Init(InitDelegate onInitComplete) => onInitComplete();

        public void Login(string scope, FacebookDelegate callback)
        {
            IsLoggedIn = StandInUserId != null;
            UserId = StandInUserId ?? "";
            callback(new FBResult(""));
        }

        public void API(string query, HttpMethod method, FacebookDelegate callback)
        {
            if (query == "/me?fields=first_name")
                callback(new FBResult(JsonSerializer.Serialize(new Dictionary<string, string> { ["first_name"] = StandInFirstName, ["id"] = UserId })));
            else
                callback(new FBResult("", "Unsupported query: " + query));
        }

        public void Logout()
        {
            IsLoggedIn = false;
            UserId = "";
        }
    }
}
