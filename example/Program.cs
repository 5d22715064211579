// Does the engine's part for the game screen: builds it as a Unity scene holds it, runs its
// scripts, and clicks the buttons that the player picks.
using System;
using UnityEngine;
using UnityEngine.UI;

public static class Program
{
    // A Text with AssignQuestion, and a panel with AssignAnswer and four child buttons, each with a
    // child Text; every object gets Awake, then Start. Returns the four buttons.
    public static Button[] BuildScreen(out Text question)
    {
        var canvas = new GameObject();
        var questionObject = new GameObject();
        questionObject.transform.SetParent(canvas.transform);
        question = questionObject.AddComponent<Text>();
        questionObject.AddComponent<AssignQuestion>();
        var panel = new GameObject();
        panel.AddComponent<RectTransform>();
        panel.transform.SetParent(canvas.transform);
        panel.AddComponent<AssignAnswer>();
        var buttons = new Button[4];
        for (int i = 0; i < buttons.Length; i++)
        {
            var buttonObject = new GameObject();
            buttonObject.transform.SetParent(panel.transform);
            buttons[i] = buttonObject.AddComponent<Button>();
            var label = new GameObject();
            label.transform.SetParent(buttonObject.transform);
            label.AddComponent<Text>();
        }
        canvas.BroadcastMessage("Awake");
        canvas.BroadcastMessage("Start");
        return buttons;
    }

    public static string Label(Button button) { return button.GetComponentInChildren<Text>().text; }

    private static string Describe(Button button)
    {
        Color color = button.image.color;
        return Label(button) + ": " + (color.Equals(Color.green) ? "green" : color.Equals(Color.red) ? "red" : "white")
            + (button.interactable ? "" : ", locked");
    }

    public static void Main()
    {
        Button[] buttons = BuildScreen(out Text question);
        Console.WriteLine(question.text);
        for (int i = 0; i < buttons.Length; i++) Console.WriteLine((i + 1) + ". " + Label(buttons[i]));

        Console.WriteLine("Your pick (1-4):");
        Button pick = buttons[int.Parse(Console.ReadLine()) - 1];
        pick.gameObject.AddComponent<CheckAnswer>();
        pick.gameObject.BroadcastMessage("Start");
        Console.WriteLine("Picked " + Describe(pick));

        // Start reaches every script of a button, so the picked one's CheckAnswer runs again, to the same result.
        Console.WriteLine("Results:");
        foreach (Button button in buttons)
        {
            button.gameObject.AddComponent<AnswerShown>();
            button.gameObject.BroadcastMessage("Start");
            Console.WriteLine(Describe(button));
        }

        new GameObject().AddComponent<LoadSceneOnClick>().LoadByIndex(0);
        new GameObject().AddComponent<QuitOnClick>().Quit();
    }
}
