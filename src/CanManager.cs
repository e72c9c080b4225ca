/*
 * Holds a count in an ObscuredInt, saved under the key "CurrentHeal" through ObscuredPrefs, and
 * shows it in up to three optional Text labels. Start loads the saved value or seeds the key, and
 * AddCan and ReduceCan change the count, save it at once and refresh each label that is set.
 */
using UnityEngine;
using UnityEngine.UI;
using CodeStage.AntiCheat.ObscuredTypes;

public class CanManager : MonoBehaviour
{

	public Text canText;
     public Text canText2;
	 public Text canText3;
    public ObscuredInt currentCan;

void Start()
{
if (ObscuredPrefs.HasKey("CurrentHeal")){

			currentCan = ObscuredPrefs.GetInt("CurrentHeal");

			}
			else{
currentCan = 0;

// Writing 0 creates the key, so the next Start takes the load path.
ObscuredPrefs.SetInt("CurrentHeal", 0);
}

			if (canText != null)
canText.text = "" + currentCan;

			if (canText2 != null)
canText2.text = "" + currentCan;

			if (canText3 != null)
canText3.text = "" + currentCan;
}

    void Update()
    {
        






    }

public void AddCan(int amountToAdd)
{
currentCan = currentCan + amountToAdd;

ObscuredPrefs.SetInt("CurrentHeal", currentCan);

      if (canText != null)
canText.text = "" + currentCan;

			if (canText2 != null)
canText2.text = "" + currentCan;

			if (canText3 != null)
canText3.text = "" + currentCan;
}


public void ReduceCan(int amountToReduce)
{
// There is no lower bound here: reducing 5 from 3 saves -2.
currentCan = currentCan - amountToReduce;

ObscuredPrefs.SetInt("CurrentHeal", currentCan);

     if (canText != null)
canText.text = "" + currentCan;

			if (canText2 != null)
canText2.text = "" + currentCan;

			if (canText3 != null)
canText3.text = "" + currentCan;
}

}
