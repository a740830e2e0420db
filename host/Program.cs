/*
 * Runs the game as a console loop: boots scene 0, prints the help and the screen, then for each
 * input line carries out the command and prints any reply and the new screen, until input ends or
 * the game quits.
 */
using System;
using UnityEngine;

namespace DeucesHost
{
    public static class Program
    {
        // dotnet run --project host: the game from its title, one command a line from standard input.
        public static void Main()
        {
            Player.Boot();
            Console.WriteLine(Player.Help);
            Console.WriteLine(Player.Screen());
            while (!Engine.quitting)
            {
                Console.Write("> ");
                string line = Console.ReadLine();
                if (line == null)
                {
                    break;
                }
                // Echoes piped input so the transcript shows each command.
                if (Console.IsInputRedirected)
                {
                    Console.WriteLine(line);
                }
                string said = Player.Do(line);
                if (said != "")
                {
                    Console.WriteLine(said);
                }
                if (!Engine.quitting)
                {
                    Console.WriteLine(Player.Screen());
                }
            }
        }
    }
}
