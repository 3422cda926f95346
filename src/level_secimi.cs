/*
 * Builds the city scene when it wakes, for the chosen car, mode and level. It first keeps one of
 * two car objects and deactivates the other. Then it sets up free, traffic or the remaining mode
 * by spawning a mode prefab, toggling the zaman, city and t_spawner objects and placing the car.
 * Last, for each level flag set in levels_button it spawns that level's prefab at the origin and
 * moves the car to the shared level start, which overrides the mode's placement.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

[System.Serializable]
public class level_secimi : MonoBehaviour
{
	/// <summary>
	/// This field has the same name as its type, so levels_button.levelN below binds to the static
	/// flags on the type and needs no instance.
	/// </summary>
	private levels_button levels_button;
	/// <summary>
	/// Level prefabs, one per flag: lvlN is spawned when levels_button.levelN is true, and a null
	/// slot for a set flag makes Instantiate throw.
	/// </summary>
	public GameObject lvl1;
	public GameObject lvl2;
	public GameObject lvl3;
	public GameObject lvl4;
	public GameObject lvl5;
	public GameObject lvl6;
	public GameObject lvl7;
	public GameObject lvl8;
	public GameObject lvl9;
	public GameObject lvl10;
	public GameObject lvl11;
	public GameObject lvl12;
	public GameObject lvl13;
	public GameObject lvl14;
	public GameObject lvl15;
	public GameObject lvl16;
	public GameObject lvl17;
	public GameObject lvl18;
	public GameObject lvl19;
	public GameObject lvl20;
	public GameObject lvl21;
	public GameObject lvl22;
	public GameObject lvl23;
	public GameObject lvl24;
	public GameObject lvl25;
	public GameObject lvl26;
	public GameObject lvl27;
	public GameObject lvl28;
	public GameObject lvl29;
	public GameObject lvl30;
	public GameObject lvl31;
	public GameObject lvl32;
	public GameObject lvl33;
	public GameObject lvl34;
	public GameObject lvl35;
	public GameObject lvl36;
	public GameObject lvl37;
	public GameObject lvl38;
	public GameObject lvl39;
	public GameObject lvl40;
	public GameObject lvl41;
	public GameObject lvl42;
	public GameObject lvl43;
	public GameObject lvl44;
	public GameObject lvl45;
	public GameObject lvl46;
	public GameObject lvl47;
	public GameObject lvl48;

	/// <summary>
	/// Mode prefabs spawned at the origin: free in free mode, traffic in traffic mode.
	/// </summary>
	public GameObject free;
	public GameObject traffic;
	/// <summary>
	/// All later placement moves this object; Awake points it at car_0 or car_1 first.
	/// </summary>
	public GameObject car;
	public GameObject car_0;
	public GameObject car_1;
	public GameObject zaman;
	public GameObject city;
	public GameObject t_spawner;

	public void Awake()
	{
		// A startupCar of 1 keeps car_1 and any other value keeps car_0, as read when this Awake
		// runs; the other car is deactivated.
		if (CarMain.startupCar == 1) {
			car = car_1;
			car_0.SetActive (false);
		} else {
			car = car_0;
			car_1.SetActive (false);
		}

		// Free mode is checked first, so it wins if the traffic flag is also set.
		if (button_OnClick.freeMode) {
			Object.Instantiate (free, new Vector3 (0, 0, 0), Quaternion.identity);
			zaman.SetActive (false);
			t_spawner.SetActive (false);

			// Euler(0, 0, 0) is no rotation, so the free-mode car faces world +Z.
			car.transform.position = new Vector3 (632f, 6.2f, -220f);
			car.transform.rotation = Quaternion.Euler (0f, 0f, 0f);

		} else if (button_OnClick.trafficMode) {
			// Traffic mode hides the city object and turns the t_spawner object on instead.
			Object.Instantiate (traffic, new Vector3 (0, 0, 0), Quaternion.identity);
			zaman.SetActive (false);
			city.SetActive (false);
			t_spawner.SetActive (true);

			car.transform.position = new Vector3 (56f, 0f, -82f);
			// A 270 degree yaw turns the car's forward from +Z to -X.
			car.transform.rotation = Quaternion.Euler (0f, 270f, 0f);
		}
		else {
			// Neither mode is set: zaman is shown, the spawner stays off, and the car keeps its
			// scene position unless a level flag moves it.
			zaman.SetActive (true);
			t_spawner.SetActive(false);
		}


		// These are separate ifs and nothing here clears the flags, so each set flag spawns its
		// own prefab. Every branch uses the same pose, so with several flags set the car still
		// ends at that pose.
		if (levels_button.level1) {
			Object.Instantiate (lvl1, new Vector3 (0, 0, 0), Quaternion.identity);
			// A 90 degree yaw points the car along +X from (780, 6.2, -103); every level branch
			// below uses this same pose.
			car.transform.position = new Vector3 (780f, 6.2f, -103f);
			car.transform.rotation = Quaternion.Euler (0f, 90f, 0f);
		} if (levels_button.level2) {
			// SelectLevel(2) set this flag, so lvl2 is added at the origin.
			Object.Instantiate (lvl2, new Vector3 (0, 0, 0), Quaternion.identity);
			car.transform.position = new Vector3 (780f, 6.2f, -103f);
			car.transform.rotation = Quaternion.Euler (0f, 90f, 0f);

		} if (levels_button.level3) {
			// Reached after SelectLevel(3); spawns lvl3 at the origin with no rotation.
			Object.Instantiate (lvl3, new Vector3 (0, 0, 0), Quaternion.identity);
			car.transform.position = new Vector3 (780f, 6.2f, -103f);
			car.transform.rotation = Quaternion.Euler (0f, 90f, 0f);

		} if (levels_button.level4) {
			// Instantiate adds a copy of lvl4 and leaves the prefab itself unchanged.
			Object.Instantiate (lvl4, new Vector3 (0, 0, 0), Quaternion.identity); 
			car.transform.position = new Vector3 (780f, 6.2f, -103f);
			car.transform.rotation = Quaternion.Euler (0f, 90f, 0f);

		} if (levels_button.level5) {
			// Reached after SelectLevel(5); spawns lvl5 at the origin.
			Object.Instantiate (lvl5, new Vector3 (0, 0, 0), Quaternion.identity); 
			car.transform.position = new Vector3 (780f, 6.2f, -103f);
			car.transform.rotation = Quaternion.Euler (0f, 90f, 0f);

		} if (levels_button.level6) {
			// SelectLevel(6) set this flag, so lvl6 is added at the origin.
			Object.Instantiate (lvl6, new Vector3 (0, 0, 0), Quaternion.identity);
			car.transform.position = new Vector3 (780f, 6.2f, -103f);
			car.transform.rotation = Quaternion.Euler (0f, 90f, 0f);

		} if (levels_button.level7) {
			// Reached after SelectLevel(7); spawns lvl7 at the origin.
			Object.Instantiate (lvl7, new Vector3 (0, 0, 0), Quaternion.identity);
			car.transform.position = new Vector3 (780f, 6.2f, -103f);
			car.transform.rotation = Quaternion.Euler (0f, 90f, 0f);

		} if (levels_button.level8) {
			// SelectLevel(8) set this flag, so lvl8 is added at the origin.
			Object.Instantiate (lvl8, new Vector3 (0, 0, 0), Quaternion.identity);
			car.transform.position = new Vector3 (780f, 6.2f, -103f);
			car.transform.rotation = Quaternion.Euler (0f, 90f, 0f);

		} if (levels_button.level9) {
			// Reached after SelectLevel(9); spawns lvl9 at the origin.
			Object.Instantiate (lvl9, new Vector3 (0, 0, 0), Quaternion.identity);
			car.transform.position = new Vector3 (780f, 6.2f, -103f);
			car.transform.rotation = Quaternion.Euler (0f, 90f, 0f);

		} if (levels_button.level10) {
			// SelectLevel(10) set this flag, so lvl10 is added at the origin.
			Object.Instantiate (lvl10, new Vector3 (0, 0, 0), Quaternion.identity);
			car.transform.position = new Vector3 (780f, 6.2f, -103f);
			car.transform.rotation = Quaternion.Euler (0f, 90f, 0f);

		} if (levels_button.level11) {
			// Reached after SelectLevel(11); spawns lvl11 at the origin.
			Object.Instantiate (lvl11, new Vector3 (0, 0, 0), Quaternion.identity);
			car.transform.position = new Vector3 (780f, 6.2f, -103f);
			car.transform.rotation = Quaternion.Euler (0f, 90f, 0f);

		} if (levels_button.level12) {
			// SelectLevel(12) set this flag, so lvl12 is added at the origin.
			Object.Instantiate (lvl12, new Vector3 (0, 0, 0), Quaternion.identity);
			car.transform.position = new Vector3 (780f, 6.2f, -103f);
			car.transform.rotation = Quaternion.Euler (0f, 90f, 0f);

		} if (levels_button.level13) {
			// Reached after SelectLevel(13); spawns lvl13 at the origin.
			Object.Instantiate (lvl13, new Vector3 (0, 0, 0), Quaternion.identity);
			car.transform.position = new Vector3 (780f, 6.2f, -103f);
			car.transform.rotation = Quaternion.Euler (0f, 90f, 0f);

		} if (levels_button.level14) {
			// SelectLevel(14) set this flag, so lvl14 is added at the origin.
			Object.Instantiate (lvl14, new Vector3 (0, 0, 0), Quaternion.identity);
			car.transform.position = new Vector3 (780f, 6.2f, -103f);
			car.transform.rotation = Quaternion.Euler (0f, 90f, 0f);

		} if (levels_button.level15) {
			// Reached after SelectLevel(15); spawns lvl15 at the origin.
			Object.Instantiate (lvl15, new Vector3 (0, 0, 0), Quaternion.identity);
			car.transform.position = new Vector3 (780f, 6.2f, -103f);
			car.transform.rotation = Quaternion.Euler (0f, 90f, 0f);

		} if (levels_button.level16) {
			// SelectLevel(16) set this flag, so lvl16 is added at the origin.
			Object.Instantiate (lvl16, new Vector3 (0, 0, 0), Quaternion.identity);
			car.transform.position = new Vector3 (780f, 6.2f, -103f);
			car.transform.rotation = Quaternion.Euler (0f, 90f, 0f);

		} if (levels_button.level17) {
			// Reached after SelectLevel(17); spawns lvl17 at the origin.
			Object.Instantiate (lvl17, new Vector3 (0, 0, 0), Quaternion.identity);
			car.transform.position = new Vector3 (780f, 6.2f, -103f);
			car.transform.rotation = Quaternion.Euler (0f, 90f, 0f);

		} if (levels_button.level18) {
			// SelectLevel(18) set this flag, so lvl18 is added at the origin.
			Object.Instantiate (lvl18, new Vector3 (0, 0, 0), Quaternion.identity);
			car.transform.position = new Vector3 (780f, 6.2f, -103f);
			car.transform.rotation = Quaternion.Euler (0f, 90f, 0f);

		} if (levels_button.level19) {
			// Reached after SelectLevel(19); spawns lvl19 at the origin.
			Object.Instantiate (lvl19, new Vector3 (0, 0, 0), Quaternion.identity);
			car.transform.position = new Vector3 (780f, 6.2f, -103f);
			car.transform.rotation = Quaternion.Euler (0f, 90f, 0f);

		} if (levels_button.level20) {
			// SelectLevel(20) set this flag, so lvl20 is added at the origin.
			Object.Instantiate (lvl20, new Vector3 (0, 0, 0), Quaternion.identity);
			car.transform.position = new Vector3 (780f, 6.2f, -103f);
			car.transform.rotation = Quaternion.Euler (0f, 90f, 0f);

		} if (levels_button.level21) {
			// Reached after SelectLevel(21); spawns lvl21 at the origin.
			Object.Instantiate (lvl21, new Vector3 (0, 0, 0), Quaternion.identity);
			car.transform.position = new Vector3 (780f, 6.2f, -103f);
			car.transform.rotation = Quaternion.Euler (0f, 90f, 0f);

		} if (levels_button.level22) {
			// SelectLevel(22) set this flag, so lvl22 is added at the origin.
			Object.Instantiate (lvl22, new Vector3 (0, 0, 0), Quaternion.identity);
			car.transform.position = new Vector3 (780f, 6.2f, -103f);
			car.transform.rotation = Quaternion.Euler (0f, 90f, 0f);

		} if (levels_button.level23) {
			// Reached after SelectLevel(23); spawns lvl23 at the origin.
			Object.Instantiate (lvl23, new Vector3 (0, 0, 0), Quaternion.identity);
			car.transform.position = new Vector3 (780f, 6.2f, -103f);
			car.transform.rotation = Quaternion.Euler (0f, 90f, 0f);

		} if (levels_button.level24) {
			// SelectLevel(24) set this flag, so lvl24 is added at the origin.
			Object.Instantiate (lvl24, new Vector3 (0, 0, 0), Quaternion.identity);
			car.transform.position = new Vector3 (780f, 6.2f, -103f);
			car.transform.rotation = Quaternion.Euler (0f, 90f, 0f);

		} if (levels_button.level25) {
			// Reached after SelectLevel(25); spawns lvl25 at the origin.
			Object.Instantiate (lvl25, new Vector3 (0, 0, 0), Quaternion.identity);
			car.transform.position = new Vector3 (780f, 6.2f, -103f);
			car.transform.rotation = Quaternion.Euler (0f, 90f, 0f);

		} if (levels_button.level26) {
			// SelectLevel(26) set this flag, so lvl26 is added at the origin.
			Object.Instantiate (lvl26, new Vector3 (0, 0, 0), Quaternion.identity);
			car.transform.position = new Vector3 (780f, 6.2f, -103f);
			car.transform.rotation = Quaternion.Euler (0f, 90f, 0f);

		} if (levels_button.level27) {
			// Reached after SelectLevel(27); spawns lvl27 at the origin.
			Object.Instantiate (lvl27, new Vector3 (0, 0, 0), Quaternion.identity);
			car.transform.position = new Vector3 (780f, 6.2f, -103f);
			car.transform.rotation = Quaternion.Euler (0f, 90f, 0f);

		} if (levels_button.level28) {
			// SelectLevel(28) set this flag, so lvl28 is added at the origin.
			Object.Instantiate (lvl28, new Vector3 (0, 0, 0), Quaternion.identity);
			car.transform.position = new Vector3 (780f, 6.2f, -103f);
			car.transform.rotation = Quaternion.Euler (0f, 90f, 0f);

		} if (levels_button.level29) {
			// Reached after SelectLevel(29); spawns lvl29 at the origin.
			Object.Instantiate (lvl29, new Vector3 (0, 0, 0), Quaternion.identity);
			car.transform.position = new Vector3 (780f, 6.2f, -103f);
			car.transform.rotation = Quaternion.Euler (0f, 90f, 0f);

		} if (levels_button.level30) {
			// SelectLevel(30) set this flag, so lvl30 is added at the origin.
			Object.Instantiate (lvl30, new Vector3 (0, 0, 0), Quaternion.identity);
			car.transform.position = new Vector3 (780f, 6.2f, -103f);
			car.transform.rotation = Quaternion.Euler (0f, 90f, 0f);

		} if (levels_button.level31) {
			// Reached after SelectLevel(31); spawns lvl31 at the origin.
			Object.Instantiate (lvl31, new Vector3 (0, 0, 0), Quaternion.identity);
			car.transform.position = new Vector3 (780f, 6.2f, -103f);
			car.transform.rotation = Quaternion.Euler (0f, 90f, 0f);

		} if (levels_button.level32) {
			// SelectLevel(32) set this flag, so lvl32 is added at the origin.
			Object.Instantiate (lvl32, new Vector3 (0, 0, 0), Quaternion.identity);
			car.transform.position = new Vector3 (780f, 6.2f, -103f);
			car.transform.rotation = Quaternion.Euler (0f, 90f, 0f);

		} if (levels_button.level33) {
			// Reached after SelectLevel(33); spawns lvl33 at the origin.
			Object.Instantiate (lvl33, new Vector3 (0, 0, 0), Quaternion.identity);
			car.transform.position = new Vector3 (780f, 6.2f, -103f);
			car.transform.rotation = Quaternion.Euler (0f, 90f, 0f);

		} if (levels_button.level34) {
			// SelectLevel(34) set this flag, so lvl34 is added at the origin.
			Object.Instantiate (lvl34, new Vector3 (0, 0, 0), Quaternion.identity);
			car.transform.position = new Vector3 (780f, 6.2f, -103f);
			car.transform.rotation = Quaternion.Euler (0f, 90f, 0f);

		} if (levels_button.level35) {
			// Reached after SelectLevel(35); spawns lvl35 at the origin.
			Object.Instantiate (lvl35, new Vector3 (0, 0, 0), Quaternion.identity);
			car.transform.position = new Vector3 (780f, 6.2f, -103f);
			car.transform.rotation = Quaternion.Euler (0f, 90f, 0f);

		} if (levels_button.level36) {
			// SelectLevel(36) set this flag, so lvl36 is added at the origin.
			Object.Instantiate (lvl36, new Vector3 (0, 0, 0), Quaternion.identity);
			car.transform.position = new Vector3 (780f, 6.2f, -103f);
			car.transform.rotation = Quaternion.Euler (0f, 90f, 0f);

		} if (levels_button.level37) {
			// Reached after SelectLevel(37); spawns lvl37 at the origin.
			Object.Instantiate (lvl37, new Vector3 (0, 0, 0), Quaternion.identity);
			car.transform.position = new Vector3 (780f, 6.2f, -103f);
			car.transform.rotation = Quaternion.Euler (0f, 90f, 0f);

		} if (levels_button.level38) {
			// SelectLevel(38) set this flag, so lvl38 is added at the origin.
			Object.Instantiate (lvl38, new Vector3 (0, 0, 0), Quaternion.identity);
			car.transform.position = new Vector3 (780f, 6.2f, -103f);
			car.transform.rotation = Quaternion.Euler (0f, 90f, 0f);

		} if (levels_button.level39) {
			// Reached after SelectLevel(39); spawns lvl39 at the origin.
			Object.Instantiate (lvl39, new Vector3 (0, 0, 0), Quaternion.identity);
			car.transform.position = new Vector3 (780f, 6.2f, -103f);
			car.transform.rotation = Quaternion.Euler (0f, 90f, 0f);

		} if (levels_button.level40) {
			// SelectLevel(40) set this flag, so lvl40 is added at the origin.
			Object.Instantiate (lvl40, new Vector3 (0, 0, 0), Quaternion.identity);
			car.transform.position = new Vector3 (780f, 6.2f, -103f);
			car.transform.rotation = Quaternion.Euler (0f, 90f, 0f);

		} if (levels_button.level41) {
			// Reached after SelectLevel(41); spawns lvl41 at the origin.
			Object.Instantiate (lvl41, new Vector3 (0, 0, 0), Quaternion.identity);
			car.transform.position = new Vector3 (780f, 6.2f, -103f);
			car.transform.rotation = Quaternion.Euler (0f, 90f, 0f);

		} if (levels_button.level42) {
			// SelectLevel(42) set this flag, so lvl42 is added at the origin.
			Object.Instantiate (lvl42, new Vector3 (0, 0, 0), Quaternion.identity);
			car.transform.position = new Vector3 (780f, 6.2f, -103f);
			car.transform.rotation = Quaternion.Euler (0f, 90f, 0f);

		} if (levels_button.level43) {
			// Reached after SelectLevel(43); spawns lvl43 at the origin.
			Object.Instantiate (lvl43, new Vector3 (0, 0, 0), Quaternion.identity);
			car.transform.position = new Vector3 (780f, 6.2f, -103f);
			car.transform.rotation = Quaternion.Euler (0f, 90f, 0f);

		} if (levels_button.level44) {
			// SelectLevel(44) set this flag, so lvl44 is added at the origin.
			Object.Instantiate (lvl44, new Vector3 (0, 0, 0), Quaternion.identity);
			car.transform.position = new Vector3 (780f, 6.2f, -103f);
			car.transform.rotation = Quaternion.Euler (0f, 90f, 0f);

		} if (levels_button.level45) {
			// Reached after SelectLevel(45); spawns lvl45 at the origin.
			Object.Instantiate (lvl45, new Vector3 (0, 0, 0), Quaternion.identity);
			car.transform.position = new Vector3 (780f, 6.2f, -103f);
			car.transform.rotation = Quaternion.Euler (0f, 90f, 0f);

		} if (levels_button.level46) {
			// SelectLevel(46) set this flag, so lvl46 is added at the origin.
			Object.Instantiate (lvl46, new Vector3 (0, 0, 0), Quaternion.identity);
			car.transform.position = new Vector3 (780f, 6.2f, -103f);
			car.transform.rotation = Quaternion.Euler (0f, 90f, 0f);

		} if (levels_button.level47) {
			// Reached after SelectLevel(47); spawns lvl47 at the origin.
			Object.Instantiate (lvl47, new Vector3 (0, 0, 0), Quaternion.identity);
			car.transform.position = new Vector3 (780f, 6.2f, -103f);
			car.transform.rotation = Quaternion.Euler (0f, 90f, 0f);

		} if (levels_button.level48) {
			// This is the last branch: SelectLevel(48) set this flag, so lvl48 is added at the
			// origin, and because it runs last, its car pose is the one that stands.
			Object.Instantiate (lvl48, new Vector3 (0, 0, 0), Quaternion.identity);
			car.transform.position = new Vector3 (780f, 6.2f, -103f);
			car.transform.rotation = Quaternion.Euler (0f, 90f, 0f);
		} 
	}

}
