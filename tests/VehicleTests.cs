/*
 * Drives the helicopter, boat and car scripts with simulated touches on named on-screen controls,
 * then checks the car park handover and the cargo pickup. TouchControls registers the controller
 * rectangles. Tests press points inside them with UnityPlayer.TouchDown, TouchMove and TouchUp,
 * and Scene.Run advances the frames that read them. Setting the static GameManager.pauseTog is
 * expected to mute the vehicle's audio.
 */
using TouchControlsKit.Ugui;
using UnityEngine;
using UnityStandardAssets.Utility;
using UnityStandardAssets.Vehicles.Car;
using Xunit;

public class VehicleTests
{
	// On-screen controllers: two on the left half of the screen, two on the right.
	static void TouchControls (string left, string right, string button = "EngineStart")
	{
		TouchManagerUgui touch = Scene.Add<TouchManagerUgui>("TouchManager");
		// The left control spans x 0 to 400 and the right x 880 to 1280, both over y 0 to 400. The
		// button spans x 540 to 740 and y 600 to 800.
		touch.controllers[left] = new Rect(0, 0, 400, 400);
		touch.controllers[right] = new Rect(880, 0, 400, 400);
		touch.controllers[button] = new Rect(540, 600, 200, 200);
	}

	static GameObject Child (string name, GameObject parent)
	{
		GameObject child = new GameObject(name);
		child.transform.parent = parent.transform;
		return child;
	}

	[Fact]
	public void HelicopterSpinsUpAfterEngineStartThenClimbsAndFliesFromTouches ()
	{
		HeliController heli = null;
		Scene.Play(() =>
		{
			Scene.Level();
			TouchControls("dPad", "joyStick");
			GameObject root = new GameObject("Helicopter");
			heli = Child("Body", root).AddComponent<HeliController>();
			heli.root = root;
			heli.rotar1 = Child("Rotor", heli.gameObject);
			heli.rotar2 = Child("TailRotor", heli.gameObject);
			heli.audio = heli.gameObject.AddComponent<AudioSource>();
			heli.engineStartSprite = Scene.Widget<UISprite>("EngineStart");
			heli.engineStartSprite.GetComponent<TweenAlpha>().value = 1;
		});
		Scene.Run(1f);
		Assert.Equal(0f, heli.rotar1.transform.eulerAngles.y);

		heli.engineStartButton();
		Scene.Run(10f);
		// After the start button, the spin-up lasts between 10 and 10.1 seconds before canFly
		// turns true.
		Assert.False(heli.canFly);
		Assert.Equal(0f, Scene.Alpha(heli.engineStartSprite));
		Assert.NotEqual(0f, heli.rotar1.transform.eulerAngles.y);
		Scene.Run(0.1f);
		Assert.True(heli.canFly);
		Assert.Equal(1.001f, heli.audio.pitch, 3);

		// Climb presses the right stick near its upper edge (y 399 of 0 to 400), and forward does
		// the same on the left pad.
		int climb = UnityPlayer.TouchDown(new Vector2(1080, 399));
		int forward = UnityPlayer.TouchDown(new Vector2(200, 399));
		Scene.Run(3.5f);
		Assert.Equal(15f, heli.fwdRotate);
		Assert.True(heli.root.transform.position.y > 30f);
		Assert.True(heli.root.transform.position.z > 40f);
		UnityPlayer.TouchUp(climb);
		UnityPlayer.TouchUp(forward);

		GameManager.pauseTog = true;
		Scene.Run(UnityPlayer.fixedDeltaTime);
		Assert.True(heli.audio.mute);
	}

	[Fact]
	public void BoatSpeedsUpTurnsAndStartsItsEngineFromTouches ()
	{
		boatControl boat = null;
		Scene.Play(() =>
		{
			TouchControls("joyStick", "Steer");
			GameObject root = new GameObject("BoatRoot");
			boat = Child("Boat", root).AddComponent<boatControl>();
			boat.root = root;
			boat.gameObject.AddComponent<Animation>();
		});
		UnityPlayer.TouchDown(new Vector2(200, 399));
		UnityPlayer.TouchDown(new Vector2(1279, 200));
		// The three touches are the left joystick's upper edge, the steer control's right edge (x
		// 1279) and the middle of the engine-start button.
		UnityPlayer.TouchDown(new Vector2(640, 700));
		Scene.Run(2f);
		Assert.True(boat.engineStart);
		Assert.Equal(3f, boat.fwdRotate);
		Assert.Equal(4f, boat.GetComponent<Animation>()["waveAnim"].speed);
		Assert.True(boat.root.transform.eulerAngles.y > 20f);
		Assert.True(boat.root.transform.position.magnitude > 10f);
		// An x angle of 357 is -3 degrees, the negative of fwdRotate's 3.
		Assert.Equal(357f, boat.transform.eulerAngles.x, 3);
	}

	[Fact]
	public void CarDrivesForwardBacksUpFromTheBrakeAndMutesWhilePaused ()
	{
		CarController car = null;
		Scene.Play(() =>
		{
			Scene.Level();
			TouchControls("Steer", "carJoyStick");
			car = Scene.Add<CarController>("Car");
			car.gameObject.AddComponent<UserCarController>();
			car.gameObject.AddComponent<AudioSource>();
			car.gameObject.AddComponent<AudioSource>();
		});
		int pedal = UnityPlayer.TouchDown(new Vector2(1279, 200));
		// With CarController's defaults at full throttle, speed grows 10 per second to the cap of
		// 20 after 2 seconds, covering about 20 units. The third second adds 20 more, about 40 in
		// all.
		Scene.Run(3f);
		Assert.True(car.transform.position.z > 20f);

		// x 880 is the stick's left edge. At full footbrake, speed falls 10 per second from 20 to
		// the reverse cap of -5 within 2.5 seconds, well inside the 6 seconds run.
		UnityPlayer.TouchMove(pedal, new Vector2(880, 200));
		Scene.Run(6f);
		Assert.True(car.speed < 0f);
		float reversing = car.transform.position.z;
		Scene.Run(1f);
		Assert.True(car.transform.position.z < reversing);

		GameManager.pauseTog = true;
		Scene.Run(UnityPlayer.fixedDeltaTime);
		Assert.All(car.GetComponents<AudioSource>(), audio => Assert.True(audio.mute));
	}

	[Fact]
	public void CarParkHandsControlToTheSecondCarTwoSecondsAfterTheFirstArrives ()
	{
		carParkScript park = null;
		GameObject car1 = null;
		Scene.Play(() =>
		{
			car1 = new GameObject("kipplader");
			car1.AddComponent<CarController>();
			car1.AddComponent<UserCarController>();
			// Only the Cab child carries the Car tag and a collider. It starts at the origin,
			// outside the park trigger spanning z 15 to 25.
			Scene.Box(Child("Cab", car1), Vector3.zero, false, "Car");
			park = Scene.Add<carParkScript>("Park1");
			Scene.Box(park.gameObject, new Vector3(0, 0, 20), true).size = new Vector3(10, 10, 10);
			park.car2 = new GameObject("Car2");
			park.car2.AddComponent<CarController>().enabled = false;
			park.car2.AddComponent<UserCarController>().enabled = false;
			park.car2.AddComponent<CarAudio>().enabled = false;
			park.camFollow = Child("CamFollow", park.car2);
			park.carCam = Scene.Add<SmoothFollow>("CarCam").gameObject;
			park.direction = new GameObject("Arrow");
			park.direction.AddComponent<pointAtNearest>().enabled = false;
			park.park2 = new GameObject("Park2");
		});
		Scene.Run(0.1f);
		Assert.Same(car1, park.car1);

		// Moving car1 to z 18 brings its Cab inside. At 1.9 seconds car1 is stopped but car2 is
		// not yet enabled, and by 2.1 the handover is done.
		car1.transform.position = new Vector3(0, 0, 18);
		Scene.Run(1.9f);
		Assert.False(car1.GetComponent<UserCarController>().enabled);
		Assert.False(car1.GetComponent<CarController>().enabled);
		Assert.False(park.car2.GetComponent<CarController>().enabled);

		Scene.Run(0.2f);
		Assert.True(park.car2.GetComponent<CarController>().enabled);
		Assert.True(park.car2.GetComponent<UserCarController>().enabled);
		Assert.True(park.car2.GetComponent<CarAudio>().enabled);
		Assert.Same(park.camFollow.transform, park.carCam.GetComponent<SmoothFollow>().target);
		Assert.Same(park.park2, park.direction.GetComponent<pointAtNearest>().objComplete);
		Assert.False(park.gameObject.activeSelf);
	}

	[Fact]
	public void CargoLoadsOncePerTruckAndOpensTheNextGoal ()
	{
		cargoLoadScript cargo = null;
		loadCargoBoxes truck = null, truck2 = null;
		Scene.Play(() =>
		{
			cargo = Scene.Add<cargoLoadScript>("Cargo");
			Scene.Box(cargo.gameObject, new Vector3(0, 0, 20), true).size = new Vector3(10, 10, 10);
			cargo.objDir = new GameObject("Arrow");
			cargo.objDir.AddComponent<pointAtNearest>().enabled = false;
			cargo.toActivate = new GameObject("Unload");
			cargo.park2 = new GameObject("Park2");
			cargo.toActivate.SetActive(false);
			cargo.park2.SetActive(false);
			truck = Scene.Add<loadCargoBoxes>("Truck");
			truck.Boxes = Child("Boxes", truck.gameObject);
			truck.Boxes.SetActive(false);
			Scene.Box(Child("Cab", truck.gameObject), Vector3.zero, false, "Car");
			truck2 = Scene.Add<loadCargoBoxes>("Truck2");
			truck2.Boxes = Child("Boxes", truck2.gameObject);
			truck2.transform.position = new Vector3(50, 0, 0);
			Scene.Box(Child("Cab", truck2.gameObject), new Vector3(50, 0, 0), false, "Car2");
		});
		Scene.Run(0.1f);
		// Only the first truck's Cab is tagged Car. Bringing it into the z 15 to 25 trigger loads
		// it and shows the unload goal, but not Park2.
		truck.transform.position = new Vector3(0, 0, 20);
		Scene.Run(0.1f);
		Assert.True(truck.load);
		Assert.True(truck.Boxes.activeSelf);
		Assert.True(cargo.toActivate.activeSelf);
		Assert.True(cargo.objDir.GetComponent<pointAtNearest>().yes);
		Assert.False(cargo.park2.activeSelf);

		// The second truck's Cab is tagged Car2, and its loading is what activates Park2.
		truck2.transform.position = new Vector3(0, 0, 20);
		Scene.Run(0.1f);
		Assert.True(truck2.load);
		Assert.True(cargo.park2.activeSelf);
	}
}
