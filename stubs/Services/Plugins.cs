/*
 * Stand-ins for the native plug-ins the scripts call (not the plug-ins): Kochava attribution and
 * the in-app browser write to the log what they would send or open; JsonFx's writer hands on to
 * System.Text.Json; the App Store purchase manager answers unpaid and credits nothing.
 * P31.Json.Serialization is declared only because GameManager imports it.
 */
using UnityEngine;

public static class Kochava
{
    public static void FireEvent(string eventName, string json) => Debug.Log("Kochava: " + eventName + " " + json);
}

public static class InAppBrowser
{
    public static void OpenURL(string url) => Debug.Log("InAppBrowser: opening " + url);
}

public class storekitManager : MonoBehaviour
{
    public void BuyConsumible(string productId) => Debug.Log("StoreKit: purchase of " + productId + " was not paid; nothing credited");
}

namespace JsonFx.Json
{
    public static class JsonWriter
    {
        public static string Serialize(object value) => System.Text.Json.JsonSerializer.Serialize(value);
    }
}

namespace P31.Json.Serialization { }
