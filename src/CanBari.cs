/*
 * Scales two bar images horizontally, one from the fighter's health ratio and one from a static
 * experience value capped at experienceBase. Once the fighter is dead it shows OverMenu, calls the
 * ReklamScript methods and pauses time. Joystick buttons 0 to 3 are mapped to attacks on the
 * fighter, chosen by Figher.Mounted and Envanter.KilicSecildi. Start clears experience, looks up
 * the fighter, and schedules a second lookup and a delayed InsterstitialGoster.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using GameToolkit.Localization;
using UnityEngine.UI;
using CodeStage.AntiCheat.ObscuredTypes;

public class CanBari : MonoBehaviour
{
    public Image canbar;
    public float healthPercentage;
    public Figher target;
	public Image exbar;
	public float expp;
	/// <summary>
	/// Static, so every CanBari shares this value, and each one's Start sets it back to zero.
	/// </summary>
	public static float experience;
	public float experienceBase;

public bool dyx;

public GameObject OverMenu;



    void Start() {
dyx = false;
// Invoke finds the method by its name, so renaming InsterstitialGoster stops this call with no
// compile error.
Invoke("InsterstitialGoster",3);



target = FindObjectOfType<Figher>();
experience = 0;
// A tenth of a second later, Takip repeats the lookup and replaces whatever the first one found.
Invoke("Takip",0.1f);
    }

void InsterstitialGoster()
{
ReklamScript.InsterstitialGoster();
}

void Takip()
{
target = FindObjectOfType<Figher>();

}



    void Update()
    {
// Until Takip finds a fighter spawned after this object, there is nothing to draw or strike with.
if (target == null) return;
// For example, heal 30 with healBase 120 gives 0.25, so the bar is drawn a quarter as wide as at
// full health.
float hpScl = target.heal / target.healBase;
   		canbar.rectTransform.localScale = new Vector3(hpScl, 1, 1);
		


// The cap is written back to the shared value: experience 150 with base 100 is stored as 100, so
// the bar stops at full width.
if (experience >= experienceBase) {
		experience = experienceBase;
			}

		float scl = experience / experienceBase;
   		exbar.rectTransform.localScale = new Vector3(scl, 1, 1);
	


// dyx makes this run once per scene; without it, ads and the menu would fire every frame.
if (Figher.alive == false && dyx== false &&  Figher.Mounted == false && ThirdPersonController.dead == true ) {
ReklamScript.InsterstitialGoster();
ReklamScript.BannerGoster();
OverMenu.SetActive(true);
Time.timeScale = 0f;
dyx = true;
}

	if (Figher.alive == false && dyx== false && Figher.Mounted == true) {
ReklamScript.InsterstitialGoster();
ReklamScript.BannerGoster();
OverMenu.SetActive(true);
Time.timeScale = 0f;
dyx = true;
}




		// On button 0 with a sword, unmounted uses Saldiri1 and mounted uses HorseAttack; without
		// a sword, unmounted uses SaldiriYay and mounted uses HorseAddArrow(-1).
		if (Input.GetKeyDown(KeyCode.Joystick1Button0)) {
 
if (Figher.Mounted == false) {
			if (Envanter.KilicSecildi == true) {
			Saldiri1();
			}
			else {
			SaldiriYay();
			}
			}else {

			if (Envanter.KilicSecildi == true) {
			target.HorseAttack();
			}
			else {
			FindObjectOfType<ArrowManager>().HorseAddArrow(-1);
			}

			}
 
		}


		// When unmounted without a sword, button 1 does nothing; when mounted without one, it
		// calls HorseAttack and then both ArrowManager aim methods.
		if (Input.GetKeyDown(KeyCode.Joystick1Button1)) {
 
if (Figher.Mounted == false) {
			if (Envanter.KilicSecildi == true) {
			Saldiri3();
			}
			}else{
if (Envanter.KilicSecildi == true) {
			target.HorseAttack();
			}
			else {

target.HorseAttack();
FindObjectOfType<ArrowManager>().AimChanger();
FindObjectOfType<ArrowManager>().AimBut();
			}
}
		}

// Buttons 2 and 3 work only on foot.
if (Input.GetKeyDown(KeyCode.Joystick1Button2) && Figher.Mounted == false) {
			Saldiri2();
		}

		if (Input.GetKeyDown(KeyCode.Joystick1Button3) && Figher.Mounted == false) {
			Saldiri4();
		}









    }

public void Saldiri1() {
target.saldir();
}

	/// <summary>
	/// Saldiri2, 3 and 4 each pair one fighter attack with a zamnanci call.
	/// </summary>
	public void Saldiri2() {
target.saldir2();
target.zamnanci1();
	}

	public void Saldiri3() {
target.saldir3();
target.zamnanci2();
	}


	public void Saldiri4() {
target.saldir4();
target.zamnanci3();
	}

public void SaldiriYay() {

target.Bow();

}

	public void CaniFulle() {
  target.hpfull();
	}


	/// <summary>
	/// SprintDown and SprintUp set and clear the same static flag, so they are meant to be used as
	/// a pair.
	/// </summary>
	public void SprintDown() {
      ThirdPersonController.Sprint = true;
		}

		public void SprintUp() {
       ThirdPersonController.Sprint = false;
		}
}
