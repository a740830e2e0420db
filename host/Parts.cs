using System;
using System.Collections.Generic;
using UnityEngine;

namespace DeucesHost
{
    // A clickable button, like Unity's onClick; press and release are for the buttons that are held (bet + and -).
    public class Button : MonoBehaviour
    {
        public readonly List<Action> onClick = new List<Action>();
        public Action onPress;
        public Action onRelease;
    }

    // Marks a place whose cards the screen prints on one line (the hand, the rows, the fold zone).
    public class Zone : MonoBehaviour
    {
    }
}
