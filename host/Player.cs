/*
 * Drives the game from text: Boot clears the engine and loads scene 0, Do splits a command line
 * and turns it into presses, drags, zooms or slider moves on what is shown, then lets frames run
 * through Settle, and Screen renders the live hierarchy as indented text. Command lookups go
 * through All, so only objects active in the whole hierarchy can be named, and when names collide
 * the last one in hierarchy order wins. Running Settle after each command lets Invoke calls and
 * scene loads started by a click take effect before the next Screen is printed.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

namespace DeucesHost
{
    // The Unity player's part: starts the game, runs frames, turns typed commands into clicks and drags, prints the screen.
    public static class Player
    {
        /// <summary>
        /// Caps Settle at 3000 frames, 60 seconds of game time at 0.02 per frame, so a chain of
        /// Invoke calls that keeps rescheduling cannot hang a command.
        /// </summary>
        public const int MaxFrames = 3000;
        public const string Help = "commands: <button> | hold <button> <frames> | drag <card> up|mid|down|hand | zoom <card> | slide <slider> <value> | quit";

        // A fresh start of the program: nothing in memory, progress read back from the PlayerPrefs file, scene 0.
        public static void Boot(string prefsPath = "PlayerPrefs.txt")
        {
            Engine.Reset();
            PlayerManager.Instance = null;
            PlayerPrefs.FilePath = prefsPath;
            Application.identifier = Scenes.GameId;
            Scenes.Register();
            SceneManager.LoadScene(0);
            Settle();
        }

        // Runs frames until no Invoke is pending and no scene load is waiting, and one more frame after the last one
        // that ran them, so that Update sees what they did, as in Unity where frames keep running (at least a couple of frames).
        public static void Settle(int least = 2)
        {
            bool ran = false;
            // Stops after least frames unless a call or load is pending or the previous frame
            // began with one. Trace with least 2 and an Invoke due by frame 2: frame 2 runs it
            // with ran set true, frame 3 runs because ran is true, and then the loop ends.
            for (int frame = 0; (frame < least || Engine.Busy || ran) && frame < MaxFrames && !Engine.quitting; frame++)
            {
                ran = Engine.Busy;
                Engine.Frame();
            }
        }

        // Carries out one command line; returns what the player should be told, or "".
        public static string Do(string line)
        {
            string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
            try
            {
                // A blank line still runs Settle, so pressing enter lets pending frames run.
                string said = words.Length == 0 ? "" : Command(words);
                Settle();
                return said;
            }
            catch (Exception e)
            {
                // Errors are recorded in Engine.errors and turned into a reply instead of ending
                // the loop; Settle does not run for a command that threw.
                Engine.errors.Add(e);
                Console.Error.WriteLine(e);
                return "error: " + e.Message;
            }
        }

        static string Command(string[] words)
        {
            string rest = string.Join(" ", words.Skip(1));
            switch (words[0])
            {
                // hold calls onPress, runs at least the given number of frames, then calls
                // onRelease; onClick is not called.
                case "hold" when words.Length == 3 && Shown<Button>(words[1]) is Button held:
                    held.onPress?.Invoke();
                    Settle(int.Parse(words[2]));
                    held.onRelease?.Invoke();
                    return "";
                case "drag" when words.Length == 3:
                    return Drag(words[1], words[2]);
                case "zoom" when words.Length == 2 && Card(words[1]) is Dragable card:
                    // Reads the enlarged state from the scale of the card's holder, the same test
                    // the screen uses to mark a card with *, so repeating zoom toggles it.
                    if (card.transform.parent.localScale.x > 1)
                    {
                        card.MakeSmaller();
                    }
                    else
                    {
                        card.MakeBigger();
                    }
                    return "";
                case "slide" when words.Length == 3 && Shown<Slider>(words[1]) is Slider slider:
                    // Invariant culture makes 0.5 parse the same whatever the machine's locale.
                    slider.value = float.Parse(words[2], CultureInfo.InvariantCulture);
                    return "";
            }
            // When no keyword case matched, the whole line is taken as a button name, so names
            // with spaces work; a click runs onPress, every onClick call in order, then onRelease.
            Button button = Shown<Button>(string.Join(" ", words));
            if (button != null)
            {
                button.onPress?.Invoke();
                button.onClick.ForEach(call => call());
                button.onRelease?.Invoke();
                return "";
            }
            // quit ends the program only when no shown button is named quit; on the game-over
            // screen it presses that button instead.
            if (words[0] == "quit")
            {
                Application.Quit();
                return "";
            }
            return "nothing shown answers to '" + string.Join(" ", words) + "'. " + Help;
        }

        // As Unity's event system does it: begin, drag, the target's drop (the hand's pointer-enter), end.
        static string Drag(string name, string place)
        {
            Dragable card = Card(name);
            // Maps the place word to the tag that the drop areas and the hand carry.
            string tag = place switch { "up" => "PanelUp", "mid" => "PanelMiddle", "down" => "PanelDown", "hand" => "HandPanel", _ => null };
            if (card == null || tag == null)
            {
                return card == null ? "no card " + name + " is shown" : "places: up, mid, down, hand";
            }
            // A disabled Dragable is reported as locked and gets no drag events.
            if (!card.enabled)
            {
                return name + " is locked";
            }
            var data = new PointerEventData { pointerDrag = card.gameObject };
            card.OnBeginDrag(data);
            card.OnDrag(data);
            // A hand drop goes to the shown HandDropArea through pointer-enter; without one, or
            // for any other place, the last shown DropArea with the tag gets OnDrop, and if there
            // is none the drop is skipped.
            HandDropArea hand = tag == "HandPanel" ? Shown<HandDropArea>(null) : null;
            if (hand != null)
            {
                hand.OnPointerEnter(data);
            }
            else
            {
                Shown<DropArea>(null, tag)?.OnDrop(data);
            }
            card.OnEndDrag(data);
            return "";
        }

        public static IEnumerable<T> All<T>() where T : Component
        {
            // Anything under a hidden panel fails activeInHierarchy, so it cannot be named or
            // pressed.
            return Engine.FindAll<T>().Where(c => c.gameObject.activeInHierarchy);
        }

        // The topmost shown one: the last in hierarchy order.
        static T Shown<T>(string name, string tag = null) where T : Component
        {
            // A null name or tag matches any.
            return All<T>().LastOrDefault(c => (name == null || c.gameObject.name == name) && (tag == null || c.tag == tag));
        }

        static Dragable Card(string name)
        {
            // Cards are named by the sprite on their Image, such as 10H; when two shown cards
            // share art, the last one is taken.
            return All<Dragable>().LastOrDefault(card => card.GetComponent<Image>().sprite?.name == name);
        }

        public static string Screen()
        {
            // Each root prints its own block; the last line lists every shown button with its art,
            // in the form [name: art].
            List<string> lines = Engine.Roots.ToList().SelectMany(Print).ToList();
            IEnumerable<string> buttons = All<Button>().Select(b => "[" + b.gameObject.name
                + (b.GetComponent<Image>()?.sprite is Sprite art ? ": " + art.name : "") + "]");
            lines.Add("buttons: " + string.Join(" ", buttons));
            return string.Join(Environment.NewLine, lines);
        }

        // A node's lines: its own content, or its name as a header over two or more lines, then those indented.
        static List<string> Print(Transform node)
        {
            GameObject o = node.gameObject;
            // activeSelf is enough because the walk starts at the roots and stops at the first
            // hidden object.
            if (!o.activeSelf)
            {
                return new List<string>();
            }
            // A Zone prints as one line and its subtree is not walked as nodes, so its cards never
            // appear twice.
            if (o.GetComponent<Zone>() != null)
            {
                List<string> cards = Cards(node).ToList();
                return new List<string> { o.name + ": " + (cards.Count == 0 ? "-" : string.Join(" ", cards)) };
            }
            var below = new List<string>();
            foreach (Transform child in node)
            {
                below.AddRange(Print(child));
            }
            string own = Content(o);
            // A node with no content of its own and one line below collapses into that line: the
            // board's top place prints just top: 3H 4H, not a header over it.
            if (own == null && below.Count < 2)
            {
                return below;
            }
            return below.Select(line => "  " + line).Prepend(own ?? o.name).ToList();
        }

        static string Content(GameObject o)
        {
            Text text = o.GetComponent<Text>();
            Slider slider = o.GetComponent<Slider>();
            Image image = o.GetComponent<Image>();
            // Button objects print nothing themselves because buttons are listed on the last line.
            if (o.GetComponent<Button>() != null)
            {
                return null;
            }
            if (text != null)
            {
                // An empty label counts as absent, so text not yet set does not print.
                return text.text == "" ? null : o.name + ": " + text.text;
            }
            if (slider != null)
            {
                return o.name + ": " + slider.value + " (" + slider.minValue + " to " + slider.maxValue + ")";
            }
            return image != null && image.enabled && image.sprite != null ? o.name + ": [" + image.sprite.name + "]" : null;
        }

        // The cards in a zone, by their art: a card holder's face (* when enlarged), or a plain image.
        static IEnumerable<string> Cards(Transform node)
        {
            foreach (Transform child in node)
            {
                if (!child.gameObject.activeSelf)
                {
                    continue;
                }
                // A card holder's first child is its face, which carries the Image and the
                // Dragable.
                Image face = child.childCount > 0 ? child.GetChild(0).GetComponent<Image>() : null;
                Image image = child.GetComponent<Image>();
                if (child.GetComponent<CanvasGroup>() != null)
                {
                    // * marks a card whose holder is scaled above 1, as zoom leaves it.
                    yield return face.sprite.name + (child.localScale.x > 1 ? "*" : "");
                    continue;
                }
                if (image != null && image.enabled && image.sprite != null)
                {
                    yield return image.sprite.name;
                }
                // Descends into children that are not card holders, so cards inside a row's holder
                // object still count.
                foreach (string card in Cards(child))
                {
                    yield return card;
                }
            }
        }
    }
}
