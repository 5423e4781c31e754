using System.Collections.Generic;
using System.Text;
using UnityEngine.UI;

/// <summary>
/// Prepares right-to-left (Arabic) text for a label that draws characters left to right, as
/// Unity's Text does: each Arabic letter takes the presentation form that joins it to its
/// neighbours (with the lam-alef ligatures), and each line is put in visual order, right-to-left
/// runs reversed and left-to-right runs (Latin words, numbers) kept as written. The int argument
/// picks the digits: 1 writes Arabic-Indic digits, 0 keeps 0-9.
/// </summary>
public static class TextFormatter
{
    private const char Tatweel = '\u0640';
    private const char Lam = '\u0644';

    /// <summary>
    /// First presentation form (isolated) of each letter from U+0621, and how many forms it has:
    /// 1 for a letter that never joins, 2 for one that joins only to the letter before it,
    /// 4 for one that joins on both sides. Forms follow in the order isolated, final, initial,
    /// medial.
    /// </summary>
    private static readonly Dictionary<char, KeyValuePair<char, int>> Forms = BuildForms();

    private static Dictionary<char, KeyValuePair<char, int>> BuildForms()
    {
        // Letters U+0621 to U+064A with their number of forms, in code order; the five code
        // points U+063B to U+063F and tatweel have no presentation forms.
        string letters = "\u0621\u0622\u0623\u0624\u0625\u0626\u0627\u0628\u0629\u062A\u062B\u062C\u062D\u062E\u062F" +
            "\u0630\u0631\u0632\u0633\u0634\u0635\u0636\u0637\u0638\u0639\u063A\u0641\u0642\u0643\u0644\u0645\u0646" +
            "\u0647\u0648\u0649\u064A";
        int[] counts = { 1, 2, 2, 2, 2, 4, 2, 4, 2, 4, 4, 4, 4, 4, 2, 2, 2, 2, 4, 4, 4, 4, 4, 4, 4, 4, 4, 4, 4, 4, 4, 4, 4, 2, 2, 4 };
        var forms = new Dictionary<char, KeyValuePair<char, int>>();
        char next = '\uFE80';
        for (int i = 0; i < letters.Length; i++)
        {
            forms.Add(letters[i], new KeyValuePair<char, int>(next, counts[i]));
            next = (char)(next + counts[i]);
        }
        return forms;
    }

    /// <summary>
    /// Lam followed by one of these alefs becomes one ligature; the value is the ligature's
    /// isolated form, and its final form follows it.
    /// </summary>
    private static readonly Dictionary<char, char> LamAlef = new Dictionary<char, char>
    {
        { '\u0622', '\uFEF5' },
        { '\u0623', '\uFEF7' },
        { '\u0625', '\uFEF9' },
        { '\u0627', '\uFEFB' }
    };

    public static string FixRightToLeft(string value, int mode)
    {
        if (string.IsNullOrEmpty(value))
        {
            return value;
        }
        string[] lines = value.Split('\n');
        for (int i = 0; i < lines.Length; i++)
        {
            lines[i] = ToVisualOrder(Shape(lines[i], mode == 1));
        }
        return string.Join("\n", lines);
    }

    /// <summary>
    /// Same result as FixRightToLeft. The label wraps its text only when it lays it out, so lines it
    /// wraps itself are not reordered; line breaks in value are.
    /// </summary>
    public static string FixRightToLeftForLabel(string value, Text text, int mode)
    {
        return FixRightToLeft(value, mode);
    }

    private static bool IsTransparent(char c)
    {
        // Harakat and the superscript alef sit on a letter and do not break joining.
        return (c >= '\u064B' && c <= '\u065F') || c == '\u0670';
    }

    private static int FormCount(char c)
    {
        if (c == Tatweel)
        {
            return 4;
        }
        KeyValuePair<char, int> form;
        return Forms.TryGetValue(c, out form) ? form.Value : 0;
    }

    private static string Shape(string line, bool hinduDigits)
    {
        var result = new StringBuilder(line.Length);
        for (int i = 0; i < line.Length; i++)
        {
            char c = line[i];
            if (hinduDigits && c >= '0' && c <= '9')
            {
                result.Append((char)('\u0660' + (c - '0')));
                continue;
            }
            KeyValuePair<char, int> form;
            if (!Forms.TryGetValue(c, out form))
            {
                result.Append(c);
                continue;
            }

            int prev = i - 1;
            while (prev >= 0 && IsTransparent(line[prev]))
            {
                prev--;
            }
            int next = i + 1;
            while (next < line.Length && IsTransparent(line[next]))
            {
                next++;
            }
            // Only a letter with four forms (or tatweel) joins to the letter after it.
            bool joinsBefore = prev >= 0 && FormCount(line[prev]) == 4;

            char ligature;
            if (c == Lam && next < line.Length && LamAlef.TryGetValue(line[next], out ligature))
            {
                result.Append(joinsBefore ? (char)(ligature + 1) : ligature);
                // The marks between lam and alef stay with the ligature.
                for (int k = i + 1; k < next; k++)
                {
                    result.Append(line[k]);
                }
                i = next;
                continue;
            }

            bool joinsAfter = form.Value == 4 && next < line.Length && FormCount(line[next]) >= 2;
            int offset = 0;
            if (form.Value >= 2 && joinsBefore)
            {
                offset = joinsAfter ? 3 : 1;
            }
            else if (joinsAfter)
            {
                offset = 2;
            }
            result.Append((char)(form.Key + offset));
        }
        return result.ToString();
    }

    private static bool IsRightToLeft(char c)
    {
        return (c >= '\u0600' && c <= '\u065F') || (c >= '\u066A' && c <= '\u06FF') || (c >= '\uFB50' && c <= '\uFDFF') || (c >= '\uFE70' && c <= '\uFEFF');
    }

    private static bool IsLeftToRight(char c)
    {
        // Numbers are written left to right in Arabic too, Arabic-Indic digits included.
        return (c >= '\u0660' && c <= '\u0669') || (char.IsLetterOrDigit(c) && !IsRightToLeft(c));
    }

    private static char Mirror(char c)
    {
        switch (c)
        {
            case '(': return ')';
            case ')': return '(';
            case '[': return ']';
            case ']': return '[';
            case '{': return '}';
            case '}': return '{';
            case '<': return '>';
            case '>': return '<';
            default: return c;
        }
    }

    private static string ToVisualOrder(string line)
    {
        // A neutral character (space, punctuation) belongs to a left-to-right run only when the
        // strong characters on both sides of it are left to right.
        int n = line.Length;
        var ltr = new bool[n];
        for (int i = 0; i < n; i++)
        {
            ltr[i] = IsLeftToRight(line[i]);
        }
        bool lineHasRtl = false;
        for (int i = 0; i < n; i++)
        {
            if (IsRightToLeft(line[i]))
            {
                lineHasRtl = true;
                break;
            }
        }
        if (!lineHasRtl)
        {
            return line;
        }
        for (int i = 0; i < n; i++)
        {
            if (ltr[i] || IsRightToLeft(line[i]))
            {
                continue;
            }
            int before = i - 1;
            while (before >= 0 && !IsLeftToRight(line[before]) && !IsRightToLeft(line[before]))
            {
                before--;
            }
            int after = i + 1;
            while (after < n && !IsLeftToRight(line[after]) && !IsRightToLeft(line[after]))
            {
                after++;
            }
            ltr[i] = before >= 0 && after < n && IsLeftToRight(line[before]) && IsLeftToRight(line[after]);
        }

        var result = new StringBuilder(n);
        int end = n;
        while (end > 0)
        {
            int start = end - 1;
            if (ltr[start])
            {
                while (start > 0 && ltr[start - 1])
                {
                    start--;
                }
                result.Append(line, start, end - start);
            }
            else
            {
                result.Append(Mirror(line[start]));
            }
            end = start;
        }
        return result.ToString();
    }
}
