// Stand-in for the anti-cheat toolkit's saved prefs and obscured int (namespace
// CodeStage.AntiCheat.ObscuredTypes): plain ints by key, kept in a small plain text file that the
// host names, so that values survive a restart. Nothing is obscured.
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace CodeStage.AntiCheat.ObscuredTypes
{
    public static class ObscuredPrefs
    {
        static readonly Dictionary<string, int> values = new Dictionary<string, int>();
        static string file;

        /// <summary>The file the prefs are kept in, one "key=value" a line; setting it reads it.</summary>
        public static string File
        {
            get => file;
            set
            {
                file = value;
                values.Clear();
                if (System.IO.File.Exists(file))
                    foreach (string[] pair in System.IO.File.ReadAllLines(file).Select(l => l.Split('=')))
                        values[pair[0]] = int.Parse(pair[1]);
            }
        }

        public static bool HasKey(string key) => values.ContainsKey(key);

        public static int GetInt(string key) => values.TryGetValue(key, out int value) ? value : 0;

        public static void SetInt(string key, int value)
        {
            values[key] = value;
            if (file != null)
                System.IO.File.WriteAllLines(file, values.Select(p => p.Key + "=" + p.Value));
        }
    }

    public struct ObscuredInt
    {
        readonly int value;

        ObscuredInt(int value) => this.value = value;

        public static implicit operator ObscuredInt(int value) => new ObscuredInt(value);
        public static implicit operator int(ObscuredInt obscured) => obscured.value;
        public override string ToString() => value.ToString();
    }
}
