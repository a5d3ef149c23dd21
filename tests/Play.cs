/*
 * Holds the current Game for the scene tests, captures console output so printed lines can be
 * counted, and reaches private fields by reflection. Tests run one at a time because console
 * output and engine state are shared.
 */
using System;
using System.IO;
using System.Reflection;
using TMPro;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Drives the game through the start's scenes and commands, and reads what it shows.</summary>
public abstract class Play
{
    protected readonly StringWriter output = new StringWriter();
    protected Game game;

    protected Play(string scene)
    {
        Console.SetOut(output);
        Start(scene);
    }

    protected void Start(string scene)
    {
        game = new Game(scene);
        game.Do("wait 0.1");
    }

    protected void Do(params string[] lines)
    {
        foreach (var line in lines)
            game.Do(line);
    }

    protected Vector3 At(string name) => game.Find(name).transform.position;
    protected bool Shown(string name) => game.Find(name).activeInHierarchy;
    protected string Text(string name) => game.Find(name).GetComponent<TextMeshProUGUI>().text;
    /// <summary>
    /// Counts each occurrence of the text followed by a line break in everything printed since the
    /// constructor; none gives 0.
    /// </summary>
    protected int Count(string line) => output.ToString().Split(line + Environment.NewLine).Length - 1;

    /// <summary>
    /// Finds public or private instance fields; an unknown name gives null, so Field and Set then
    /// throw.
    /// </summary>
    static FieldInfo Info(Component script, string field) =>
        script.GetType().GetField(field, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);

    protected static object Field(Component script, string field) => Info(script, field).GetValue(script);
    protected static void Set(Component script, string field, object value) => Info(script, field).SetValue(script, value);
}
