using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using DeucesHost;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace DeucesTests
{
    // The game as a player starts it through host/: a fresh program with its PlayerPrefs in a temporary file.
    public sealed class Game : IDisposable
    {
        /// <summary>
        /// A new file per Game keeps one test's saved prefs out of the next test.
        /// </summary>
        public readonly string Prefs = Path.Combine(Path.GetTempPath(), "deuces-" + Guid.NewGuid() + ".txt");

        // Deals are random; the seed makes each test's deals the same on every run.
        public Game(bool tutorialSeen = true, int seed = 1)
        {
            UnityEngine.Random.InitState(seed);
            // The path must be set before SetInt and Boot so the key lands in this test's file.
            // FirstPlay 1 makes the game skip the first-run tutorial.
            PlayerPrefs.FilePath = Prefs;
            if (tutorialSeen)
            {
                PlayerPrefs.SetInt("FirstPlay", 1);
            }
            Player.Boot(Prefs);
        }

        public void Dispose()
        {
            File.Delete(Prefs);
        }

        public string Do(string command)
        {
            string said = Player.Do(command);
            // Any error the engine logged during a command fails the test at that command.
            Assert.Empty(Engine.errors);
            return said + Player.Screen();
        }

        public void Restart()
        {
            // The program reboots on the same prefs file, so saved values survive as after a
            // relaunch.
            Player.Boot(Prefs);
        }

        public static T One<T>() where T : Component => Engine.FindAll<T>().First();

        public static PlayerManager Me => PlayerManager.Instance;

        public static UIManager UI => One<UIManager>();

        public static RoundManager Round => One<RoundManager>();

        public static bool Shown(string name) => Player.All<Component>().Any(c => c.gameObject.name == name);

        public static string TextOf(string name) => Player.All<Text>().Last(t => t.gameObject.name == name).text;

        public static string Name(Dragable card) => card.GetComponent<Image>().sprite.name;

        public static List<Dragable> Cards(string tag) => Player.All<Dragable>().Where(d => d.transform.parent.parent.tag == tag).ToList();

        // Places every card in the hand but `keep`, each into the first row with room, bottom first.
        public void Place(int keep = 0)
        {
            ScoreManager score = One<ScoreManager>();
            foreach (Dragable card in Cards("HandPanel").Skip(keep))
            {
                // The bottom and middle rows each fill to five before the next row is chosen. Any
                // remaining cards go to the top.
                string row = score.getPanelDownMembers() < 5 ? "down" : score.getPanelMidMembers() < 5 ? "mid" : "up";
                Do("drag " + Name(card) + " " + row);
            }
        }

        // From the start screen: bet, then the five cards and four turns of three, to the results.
        public string PlayRound()
        {
            Do("start");
            Place();
            Do("next");
            return Turns();
        }

        public string Turns()
        {
            string screen = "";
            for (int turn = 0; turn < 4; turn++)
            {
                // Skip(1) leaves the first of each three dealt cards in the hand.
                Place(1);
                screen = Do("next");
            }
            // In the enemy's fantasy round, when the player dealt, the reveal takes one more Next.
            return Shown("next") ? Do("next") : screen;
        }

        public static List<int> Values(GameObject row)
        {
            // Each row child holds its card as its own first child.
            return Enumerable.Range(0, row.transform.childCount).Select(i => row.transform.GetChild(i).GetChild(0).GetComponent<Dragable>().cardValue).ToList();
        }

        public static int Face(List<Image> row) => row.Count(image => image.enabled && image.sprite != null);

        public static string Printed(Action action)
        {
            TextWriter console = Console.Out;
            var printed = new StringWriter();
            Console.SetOut(printed);
            try
            {
                action();
            }
            finally
            {
                // This runs in finally so that a throwing action still gets the console restored.
                Console.SetOut(console);
            }
            return printed.ToString();
        }

        // Card numbers from names like "QH" ("T" for ten): suit * 13 + rank, A = 0.
        public static List<int> Hand(string cards)
        {
            // For example, "QH" gives 0 * 13 + 11 = 11 and "TS" gives 3 * 13 + 9 = 48.
            return cards.Split(' ').Select(c => "HCDS".IndexOf(c[1]) * 13 + "A23456789TJQK".IndexOf(c[0])).ToList();
        }
    }
}
