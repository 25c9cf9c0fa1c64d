// Plain stand-in for the Facebook SDK for Unity (a sign-in and share service): no network. The login
// answers with the user that the host set, or cancelled when none is set; Init logs that user in when
// the host says the device kept a login from an earlier run; API answers from that user.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

namespace Facebook.Unity
{
    public delegate void InitDelegate();

    public delegate void HideUnityDelegate(bool isUnityShown);

    public delegate void FacebookDelegate<T>(T result) where T : IResult;

    public enum HttpMethod { GET }

    public interface IResult
    {
        string Error { get; }
        IDictionary<string, object> ResultDictionary { get; }
    }

    public interface ILoginResult : IResult { }

    public interface IGraphResult : IResult
    {
        Texture2D Texture { get; }
    }

    public interface IShareResult : IResult { }

    internal class Result : ILoginResult, IGraphResult, IShareResult
    {
        public string Error { get; set; }
        public IDictionary<string, object> ResultDictionary { get; set; } = new Dictionary<string, object>();
        public Texture2D Texture { get; set; }
    }

    public static class FB
    {
        internal static string user;
        internal static bool savedLogin;
        internal static List<string> permissions = new List<string>();
        internal static readonly List<Uri> shared = new List<Uri>();

        public static bool IsInitialized { get; internal set; }
        public static bool IsLoggedIn { get; internal set; }

        public static void Init(InitDelegate onInitComplete, HideUnityDelegate onHideUnity)
        {
            IsInitialized = true;
            IsLoggedIn = savedLogin && user != null;
            onInitComplete();
        }

        public static void ActivateApp() { }

        public static void LogInWithReadPermissions(IEnumerable<string> permissions, FacebookDelegate<ILoginResult> callback)
        {
            IsLoggedIn = user != null;
            FB.permissions = IsLoggedIn ? permissions.ToList() : new List<string>();
            var result = new Result();
            if (!IsLoggedIn) result.ResultDictionary["cancelled"] = true;
            callback(result);
        }

        public static void API(string query, HttpMethod method, FacebookDelegate<IGraphResult> callback, IDictionary<string, string> formData)
        {
            var result = new Result();
            if (!IsLoggedIn) result.Error = "not logged in";
            else if (query.StartsWith("me/picture"))
            {
                var args = query.Substring(query.IndexOf('?') + 1).Split('&').Select(p => p.Split('=')).ToDictionary(p => p[0], p => p[1]);
                result.Texture = new Texture2D(int.Parse(args["width"]), int.Parse(args["height"]));
            }
            else if (query.StartsWith("me/?fields=")) result.ResultDictionary[query.Substring("me/?fields=".Length)] = user;
            else result.Error = "unknown query " + query;
            callback(result);
        }

        public static void ShareLink(Uri contentURL, string contentTitle, string contentDescription, Uri photoURL, FacebookDelegate<IShareResult> callback)
        {
            shared.Add(contentURL);
            var result = new Result();
            result.ResultDictionary["posted"] = true;
            callback(result);
        }
    }
}
