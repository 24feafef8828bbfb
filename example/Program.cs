/*
 * The start: builds the game's levels on the engine stand-in, opens level 0 and plays from the
 * commands read on standard input, one a line: frames N, click TEXT, type TEXT, slide V,
 * press NAME, axis NAME V, load N, screen. It ends at the end of input, or when the game quits.
 */
using System;
using System.Globalization;
using UnityEngine;

public static class Program
{
    public static void Main()
    {
        Levels.Register();
        Host.Open(0);
        string line;
        while (!Host.Quitted && (line = Console.ReadLine()) != null)
        {
            line = line.Trim();
            if (line.Length == 0 || line.StartsWith("#")) continue;
            int space = line.IndexOf(' ');
            string command = space < 0 ? line : line.Substring(0, space);
            string rest = space < 0 ? string.Empty : line.Substring(space + 1);
            switch (command)
            {
                case "frames": Host.Frames(int.Parse(rest)); break;
                case "click": Host.Click(rest); break;
                case "type": Host.Type(rest); break;
                case "slide": Host.Slide(float.Parse(rest, CultureInfo.InvariantCulture)); break;
                case "press": Host.Press(rest); break;
                case "axis":
                    int cut = rest.LastIndexOf(' ');
                    Host.Axis(rest.Substring(0, cut), float.Parse(rest.Substring(cut + 1), CultureInfo.InvariantCulture));
                    break;
                case "load": Host.Open(int.Parse(rest)); break;
                case "screen":
                    Console.WriteLine("level " + Application.loadedLevel);
                    foreach (GUIEntry entry in Host.Screen) Console.WriteLine("  " + entry.kind + ": " + entry.text.Replace("\n", " "));
                    break;
                default: Console.WriteLine("unknown command: " + line); break;
            }
        }
        Console.WriteLine(Host.Quitted ? "the game quit" : "end of input");
    }
}
