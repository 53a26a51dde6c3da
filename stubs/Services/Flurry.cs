/*
 * Stand-in for the Flurry analytics plug-in (not the plug-in): a MonoSingleton that writes to the
 * log what it would record.
 */
using UnityEngine;

namespace Analytics
{
    public enum LogLevel { All }

    public class Flurry : MonoSingleton<Flurry>
    {
        public void SetLogLevel(LogLevel level) => Debug.Log("Flurry: log level " + level);

        public void StartSession(string iosApiKey, string androidApiKey) =>
            Debug.Log("Flurry: session started (iOS key '" + iosApiKey + "', Android key '" + androidApiKey + "')");

        public void LogEvent(string eventName, Dictionary<string, string> parameters) =>
            Debug.Log("Flurry: " + eventName + " " + string.Join(", ", parameters.Select(p => p.Key + "=" + p.Value)));
    }
}
