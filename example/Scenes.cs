// The level scene ("preload"), built in code as the Unity scene wires it: one layout for every level
// (Menu1.levelgo says which), blank placeholder art named after its fields. Objects are made in the
// order their scripts must run: the stretcher (AuI) sees a take/put press before the man (An) acts on it.
using UnityEngine;

static class Scenes
{
	public static T Blank<T>(string name) where T : Object, new() => new T { name = name };

	static GameObject Make(string name, GameObject parent = null, string tag = "Untagged")
	{
		GameObject o = new GameObject(name) { tag = tag };
		o.transform.parent = parent?.transform;
		return o;
	}

	static GameObject Hidden(string name)
	{
		GameObject o = Make(name);
		o.active = false;
		return o;
	}

	static GUITexture Pad(string name, float x, float y, float width, float height)
	{
		GUITexture pad = Make(name).AddComponent<GUITexture>();
		pad.pixelInset = new Rect(x, y, width, height);
		return pad;
	}

	public static void Level()
	{
		Make("Level").AddComponent<Level1>();
		GameStart start = Make("Countdown").AddComponent<GameStart>();
		start.countdown3 = Blank<Texture2D>("countdown3");
		start.countdown2 = Blank<Texture2D>("countdown2");
		start.CollectSound = Blank<AudioClip>("CollectSound");
		start.Button1Pos = new Vector2(400f, 240f);
		start.Button1Size = new Vector2(160f, 160f);
		Hbar bar = Make("TimeBar").AddComponent<Hbar>();
		bar.TimeOk = 60f;
		bar.pos = new Vector2(420f, 20f);
		bar.size = new Vector2(200f, 20f);
		bar.progressBarEmpty = Blank<Texture2D>("progressBarEmpty");
		bar.progressBarEmpty2 = Blank<Texture2D>("progressBarEmpty2");
		bar.progressBarFull = Blank<Texture2D>("progressBarFull");

		// The car, an ambulance or a bus as the level needs: its doors, the stretcher's bed, the siren, a seat.
		GameObject car = Make("Car", tag: "MyCar");
		CarChange models = car.AddComponent<CarChange>();
		models.Car01 = Make("Car01", car);
		models.Car02 = Make("Car02", car);
		car.AddComponent<CarAnFast>();
		Make("Door", car).AddComponent<Open>().DoorSound = Blank<AudioClip>("DoorSound");
		GameObject bed = Make("Bed", car);
		Make("BackDoor", car).AddComponent<OPENAU>().DoorSound = Blank<AudioClip>("DoorSound");
		Make("Siren", car).AddComponent<AuSound>().br = Blank<AudioClip>("br");
		Make("Seat", car, "Car1");
		Make("BusDoor", car).AddComponent<BOpen>().DoorSound = Blank<AudioClip>("DoorSound");
		AuI stretcher = Make("Stretcher", bed).AddComponent<AuI>();
		stretcher.closest2 = bed;

		// The man and all that he shows and hides.
		GameObject man = Make("Man", tag: "Player");
		stretcher.closest = Make("Hands", man);
		An an = man.AddComponent<An>();
		an.RunAnimSpeed = 2f;
		an.Button1Pos = new Vector2(680f, 300f);
		an.Button1Size = new Vector2(120f, 60f);
		an.ButtonMMPos = new Vector2(200f, 420f);
		an.ButtonMMSize = new Vector2(240f, 60f);
		an.ButtonMM2Pos = new Vector2(500f, 420f);
		an.ButtonMM2Size = new Vector2(240f, 60f);
		an.StartSkin = Blank<GUISkin>("StartSkin (get in)");
		an.StartSkin2 = Blank<GUISkin>("StartSkin2 (get out)");
		an.StartSkinN = Blank<GUISkin>("StartSkinN (take/put)");
		an.StartSkinMove = Blank<GUISkin>("StartSkinMove (hint)");
		an.WoSound = Blank<AudioClip>("WoSound");
		an.BoSound = Blank<AudioClip>("BoSound");
		an.NoSound = Blank<AudioClip>("NoSound");
		an.AuSound = Blank<AudioClip>("AuSound");
		an.W = Hidden("W");
		an.L = Hidden("L");
		an.K = Hidden("K");
		an.SH = Make("SH");
		an.Mains = Make("Mains");
		an.Fin = Make("Fin");
		an.Fin2 = Make("Fin2");

		// The driving buttons: touched, not clicked.
		GUITexture brake = Pad("Brake", 650f, 20f, 100f, 100f);
		brake.gameObject.AddComponent<Brake>().StopButton = brake;
		BrakeChange pedal = brake.gameObject.AddComponent<BrakeChange>();
		pedal.C1 = Blank<Texture2D>("C1");
		pedal.C2 = Blank<Texture2D>("C2");
		GUITexture gear = Pad("Gear", 520f, 20f, 100f, 100f);
		gear.gameObject.AddComponent<GearChange>().CButton = gear;
		GUITexture wheel = Pad("Wheel", 20f, 20f, 300f, 150f);
		wheel.gameObject.AddComponent<S3>().Wheel = wheel;
		GUITexture camera = Pad("Camera", 700f, 380f, 80f, 80f);
		an.FowardGui = brake.gameObject;
		an.Gear = gear.gameObject;
		an.Street = wheel.gameObject;
		an.CamOff = camera.gameObject;
		CamChange cameras = Make("Cameras").AddComponent<CamChange>();
		cameras.StopButton = camera;
		cameras.camera1 = Make("camera1").AddComponent<Camera>();
		cameras.camera2 = Make("camera2").AddComponent<Camera>();
		cameras.camera3 = Make("camera3").AddComponent<Camera>();
		cameras.camera4 = Make("camera4").AddComponent<Camera>();
		cameras.camera5 = Make("camera5").AddComponent<Camera>();

		// The parking spot: its four corners and the countdown shown while all four are in.
		GameObject countdown = Make("ParkCountdown");
		countdown.AddComponent<ParkCoundown>();
		Make("Park").AddComponent<GoCoundown>().Coun = countdown;
		Make("CornerLd").AddComponent<ParkLd>();
		Make("CornerRd").AddComponent<ParkRd>();
		Make("CornerLup").AddComponent<ParkLup>();
		Make("CornerRup").AddComponent<ParkRup>();

		// People and things on the road.
		HurtMan hurt = Make("Injured").AddComponent<HurtMan>();
		hurt.YE = Make("YE", hurt.gameObject);
		hurt.G = Make("G", hurt.gameObject);
		hurt.G.active = false;
		hurt.closest = stretcher.gameObject;
		Make("LineMan").AddComponent<LINEMAN>();
		Make("Obstacle").AddComponent<Crack>();
		GameObject mark = Make("PassengerMark");
		mark.AddComponent<BMANGOAL>();
		Make("Passenger", mark).AddComponent<BMAN>();
		Make("Goal").AddComponent<GOALGO>();

		// The pause button and the pause/win/lose menu.
		GameMenu menu = Make("GameMenu").AddComponent<GameMenu>();
		menu.MenuGui = Blank<Texture2D>("MenuGui");
		menu.RetryGui = Blank<Texture2D>("RetryGui");
		menu.NextGui = Blank<Texture2D>("NextGui");
		menu.ResumeGui = Blank<Texture2D>("ResumeGui");
		menu.Button1Pos = new Vector2(250f, 300f);
		menu.Button2Pos = new Vector2(400f, 300f);
		menu.Button3Pos = new Vector2(550f, 300f);
		menu.Button4Pos = new Vector2(400f, 200f);
		menu.Button1Size = new Vector2(120f, 60f);
		menu.Button2Size = new Vector2(160f, 60f);
		GameButton pause = Make("Pause").AddComponent<GameButton>();
		pause.Button1Pos = new Vector2(760f, 40f);
		pause.Button1Size = new Vector2(60f, 60f);
		pause.StartSkin = Blank<GUISkin>("StartSkin (pause)");
	}
}
