/*
 * Picks the completion phrase for a level from a table keyed by level type and level number. It
 * returns the text from Phrase.GetPhrase, or an empty string when the table holds id 207.
 */
using System.Collections.Generic;
using UnityEngine;

public class PhrasesToLevelCompleteData : MonoBehaviour
{
    /// <summary>
    /// Normal covers levels 1 to 36, and Terminator, Paradise and Sweet cover levels 1 to 4, each
    /// special type using one id for all its levels.
    /// </summary>
    private static readonly Dictionary<string, Dictionary<int, int>> PHRASES = new Dictionary<string, Dictionary<int, int>>()
    {
        {
            "Normal", new Dictionary<int, int>()
            {
                { 1, 207 },
                { 2, 207 },
                { 3, 207 },
                { 4, 207 },
                { 5, 207 },
                { 6, 212 },
                { 7, 207 },
                { 8, 207 },
                { 9, 207 },
                { 10, 207 },
                { 11, 207 },
                { 12, 207 },
                { 13, 207 },
                { 14, 207 },
                { 15, 213 },
                { 16, 205 },
                { 17, 207 },
                { 18, 207 },
                { 19, 207 },
                { 20, 207 },
                { 21, 207 },
                { 22, 207 },
                { 23, 207 },
                { 24, 207 },
                { 25, 207 },
                { 26, 206 },
                { 27, 214 },
                { 28, 207 },
                { 29, 207 },
                { 30, 207 },
                { 31, 207 },
                { 32, 207 },
                { 33, 207 },
                { 34, 207 },
                { 35, 207 },
                { 36, 208 }
            }
        },
        {
            "Terminator", new Dictionary<int, int>()
            {
                { 1, 209 },
                { 2, 209 },
                { 3, 209 },
                { 4, 209 }
            }
        },
        {
            "Paradise", new Dictionary<int, int>()
            {
                { 1, 210 },
                { 2, 210 },
                { 3, 210 },
                { 4, 210 }
            }
        },
        {
            "Sweet", new Dictionary<int, int>()
            {
                { 1, 211 },
                { 2, 211 },
                { 3, 211 },
                { 4, 211 }
            }
        }
    };

    public static string GetPhrase(string typeLevel, int numLevel)
    {
        // Any type or number outside the table throws KeyNotFoundException rather than returning a
        // default.
        int id = PHRASES[typeLevel][numLevel];

        // Example: Normal 6 returns the text for id 212, while Normal 7 holds 207 and returns
        // empty without calling Phrase.
        if (id == 207)
        {
            return string.Empty;
        }

        return Phrase.GetPhrase(id);
    }
}
