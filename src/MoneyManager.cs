using UnityEngine;
using UnityEngine.UI;
using CodeStage.AntiCheat.ObscuredTypes;

/// <summary>
/// Keeps the saved coin count and mirrors it into an optional text label.
/// </summary>
public class MoneyManager : MonoBehaviour
{
    public Text moneyText;
    public ObscuredInt currentMoney;

    void Start()
    {
        if (ObscuredPrefs.HasKey("CurrentMoney"))
        {
            currentMoney = ObscuredPrefs.GetInt("CurrentMoney");
        }
        else
        {
            currentMoney = 0;
            // Writes the key on first run so later sessions read an existing value.
            ObscuredPrefs.SetInt("CurrentMoney", 0);
        }

        if (moneyText != null)
            moneyText.text = "" + currentMoney;
    }

    public void AddMoney(int amountToAdd)
    {
        currentMoney = currentMoney + amountToAdd;

        // Every change is saved immediately, as CanManager does.
        ObscuredPrefs.SetInt("CurrentMoney", currentMoney);

        if (moneyText != null)
            moneyText.text = "" + currentMoney;
    }
}
