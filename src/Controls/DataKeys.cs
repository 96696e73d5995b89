/*
 * Maps Unity KeyCode values to short labels for showing key bindings on screen. The table covers
 * symbols, digits, numpad keys, modifiers and arrows, and any key not listed falls back to its
 * enum name.
 */
using System.Collections.Generic;
using UnityEngine;

namespace Controls
{
    public static class DataKeys
    {
        /// <summary>
        /// Left and right Shift, Control and Alt share one label each, and Space is shown as two
        /// underscores. The Command keys keep separate left and right labels.
        /// </summary>
        public static readonly Dictionary<KeyCode, string> keysSymbols = new Dictionary<KeyCode, string>
        {
            {KeyCode.Escape, "ESC"},
            {KeyCode.Space, "__"},
            {KeyCode.Return, "Enter"},
            // Numpad keys
            {KeyCode.KeypadPeriod, "NumPad ."},
            {KeyCode.KeypadDivide, "NumPad /"},
            {KeyCode.KeypadMultiply, "NumPad *"},
            {KeyCode.KeypadMinus, "NumPad -"},
            {KeyCode.KeypadPlus, "NumPad +"},
            {KeyCode.KeypadEnter, "NumPad Enter"},
            // Keyboard keys
            {KeyCode.Exclaim, "!"},
            {KeyCode.DoubleQuote, "\""},
            {KeyCode.Hash, "#"},
            {KeyCode.Dollar, "$"},
            {KeyCode.Ampersand, "&"},
            {KeyCode.Quote, "'"},
            {KeyCode.LeftParen, "("},
            {KeyCode.RightParen, ")"},
            {KeyCode.Asterisk, "*"},
            {KeyCode.Plus, "+"},
            {KeyCode.Comma, ","},
            {KeyCode.Minus, "-"},
            {KeyCode.Period, "."},
            {KeyCode.Slash, "/"},
            {KeyCode.Colon, ":"},
            {KeyCode.Semicolon, ";"},
            {KeyCode.Less, "<"},
            {KeyCode.Equals, "="},
            {KeyCode.Greater, ">"},
            {KeyCode.Question, "?"},
            {KeyCode.At, "@"},
            {KeyCode.LeftBracket, "["},
            {KeyCode.Backslash, "\\"},
            {KeyCode.RightBracket, "]"},
            {KeyCode.Caret, "^"},
            {KeyCode.Underscore, "_"},
            {KeyCode.BackQuote, "`"},
            {KeyCode.RightShift, "SHIFT"},
            {KeyCode.LeftShift, "SHIFT"},
            {KeyCode.RightControl, "CTRL"},
            {KeyCode.LeftControl, "CTRL"},
            {KeyCode.RightAlt, "ALT"},
            {KeyCode.LeftAlt, "ALT"},
            {KeyCode.RightCommand, "R_Cmd"},
            {KeyCode.LeftCommand, "L_Cmd"},
            {KeyCode.Alpha0, "0"},
            {KeyCode.Alpha1, "1"},
            {KeyCode.Alpha2, "2"},
            {KeyCode.Alpha3, "3"},
            {KeyCode.Alpha4, "4"},
            {KeyCode.Alpha5, "5"},
            {KeyCode.Alpha6, "6"},
            {KeyCode.Alpha7, "7"},
            {KeyCode.Alpha8, "8"},
            {KeyCode.Alpha9, "9"},
            {KeyCode.UpArrow, "▲"},
            {KeyCode.DownArrow, "▼"},
            {KeyCode.LeftArrow, "◀"},
            {KeyCode.RightArrow, "▶"}
        };

        /// <summary>
        /// A KeyCode missing from keysSymbols, such as KeyCode.W or KeyCode.F1, is shown through
        /// ToString as "W" or "F1". Letter keys rely on this path.
        /// </summary>
        public static string GetKeyName(KeyCode keyCode)
        {
            if (keysSymbols.ContainsKey(keyCode))
            {
                return keysSymbols[keyCode];
            }

            return keyCode.ToString();
        }
    }
}
