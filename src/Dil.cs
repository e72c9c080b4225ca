/*
 * Sets Localization.Instance.CurrentLanguage at startup from four saved flags, or from the system
 * language when no flag is 1. Four public methods switch the language and rewrite all four flags
 * so that only the chosen one is 1. A saved blood-effect value is also mirrored into MyToggle, and
 * two methods write it back.
 */
using UnityEngine;
using GameToolkit.Localization;
using UnityEngine.UI;
using CodeStage.AntiCheat.ObscuredTypes;

public class Dil : MonoBehaviour
{
public Sprite kilittextureTr;
public Sprite kilittextureEng;
 public Toggle MyToggle;
    // Start is called before the first frame update
    void Start()
    {
// A saved 1 unchecks MyToggle; any other value leaves the toggle as it was set in the scene.
if (ObscuredPrefs.GetInt("KanEfektiKapali") == 1) {
if (MyToggle != null)
{
    MyToggle.isOn = false;
}
}

        // The system language is used only on a first run with no saved choice; a system language
        // other than these four leaves CurrentLanguage at whatever Localization already holds.
        if (ObscuredPrefs.GetInt("Turkce") != 1 && ObscuredPrefs.GetInt("English") != 1 && ObscuredPrefs.GetInt("Arapca") != 1 && ObscuredPrefs.GetInt("Rusca") != 1)
        {





if (Application.systemLanguage == SystemLanguage.Turkish)
{
Localization.Instance.CurrentLanguage = SystemLanguage.Turkish;

}

if (Application.systemLanguage == SystemLanguage.English)
{
Localization.Instance.CurrentLanguage = SystemLanguage.English;

}
if (Application.systemLanguage == SystemLanguage.Arabic)
{
Localization.Instance.CurrentLanguage = SystemLanguage.Arabic;

}

if (Application.systemLanguage == SystemLanguage.Russian)
{
Localization.Instance.CurrentLanguage = SystemLanguage.Russian;

}

}


              // These checks run in order, so if several flags were 1 the last one, Rusca, would
              // win; the setters below keep only one flag at 1.
              if (ObscuredPrefs.GetInt("Turkce") == 1) {


Localization.Instance.CurrentLanguage = SystemLanguage.Turkish;

}
             if (ObscuredPrefs.GetInt("English") == 1) {


Localization.Instance.CurrentLanguage = SystemLanguage.English;

}



             if (ObscuredPrefs.GetInt("Arapca") == 1) {


Localization.Instance.CurrentLanguage = SystemLanguage.Arabic;

}



             if (ObscuredPrefs.GetInt("Rusca") == 1) {


Localization.Instance.CurrentLanguage = SystemLanguage.Russian;

}



}

/// <summary>
/// Each setter writes all four keys, so once any language is chosen Start no longer falls back to
/// the system language.
/// </summary>
public void Turkce() {

Localization.Instance.CurrentLanguage = SystemLanguage.Turkish;

ObscuredPrefs.SetInt("Turkce", 1);
ObscuredPrefs.SetInt("English", 0);
ObscuredPrefs.SetInt("Rusca", 0);
ObscuredPrefs.SetInt("Arapca", 0);
}

public void ingilizce() {

Localization.Instance.CurrentLanguage = SystemLanguage.English;

ObscuredPrefs.SetInt("Turkce", 0);
ObscuredPrefs.SetInt("English", 1);
ObscuredPrefs.SetInt("Arapca", 0);
ObscuredPrefs.SetInt("Rusca", 0);
}

public void Arapca() {

Localization.Instance.CurrentLanguage = SystemLanguage.Arabic;

ObscuredPrefs.SetInt("Turkce", 0);
ObscuredPrefs.SetInt("English", 0);
ObscuredPrefs.SetInt("Arapca", 1);
ObscuredPrefs.SetInt("Rusca", 0);
}

public void Rusca() {

Localization.Instance.CurrentLanguage = SystemLanguage.Russian;

ObscuredPrefs.SetInt("Turkce", 0);
ObscuredPrefs.SetInt("English", 0);
ObscuredPrefs.SetInt("Arapca", 0);
ObscuredPrefs.SetInt("Rusca", 1);
}



/// <summary>
/// Reads the toggle's current state: checked stores 0 and unchecked stores 1, and with no toggle
/// assigned nothing is written.
/// </summary>
public void KanEfektiAcik() {

if (MyToggle != null && MyToggle.isOn)
{
    ObscuredPrefs.SetInt("KanEfektiKapali", 0);
}

if (MyToggle != null && MyToggle.isOn == false)
{
    ObscuredPrefs.SetInt("KanEfektiKapali", 1);
}
}



public void KanEfektiKapali() {

// Turns blood off, regardless of the toggle.
ObscuredPrefs.SetInt("KanEfektiKapali", 1);
}

}
