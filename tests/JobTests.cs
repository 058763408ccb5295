using System.Linq;
using UnityEngine;
using Xunit;

public class JobTests : EngineTest
{
	[Fact]
	public void Each_launch_is_counted_and_every_AdFrequency_th_one_shows_an_ad()
	{
		LaunchController controller = null;
		// Each pass makes a fresh LaunchController as one app launch, while the stored count
		// carries over from pass to pass: 1, 2, 3. With AdFrequency 3, only the third launch shows
		// the video and asks Upsight for content.
		for (int launch = 1; launch <= 3; launch++)
		{
			// Clearing the captured output leaves each pass to check only its own lines.
			printed.GetStringBuilder().Clear();
			controller = Make<LaunchController>("Launch");
			controller.AdFrequency = 3;
			controller.CompanyB = true;
			controller.CompanyC = true;
			controller.gameObject.SendMessage("Start");

			Assert.Equal(launch, PlayerPrefs.GetInt("NumberOfTimesPlayed"));
			Assert.Contains("Upsight: init", printed.ToString());
			Assert.Contains("Vungle: init", printed.ToString());
			Assert.Contains("Heyzap: start HEYZAP_PUBLISHER_ID_2", printed.ToString());
			Assert.Equal(launch == 3, printed.ToString().Contains("Heyzap: video show default"));
			Assert.Equal(launch == 3, printed.ToString().Contains("Upsight: sendContentRequest game_over_both"));
		}

		printed.GetStringBuilder().Clear();
		// A resume (pause false) requests the app-open content.
		controller.gameObject.SendMessage("OnApplicationPause", false);
		Assert.Contains("Upsight: requestAppOpen", printed.ToString());
	}

	[Fact]
	public void The_back_key_quits()
	{
		AdInitializations ads = Make<AdInitializations>("Ads");
		ads.gameObject.SendMessage("Start");
		ads.gameObject.SendMessage("Update");
		Assert.False(Application.hasQuit);

		Input.pressed = KeyCode.Escape;
		ads.gameObject.SendMessage("Update");
		Assert.True(Application.hasQuit);
	}

	[Fact]
	public void A_click_on_a_scene_button_loads_its_scene()
	{
		ButtonClick button = Make<ButtonClick>("StoreButton");
		button.ButtonLocation = "Store";
		button.gameObject.SendMessage("OnMouseDown");
		Assert.Equal("Store", Application.loadedLevelName);
	}

	static BuyGun Gun(int currency)
	{
		// Gives Camera.main a tagged camera to find and puts the coin balance in PlayerPrefs
		// before Start runs.
		Make<Camera>("Main Camera").gameObject.tag = "MainCamera";
		PlayerPrefs.SetInt("Currency", currency);
		BuyGun gun = Make<BuyGun>("Shotgun");
		gun.gameObject.AddComponent<AudioSource>();
		gun.gunCost = 60;
		gun.GunNameStyle = new GUIStyle();
		gun.GunBGStyle = new GUIStyle();
		gun.GunClicked = new AudioClip();
		gun.CashRegister = new AudioClip();
		gun.FailSound = new AudioClip();
		gun.gameObject.SendMessage("Start");
		return gun;
	}

	[Fact]
	public void Buying_a_gun_with_enough_coins_stores_it_as_owned_and_deducts_them()
	{
		BuyGun gun = Gun(100);
		Frame(gun);
		Assert.Equal(4, GUI.drawn.Count(d => d.StartsWith("Label 60 at ")));

		gun.gameObject.SendMessage("OnMouseDown");
		// Ownership is stored as 1 under the gun object's name, and 100 minus the cost of 60
		// leaves 40 coins.
		Assert.Equal(1, PlayerPrefs.GetInt("Shotgun"));
		Assert.Equal(40, PlayerPrefs.GetInt("Currency"));
		Assert.Same(gun.CashRegister, gun.audio.clip);

		Frame(gun);
		Assert.True(Drew("Owned"));
	}

	[Fact]
	public void Buying_with_too_few_coins_changes_nothing_and_plays_FailSound()
	{
		// 59 is one coin short of the cost of 60.
		BuyGun gun = Gun(59);
		gun.gameObject.SendMessage("OnMouseDown");
		Assert.Equal(0, PlayerPrefs.GetInt("Shotgun"));
		Assert.Equal(59, PlayerPrefs.GetInt("Currency"));
		Assert.Same(gun.FailSound, gun.audio.clip);
		Assert.True(gun.audio.isPlaying);
	}

	/// <summary>
	/// Damage is private, yet it is reached because the stub's message dispatch also binds
	/// non-public methods.
	/// </summary>
	class Health : MonoBehaviour
	{
		public float taken;

		void Damage(float damage)
		{
			taken += damage;
		}
	}

	[Fact]
	public void The_kill_zone_sends_damage_up_the_parent_chain_and_needs_no_receiver()
	{
		Health body = Make<Health>("Enemy");
		Collider arm = Make<Collider>("Arm");
		// The parent link lets SendMessageUpwards climb from the arm, which has no receiver, to
		// the body, which takes the 25.
		arm.transform.parent = body.transform;
		Death zone = Make<Death>("KillZone");
		zone.damage = 25;

		zone.gameObject.SendMessage("OnTriggerEnter", arm);
		Assert.Equal(25, body.taken);

		// The rock has no parent and no Damage method. A missing receiver would print "no
		// receiver" if required, so the output shows the kill zone does not require one.
		zone.gameObject.SendMessage("OnTriggerEnter", Make<Collider>("Rock"));
		Assert.DoesNotContain("no receiver", printed.ToString());
	}

	static Animator Walker()
	{
		Animator animator = Make<Animator>("Walker");
		animator.gameObject.AddComponent<Walker>().impactVFX = new GameObject("Blood");
		animator.gameObject.SendMessage("Start");
		return animator;
	}

	[Fact]
	public void A_walker_dies_when_its_life_runs_out_and_is_destroyed_once_Dying_hands_off_to_Dead()
	{
		Animator walker = Walker();
		// With two Updates of 4 seconds each, Die is set only on the second, so the walker
		// outlasts the first.
		Time.deltaTime = 4;
		walker.gameObject.SendMessage("Update");
		Assert.False(walker.GetBool("Die"));
		walker.gameObject.SendMessage("Update");
		Assert.True(walker.GetBool("Die"));

		// Die is cleared once the animator reports Dying as its next state, but the object stays
		// live.
		walker.nextState = "Base Layer.Dying";
		walker.gameObject.SendMessage("Update");
		Assert.False(walker.GetBool("Die"));
		Assert.True(walker.gameObject);

		// The move from Dying to Dead destroys the walker, and Find gives null because Destroy
		// removed it from the live list.
		walker.currentState = "Base Layer.Dying";
		walker.nextState = "Base Layer.Dead";
		walker.gameObject.SendMessage("Update");
		Assert.False(walker.gameObject);
		Assert.Null(GameObject.Find("Walker"));
	}

	[Fact]
	public void A_walker_touched_by_an_attack_limb_switches_it_off_and_dies()
	{
		Animator walker = Walker();
		Collider rock = Make<Collider>("Rock");
		Collider fist = Make<Collider>("Fist");
		AttackLimb limb = fist.gameObject.AddComponent<AttackLimb>();

		// A contact with a collider that has no AttackLimb leaves the walker alive.
		walker.gameObject.SendMessage("OnCollisionEnter", new Collision { contacts = new[] { new ContactPoint { otherCollider = rock } } });
		Assert.False(walker.GetBool("Die"));

		ContactPoint hit = new ContactPoint { point = new Vector3(1, 2, 3), otherCollider = fist };
		walker.gameObject.SendMessage("OnCollisionEnter", new Collision { contacts = new[] { hit } });
		Assert.False(limb.dealsDamage);
		Assert.True(walker.GetBool("Die"));
		// The blood effect is cloned at the contact point, so its y is 2. The stub names the copy
		// with "(Clone)".
		Assert.Equal(2, GameObject.Find("Blood(Clone)").transform.position.y);
	}

	[Fact]
	public void AddGuns_starts_with_the_players_inventory()
	{
		Make<vp_SimpleInventory>("Player").gameObject.tag = "Player";
		// Passes as long as Start throws nothing.
		Make<AddGuns>("Guns").gameObject.SendMessage("Start");
	}
}
