// Plays the Unity engine's part for two of the game's screens: it builds the agreement screen, ticks
// both boxes and prints the scene it went to, then builds one localized label and prints its text.
using System;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using UnityStandIn;

class Program
{
    static void Main()
    {
        SceneManager.LoadScene("AgreeScene");
        new GameObject("UIManager").AddComponent<UIManager>();
        GameObject screen = new GameObject("AgreeScene");
        screen.SetActive(false);
        AgreeScene agreeScene = screen.AddComponent<AgreeScene>();
        Engine.setField(agreeScene, "_imgAgreeUse", new GameObject("CheckUse").AddComponent<Image>());
        Engine.setField(agreeScene, "_imgAgreeInfo", new GameObject("CheckInfo").AddComponent<Image>());
        screen.SetActive(true);

        agreeScene.agreeUse();
        agreeScene.agreeInfo();
        for (int frame = 0; frame < 11; frame++)
        {
            Engine.runFrame(0.1f);
        }
        Console.WriteLine("The agreement screen went to " + SceneManager.GetActiveScene().name);

        GameObject label = new GameObject("Label");
        label.AddComponent<Text>().text = "SHOP";
        label.AddComponent<LangaugeLocalize>().WY_key = "SHOP";
        Engine.runFrame(0.1f);
        Console.WriteLine("The label SHOP shows " + label.GetComponent<Text>().text);
    }
}
