// The start: a console host that does PlayMaker's part. It reads a flow, one state a line, creates each
// action by name as PlayMaker does from an FSM, binds its variables, enters it and prints the event it sent.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using HutongGames.PlayMaker;
using HutongGames.PlayMaker.Actions;
using Prime31;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public static class Host
{
    /// <summary>The FSM variables by name, shared by all states.</summary>
    public static readonly Dictionary<string, object> Variables = new Dictionary<string, object>();

    public static void Main(string[] args)
    {
        foreach (string line in File.ReadLines(args.Length > 0 ? args[0] : "example/flow.txt"))
            Run(line);
        foreach (var variable in Variables)
            Console.WriteLine("@" + variable.Key + " = " + variable.Value);
    }

    /// <summary>
    /// Plays one line: `ActionName field=value ...`, `store productId=price ...` or
    /// `InputNavigator Name ... tabs=N`. Returns the action it entered, or null.
    /// </summary>
    public static FsmStateAction Run(string line)
    {
        string[] words = line.Split('#')[0].Split((char[])null, StringSplitOptions.RemoveEmptyEntries);
        if (words.Length == 0)
            return null;
        try
        {
            if (words[0] == "store")
            {
                foreach (string[] product in words.Skip(1).Select(word => word.Split('=')))
                    GoogleIAB.products[product[0]] = product[1];
                return null;
            }
            if (words[0] == nameof(InputNavigator))
            {
                string tabs = words.FirstOrDefault(word => word.StartsWith("tabs=")) ?? "tabs=1";
                Navigate(words.Skip(1).Where(word => word != tabs).ToArray(), int.Parse(tabs.Substring(5)));
                return null;
            }
            Type type = typeof(OpenAnUrl).Assembly.GetType("HutongGames.PlayMaker.Actions." + words[0]);
            if (type == null)
                throw new ArgumentException("no such action");
            var action = (FsmStateAction)Activator.CreateInstance(type);
            foreach (string[] given in words.Skip(1).Select(word => word.Split('=', 2)))
            {
                FieldInfo field = type.GetField(given[0]) ?? throw new ArgumentException("no field " + given[0]);
                field.SetValue(action, Make(field.FieldType, given.Length > 1 ? given[1] : ""));
            }
            foreach (FieldInfo field in type.GetFields())
            {
                if (field.FieldType == typeof(FsmEvent))
                    field.SetValue(action, new FsmEvent(field.Name));
                else if (field.GetValue(action) == null)
                    field.SetValue(action, Make(field.FieldType, null));
            }
            action.Fsm = new Fsm();
            action.OnEnter();
            Console.WriteLine(words[0] + ": sent " + (action.Fsm.LastEvent?.Name ?? "no event") + (action.Finished ? ", finished" : ", not finished"));
            return action;
        }
        catch (Exception e)
        {
            Console.WriteLine(words[0] + ": " + (e.InnerException ?? e).Message + " (line skipped)");
            return null;
        }
    }

    /// <summary>
    /// A value for a field: a comma list fills an array, `@name` binds the FSM variable of that name, `WxH`
    /// makes a blank texture, any other text is the literal; no text, an empty variable.
    /// </summary>
    private static object Make(Type type, string text)
    {
        if (type.IsArray)
        {
            string[] items = (text ?? "").Split(',', StringSplitOptions.RemoveEmptyEntries);
            Array array = Array.CreateInstance(type.GetElementType(), items.Length);
            for (int i = 0; i < items.Length; i++)
                array.SetValue(Make(type.GetElementType(), items[i]), i);
            return array;
        }
        if (text != null && text.StartsWith("@"))
        {
            if (!Variables.TryGetValue(text.Substring(1), out object bound))
                Variables[text.Substring(1)] = bound = Make(type, null);
            return bound;
        }
        object variable = Activator.CreateInstance(type);
        PropertyInfo value = type.GetProperty("Value");
        if (text == null)
            return variable;
        if (value == null)
            throw new ArgumentException("cannot set a " + type.Name);
        if (value.PropertyType == typeof(Texture))
        {
            int[] size = text.Split('x').Select(int.Parse).ToArray();
            value.SetValue(variable, new Texture2D(size[0], size[1]));
        }
        else
            value.SetValue(variable, Convert.ChangeType(text, value.PropertyType, CultureInfo.InvariantCulture));
        return variable;
    }

    /// <summary>
    /// A column of input fields, each below the one before, the first selected; runs InputNavigator for the
    /// given number of frames with Tab pressed, printing the selected field after each.
    /// </summary>
    private static void Navigate(string[] names, int tabs)
    {
        InputField[] fields = names.Select(name => new GameObject(name).AddComponent<InputField>()).ToArray();
        for (int i = 0; i + 1 < fields.Length; i++)
            fields[i].selectOnDown = fields[i + 1];
        EventSystem system = new GameObject("EventSystem").AddComponent<EventSystem>();
        EventSystem.current = system;
        system.firstSelectedGameObject = fields[0].gameObject;
        system.SetSelectedGameObject(fields[0].gameObject, null);
        InputNavigator navigator = system.gameObject.AddComponent<InputNavigator>();
        Frame(navigator, "Start");
        Input.keysDown.Add(KeyCode.Tab);
        for (int frame = 1; frame <= tabs; frame++)
        {
            Frame(navigator, "Update");
            InputField selected = system.currentSelectedGameObject.GetComponent<InputField>();
            Console.WriteLine("Tab " + frame + ": " + selected.gameObject.name + (selected.isFocused ? ", active" : ""));
        }
        Input.keysDown.Clear();
    }

    /// <summary>Calls a MonoBehaviour message, as the engine does.</summary>
    public static void Frame(MonoBehaviour behaviour, string message)
    {
        behaviour.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(behaviour, null);
    }
}
