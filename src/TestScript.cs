/*
 * Starts a Flurry analytics session on Awake with both the iOS and Android keys and full log
 * level. It also holds editor-only assert helpers.
 */
using UnityEngine;
using Analytics;
using System;


public class TestScript : MonoBehaviour
{
    [Header("Flurry Settings")]
    [SerializeField]
    private string _iosApiKey = string.Empty;
    
    [SerializeField]
    private string _androidApiKey = string.Empty;

	// Use this for initialization
	private void Awake () 
    {
        var flurry = MonoSingleton<Flurry>.Instance;
        flurry.SetLogLevel(LogLevel.All);
        // Both keys are passed, and each is empty unless set in the inspector.
        flurry.StartSession(_iosApiKey, _androidApiKey);
	}
    
    /// <summary>
    /// The Conditional attribute makes the compiler drop calls to this method outside the editor,
    /// so it costs nothing in device builds.
    /// </summary>
    [System.Diagnostics.Conditional("UNITY_EDITOR")]
    private void Assert ( bool condition, string message, UnityEngine.Object context )
    {
        if ( condition == true )
        {
            return;
        }

        Debug.LogError(message, context);
    }
    
    [System.Diagnostics.Conditional("UNITY_EDITOR")]
    private void AssertNotNull ( object target, string message, UnityEngine.Object context )
    {
    }
}
