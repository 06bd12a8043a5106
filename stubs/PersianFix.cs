// Working replacement for the PersianFix plug-in, outside code that can't be had: it breaks the text
// into lines at spaces, gives each Arabic-script letter its joined presentation form and reverses
// each line, so that a left-to-right renderer shows it right to left.
using System.Collections.Generic;
using System.Text;

namespace PersianFix
{
    public static class Persian
    {
        // How many forms each letter from U+0621 to U+064A has (1 none joining, 2 joining the letter
        // before only, 4 both sides); each letter's run of forms follows the one before it in
        // Arabic Presentation Forms-B from U+FE80, in the order isolated, final, initial, medial.
        const string Counts = "12222424244444222244444444" + "000000" + "4444444224";
        const string Alefs = "\u0622\u0623\u0625\u0627";
        static readonly Dictionary<char, (int first, int count)> Forms = new Dictionary<char, (int, int)>
        {
            ['\u067E'] = (0xFB56, 4), ['\u0686'] = (0xFB7A, 4), ['\u0698'] = (0xFB8A, 2),
            ['\u06A9'] = (0xFB8E, 4), ['\u06AF'] = (0xFB92, 4), ['\u06CC'] = (0xFBFC, 4),
        };

        static Persian()
        {
            int form = 0xFE80;
            for (int i = 0; i < Counts.Length; form += Counts[i++] - '0')
                if (Counts[i] != '0') Forms[(char)(0x0621 + i)] = (form, Counts[i] - '0');
        }

        // Lines of at most lineLength characters, the first on top; a longer word stands alone.
        public static string Fix(string text, int lineLength)
        {
            var lines = new List<string>();
            foreach (string paragraph in text.Split('\n'))
            {
                string line = null;
                foreach (string word in paragraph.Split(' '))
                {
                    if (line != null && line.Length + 1 + word.Length <= lineLength) line += " " + word;
                    else
                    {
                        if (line != null) lines.Add(line);
                        line = word;
                    }
                }
                lines.Add(line);
            }
            for (int i = 0; i < lines.Count; i++)
            {
                char[] shaped = Shape(lines[i]).ToCharArray();
                System.Array.Reverse(shaped);
                lines[i] = new string(shaped);
            }
            return string.Join("\n", lines);
        }

        static bool Joins(char c, int forms) => Forms.TryGetValue(c, out var f) && f.count >= forms;

        static string Shape(string line)
        {
            var shaped = new StringBuilder();
            for (int i = 0; i < line.Length; i++)
            {
                if (!Forms.TryGetValue(line[i], out var f))
                {
                    shaped.Append(line[i]);
                    continue;
                }
                bool before = i > 0 && f.count > 1 && Joins(line[i - 1], 4);
                char next = i + 1 < line.Length ? line[i + 1] : ' ';
                int alef = Alefs.IndexOf(next);
                if (line[i] == '\u0644' && alef >= 0)
                {
                    // Lam then alef: the lam-alef ligature, isolated or final.
                    shaped.Append((char)(0xFEF5 + 2 * alef + (before ? 1 : 0)));
                    i++;
                    continue;
                }
                bool after = f.count == 4 && Joins(next, 2);
                shaped.Append((char)(f.first + (before ? (after ? 3 : 1) : (after ? 2 : 0))));
            }
            return shaped.ToString();
        }
    }
}
