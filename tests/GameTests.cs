/*
 * Checks the quiz scripts against the question database. Each test either builds the screen with
 * Program.BuildScreen or makes a bare object, then runs a script by adding it and broadcasting
 * Start. It compares what the buttons and texts show with rows read straight from Questions.db.
 * Query opens its own connection on every call, and Output captures what the engine classes print
 * to the console.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Mono.Data.Sqlite;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class GameTests
{
    private const string Question = "SELECT Intrebare FROM InformaticaC WHERE ID = @id";
    private const string Answers = "SELECT raspuns FROM RaspunsuriInformaticaC WHERE ID = @id";
    /// <summary>
    /// Adds the corect = 1 filter to the answers query, so it returns only the rows marked right
    /// for that ID.
    /// </summary>
    private const string Correct = Answers + " AND corect = 1";

    private static List<string> Query(string sql, int id)
    {
        // The path is built from Application.dataPath, so the database is looked for in
        // Assets/StreamingAssets beside the running tests.
        var connection = new SqliteConnection("URI=file:" + Application.dataPath + "/StreamingAssets/Questions.db");
        connection.Open();
        var command = connection.CreateCommand();
        command.CommandText = sql;
        command.Parameters.AddWithValue("@id", id);
        var rows = new List<string>();
        SqliteDataReader reader = command.ExecuteReader();
        while (reader.Read()) rows.Add(reader[0].ToString());
        connection.Close();
        return rows;
    }

    private static void Start<T>(Button button) where T : MonoBehaviour, new()
    {
        // BroadcastMessage reaches every script on the button and on its label child, so a script
        // added earlier, such as a CheckAnswer, gets Start again too.
        button.gameObject.AddComponent<T>();
        button.gameObject.BroadcastMessage("Start");
    }

    [Fact]
    public void AssignQuestionShowsTheDrawnQuestion()
    {
        Program.BuildScreen(out Text question);
        Assert.Equal(Query(Question, AssignQuestion.IndexC), new[] { question.text });
    }

    [Fact]
    public void AssignAnswerDealsTheFourAnswers()
    {
        // Both sides are sorted, so the test holds whatever order the answers are dealt to the
        // buttons.
        var labels = Program.BuildScreen(out _).Select(Program.Label).OrderBy(t => t);
        Assert.Equal(Query(Answers, AssignQuestion.IndexC).OrderBy(t => t), labels);
    }

    [Fact]
    public void CheckAnswerTurnsTheRightPickGreenAndAWrongOneRedAndLocked()
    {
        Button[] buttons = Program.BuildScreen(out _);
        string correct = Query(Correct, AssignQuestion.IndexC)[0];
        // wrong is the first button whose label differs from the correct answer.
        Button right = buttons.First(b => Program.Label(b) == correct), wrong = buttons.First(b => Program.Label(b) != correct);
        Start<CheckAnswer>(right);
        Start<CheckAnswer>(wrong);
        Assert.Equal(Color.green, right.image.color);
        Assert.True(right.interactable);
        Assert.Equal(Color.red, wrong.image.color);
        Assert.False(wrong.interactable);
    }

    [Fact]
    public void AnswerShownShowsTheRightAnswerAndLocksTheOthers()
    {
        Button[] buttons = Program.BuildScreen(out _);
        string correct = Query(Correct, AssignQuestion.IndexC)[0];
        foreach (Button button in buttons)
        {
            Start<AnswerShown>(button);
            Assert.Equal(Program.Label(button) == correct ? Color.green : Color.white, button.image.color);
            Assert.Equal(Program.Label(button) == correct, button.interactable);
        }
    }

    [Fact]
    public void EveryDrawableIdHasAQuestionAndFourDistinctAnswersOneCorrect()
    {
        // Every ID from 0 through 99 is checked.
        for (int id = 0; id < 100; id++)
        {
            Assert.Single(Query(Question, id));
            List<string> answers = Query(Answers, id);
            Assert.Equal(4, answers.Count);
            // Distinct keeps first occurrences in order, so answers a, b, a, c yield a, b, c and
            // the two lists differ.
            Assert.Equal(answers, answers.Distinct());
            Assert.Single(Query(Correct, id));
        }
    }

    private static string Output(Action action)
    {
        TextWriter console = Console.Out;
        var output = new StringWriter();
        Console.SetOut(output);
        // The finally block puts the console back even if the action throws, so later output is
        // not lost into this writer.
        try { action(); } finally { Console.SetOut(console); }
        return output.ToString();
    }

    [Fact]
    public void LoadByIndexLoadsThatScene()
    {
        var script = new GameObject().AddComponent<LoadSceneOnClick>();
        // SceneManager.LoadScene prints with WriteLine, which adds the newline that the expected
        // text ends with.
        Assert.Equal("SceneManager.LoadScene: loading scene 2" + Environment.NewLine, Output(() => script.LoadByIndex(2)));
    }

    [Fact]
    public void QuitEndsTheApplication()
    {
        var script = new GameObject().AddComponent<QuitOnClick>();
        Assert.Equal("Application.Quit: the application quits" + Environment.NewLine, Output(script.Quit));
    }
}
