// Plays the engine's part for the game's first scene, MainMenu: builds the scene's objects as the
// scene file would (fields set before Awake), runs about a second of frames, presses the
// Tournament button and runs frames until the scene request arrives.
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Volleyball;

SceneManager.LoadScene("MainMenu");

new GameObject("MenuLoading");
var intro = new GameObject("Intro");
intro.SetActive(false);
var textDebug = new GameObject("TextDebug").AddComponent<Text>();

var managerObject = new GameObject("GameManager");
managerObject.SetActive(false);
var gameManager = managerObject.AddComponent<GameManager>();
gameManager.MonedasPrueba = 1000;
gameManager.TextDebug = textDebug;
gameManager.intro = intro;
managerObject.SetActive(true);

new GameObject("KochavaManager").AddComponent<kochavaManager>();
new GameObject("Flurry settings").AddComponent<TestScript>();

Engine.Run(1f);
gameManager.openMenus("tournament");
while (SceneManager.GetActiveScene().name == "MainMenu")
    Engine.Frame();

Console.WriteLine("Coins: " + CurrencyLogic.CurrentMoney);
Console.WriteLine("Intro shown: " + intro.activeSelf);
Console.WriteLine("Scene asked for: " + SceneManager.GetActiveScene().name);
