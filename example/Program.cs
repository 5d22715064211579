// Does the engine's part for the game screen: builds it as a Unity scene holds it, runs its
// scripts, and clicks the buttons that the player picks.
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public static class Program
{
    // A Text with AssignQuestion, and a panel with AssignAnswer and four child buttons, each with a
    // child Text; every object gets Awake, then Start. Returns the four buttons.
    public static Button[] BuildScreen(out Text question)
    {
        var questionObject = new GameObject();
        question = questionObject.AddComponent<Text>();
        questionObject.AddComponent<AssignQuestion>();
        var panel = new GameObject();
        panel.AddComponent<RectTransform>();
        panel.AddComponent<AssignAnswer>();
        var objects = new List<GameObject> { questionObject, panel };
        var buttons = new Button[4];
        for (int i = 0; i < 4; i++)
        {
            var buttonObject = new GameObject();
            buttonObject.transform.SetParent(panel.transform);
            buttons[i] = buttonObject.AddComponent<Button>();
            var label = new GameObject();
            label.transform.SetParent(buttonObject.transform);
            label.AddComponent<Text>();
            objects.Add(buttonObject);
            objects.Add(label);
        }
        foreach (GameObject o in objects) o.SendMessage("Awake");
        foreach (GameObject o in objects) o.SendMessage("Start");
        return buttons;
    }

    private static string Describe(Button button)
    {
        Color color = button.image.color;
        string name = color.Equals(Color.green) ? "green" : color.Equals(Color.red) ? "red" : "white";
        return name + (button.interactable ? "" : ", locked");
    }

    public static void Main()
    {
        Text question;
        Button[] buttons = BuildScreen(out question);
        Console.WriteLine(question.text);
        for (int i = 0; i < 4; i++) Console.WriteLine((i + 1) + ". " + buttons[i].GetComponentInChildren<Text>().text);

        Console.Write("Your pick (1-4): ");
        Button pick = buttons[int.Parse(Console.ReadLine()) - 1];
        pick.gameObject.AddComponent<CheckAnswer>();
        pick.gameObject.SendMessage("Start");
        Console.WriteLine();
        Console.WriteLine("Your pick is " + Describe(pick));

        // SendMessage reaches every script of an object, so the picked button's CheckAnswer runs
        // again here, to the same result.
        Console.WriteLine("Results:");
        for (int i = 0; i < 4; i++)
        {
            buttons[i].gameObject.AddComponent<AnswerShown>();
            buttons[i].gameObject.SendMessage("Start");
            Console.WriteLine((i + 1) + ". " + buttons[i].GetComponentInChildren<Text>().text + ": " + Describe(buttons[i]));
        }

        new GameObject().AddComponent<LoadSceneOnClick>().LoadByIndex(0);
        new GameObject().AddComponent<QuitOnClick>().Quit();
    }
}
