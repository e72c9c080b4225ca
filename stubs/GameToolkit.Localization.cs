// Stand-in for the localization asset (namespace GameToolkit.Localization): it only holds the current
// language, English until set.
using UnityEngine;

namespace GameToolkit.Localization
{
    public class Localization
    {
        public static Localization Instance { get; } = new Localization();

        public SystemLanguage CurrentLanguage { get; set; } = SystemLanguage.English;
    }
}
