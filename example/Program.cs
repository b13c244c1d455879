/*
 * Drives the game from text. It registers the scene builders, loads "Splash" and runs one frame.
 * Then it reads commands from standard input until "quit", the end of input or
 * Engine.quitRequested. Each command is echoed with "> ", handled by Run, and usually followed by
 * one frame. Anything written through Console.Out goes through OncePerCommand, which drops repeats
 * within one command, while the program's own output goes to the saved stdout. A failing command
 * prints its exception type and message, and the loop carries on.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// Plays the Unity player's part: loads "Splash", then runs frames and delivers the clicks and keys
/// read from standard input, one command a line.
/// </summary>
static class Program
{
    /// <summary>
    /// The console writer read before Main swaps Console.Out, so echoes, errors and screen dumps go
    /// straight out and are never filtered for repeats.
    /// </summary>
    static readonly TextWriter stdout = Console.Out;

    static void Main()
    {
        var log = new OncePerCommand(stdout);
        Console.SetOut(log);
        Scenes.Register();
        SceneManager.LoadScene("Splash");
        Engine.Frame();
        string line;
        // Surrounding spaces are ignored, so "  quit " also ends the loop; quitRequested is
        // checked before each read.
        while (!Engine.quitRequested && (line = Console.ReadLine()) != null && line.Trim() != "quit")
        {
            // With a count of 2, only the first space splits, so "load Urban City" gives command
            // "load" and argument "Urban City".
            string[] words = line.Trim().Split(' ', 2);
            // A blank or all-space line is skipped without an echo or a frame.
            if (words[0] == "")
            {
                continue;
            }
            stdout.WriteLine("> " + line.Trim());
            // Clearing before each command lets a line that was printed for an earlier command
            // print again.
            log.seen.Clear();
            try
            {
                Run(words[0], words.Length > 1 ? words[1] : null);
            }
            catch (Exception e)
            {
                // If Run throws before its final frame, no frame runs for that command.
                stdout.WriteLine(e.GetType().Name + ": " + e.Message);
            }
        }
    }

    static void Run(string command, string arg)
    {
        switch (command)
        {
            case "wait":
                // Parsed with the invariant culture, so "0.5" works under any locale. For example,
                // "wait 1" runs Math.Round(1 / 0.02) = 50 frames; a missing argument throws and is
                // reported by Main.
                Engine.Run(float.Parse(arg, CultureInfo.InvariantCulture));
                return;
            case "key":
                // Needs the exact KeyCode member name, since this Enum.Parse overload is
                // case-sensitive. Press runs two frames itself, so no extra frame follows.
                Engine.Press(Enum.Parse<KeyCode>(arg));
                return;
            case "screen":
                PrintScreen();
                return;
            case "show":
            case "hide":
                // Matches the exact name among all live objects, inactive ones included. When
                // names repeat, as with the two "NotEnoughCoins" objects built in the main menu,
                // the first in Engine.Objects wins.
                GameObject target = Engine.Objects.FirstOrDefault(o => o.name == arg) ?? throw new ArgumentException("no object named " + arg);
                target.SetActive(command == "show");
                break;
            case "load":
                SceneManager.LoadScene(arg);
                break;
            default:
                Click(command, arg);
                break;
        }
        // Reached only by show, hide, load and method calls. The single frame lets the change take
        // effect, and a scene load is applied at the end of this frame.
        Engine.Frame();
    }

    /// <summary>
    /// Treats the command as "Type.Method". Each parameter gets the same argument string: enum
    /// parameters by member name, others through Convert.ChangeType with the invariant culture. A
    /// method with no parameters ignores the argument.
    /// </summary>
    static void Click(string command, string arg)
    {
        string[] parts = command.Split('.');
        // Only a dotted pair is accepted. The type name is looked up in the assembly that holds
        // AdsManager, so it must be the full type name.
        Type type = parts.Length == 2 ? typeof(AdsManager).Assembly.GetType(parts[0]) : null;
        MethodInfo method = type?.GetMethod(parts[1]) ?? throw new ArgumentException("unknown command " + command);
        // The bool conversion of UnityEngine.Object also counts a destroyed object as missing.
        UnityEngine.Object component = UnityEngine.Object.FindObjectOfType(type);
        if (!component)
        {
            throw new ArgumentException("no active " + parts[0]);
        }
        object[] args = method.GetParameters().Select(p => p.ParameterType.IsEnum ? Enum.Parse(p.ParameterType, arg) : Convert.ChangeType(arg, p.ParameterType, CultureInfo.InvariantCulture)).ToArray();
        // DoNotWrapExceptions lets the called method's own exception reach Main, so its real type
        // and message are printed rather than TargetInvocationException.
        method.Invoke(component, BindingFlags.DoNotWrapExceptions, null, args, null);
    }

    /// <summary>
    /// Lists every object active in the hierarchy, in Engine.Objects order. Each line is indented
    /// two spaces per ancestor, so a child of Canvas prints as "  Cash". Text, slider value and
    /// button state are appended when present.
    /// </summary>
    static void PrintScreen()
    {
        stdout.WriteLine("scene: " + SceneManager.GetActiveScene().name);
        foreach (GameObject go in Engine.Objects.Where(o => o.activeInHierarchy))
        {
            int depth = 0;
            for (Transform t = go.transform.parent; t; t = t.parent)
            {
                depth++;
            }
            string line = new string(' ', depth * 2) + go.name;
            Text text = go.GetComponent<Text>();
            Slider slider = go.GetComponent<Slider>();
            Button button = go.GetComponent<Button>();
            // A disabled Text component is left out, even when its object is shown.
            if (text && text.enabled)
            {
                line += " \"" + text.text + "\"";
            }
            if (slider)
            {
                line += " = " + slider.value.ToString(CultureInfo.InvariantCulture);
            }
            if (button)
            {
                line += button.interactable ? " [button]" : " [button, not interactable]";
            }
            stdout.WriteLine(line);
        }
    }

    /// <summary>
    /// Prints each log line once per command, so that per-frame logging shows as one line.
    /// </summary>
    class OncePerCommand : TextWriter
    {
        readonly TextWriter output;
        /// <summary>
        /// Main clears this before each command, so it holds only the lines printed for the current
        /// command.
        /// </summary>
        public readonly HashSet<string> seen = new HashSet<string>();

        public OncePerCommand(TextWriter output)
        {
            this.output = output;
        }

        public override Encoding Encoding
        {
            get { return output.Encoding; }
        }

        /// <summary>
        /// Write calls without a newline pass straight through; only WriteLine(string) is filtered.
        /// </summary>
        public override void Write(char value)
        {
            output.Write(value);
        }

        public override void WriteLine(string value)
        {
            // Only exact repeats are dropped. The same line logged 50 times during "wait 1" prints
            // once, but lines that differ in any character, such as a running timer, all print.
            if (seen.Add(value))
            {
                output.WriteLine(value);
            }
        }
    }
}
