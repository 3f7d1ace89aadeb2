// The scenes Unity would load, built in code: GameMenu, Map1..Map20 from level files MapN.txt, and Win.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using UnityEngine;

public class Scenes
{
	/// <summary>
	/// The order is 0 GameMenu, 1 to 20 Map1 to Map20, and 21 Win. The build index of a map
	/// therefore equals its number.
	/// </summary>
	public static readonly string[] BuildList = new[] { "GameMenu" }.Concat(Enumerable.Range(1, 20).Select(i => "Map" + i)).Concat(new[] { "Win" }).ToArray();

	/// <summary>
	/// Maps a tile character to the name and tag of its object. Characters missing from this table,
	/// such as '.', leave the tile empty. 'P', '[' and ']' are handled before the lookup.
	/// Characters that share a tag differ only in the settings Tile gives them.
	/// </summary>
	static readonly Dictionary<char, string> tags = new Dictionary<char, string>
	{
		{ '#', "Obs" }, { '*', "carot" }, { 'F', "finishpoint" }, { 'i', "ice" }, { 't', "trap" },
		{ 'o', "xoay1" }, { 'O', "xoay1" }, { 'z', "xoay2" },
		{ 'y', "chiavang" }, { 'r', "chiado" }, { 's', "chiabac" }, { 'Y', "khoavang" }, { 'R', "khoado" }, { 'S', "khoabac" },
		{ 'B', "buttonCam" }, { 'b', "buttonCam" }, { 'W', "buttonVang" }, { 'w', "buttonVang" }, { 'k', "bangchuyen" }, { 'K', "bangchuyen1" },
		{ '^', "diamond" }, { '>', "diamond" }, { 'v', "diamond" }, { '<', "diamond" },
		{ '1', "guong" }, { '2', "guong" }, { '3', "guong" }, { '4', "guong" },
	};

	readonly string folder;

	public Scenes(string folder)
	{
		this.folder = folder;
	}

	/// <summary>
	/// GameMenu and Win are always built in code. Any other name is read from folder/Name.txt. A
	/// missing file leaves the scene with no player and no camera.
	/// </summary>
	public void Build(string name)
	{
		string file = Path.Combine(folder, name + ".txt");
		if (name == "GameMenu")
			BuildMenu();
		else if (name == "Win")
			BuildWin();
		else if (File.Exists(file))
			BuildMap(File.ReadAllText(file));
		else
			Console.WriteLine("No level file " + file + ": the scene is empty");
	}

	static void BuildMenu()
	{
		Place(new GameObject("Main Camera") { tag = "MainCamera" }, 0, 0, -10).AddComponent<Camera>();
		GameObject logo = new GameObject("logo");
		Leantweenconytoll tween = logo.AddComponent<Leantweenconytoll>();
		// With these settings the logo scales from 0 to 1 and moves from (0, 7) to (0, 2) over 0.5
		// s. The tests find it at (0, 2) with scale 1 after 0.6 s, and back at (0, 7) with scale 0
		// after KetThuc.
		tween.IsScale = tween.IsMove = true;
		tween.ScaleDi = new Vector2(0, 0);
		tween.ScaleDen = new Vector2(1, 1);
		tween.MoveDi = new Vector2(0, 7);
		tween.MoveDen = new Vector2(0, 2);
		tween.TimeScale = tween.TimeMove = 0.5f;
		new GameObject("Menu").AddComponent<MenuScript>().logo = logo;
		GameObject background = new GameObject("background");
		background.AddComponent<Renderer>();
		// The tests expect the background's texture offset y to equal -Time.time * 0.1.
		background.AddComponent<RunQuad>().speed = 0.1f;
	}

	// Screen points for tap: btnreplay (304, 144), btmore (496, 144).
	static void BuildWin()
	{
		GameObject camera = Place(new GameObject("Main Camera") { tag = "MainCamera" }, 0, 0, -10);
		camera.AddComponent<Camera>();
		camera.AddComponent<WinScripts>();
		// Each button is 3 x 1 world units. The camera is at the origin with orthographicSize 5,
		// so one pixel is 10 / 480 units. The tap (304, 144) then lands at ((304 - 400) * 10 /
		// 480, (144 - 240) * 10 / 480) = (-2, -2), the centre of btnreplay.
		Place(new GameObject("btnreplay"), -2, -2, 0).AddComponent<BoxCollider2D>().size = new Vector2(3, 1);
		Place(new GameObject("btmore"), 2, -2, 0).AddComponent<BoxCollider2D>().size = new Vector2(3, 1);
	}

	// One character a tile; the first row is the top, y counts up from the bottom row.
	public static void BuildMap(string text)
	{
		// Dropping '\r' lets CRLF files load. Trimming trailing newlines keeps blank lines at the
		// end from counting as rows, which would raise every y. Rows may differ in length.
		string[] rows = text.Replace("\r", "").TrimEnd('\n').Split('\n');
		float playerX = 0, playerY = 0;
		bool edges = false;
		for (int row = 0; row < rows.Length; row++)
		{
			// With 5 rows, row 0 lands at y 4 and the last row at y 0.
			float y = rows.Length - 1 - row;
			for (int x = 0; x < rows[row].Length; x++)
			{
				char c = rows[row][x];
				// Only the position is recorded. A later 'P' overrides an earlier one, and with no
				// 'P' the player starts at (0, 0).
				if (c == 'P')
				{
					playerX = x;
					playerY = y;
				}
				else if (c == '[' || c == ']')
				{
					// A single '[' or ']' turns off both default edges. A map that marks only one
					// edge gets no object for the other.
					Place(new GameObject(c == '[' ? "LeftObj" : "RightObj") { tag = c == '[' ? "LeftObj" : "RightObj" }, x, y, 0);
					edges = true;
				}
				else if (tags.ContainsKey(c))
					Tile(c, x, y);
			}
		}
		if (!edges)
		{
			Place(new GameObject("LeftObj") { tag = "LeftObj" }, 0, 0, 0);
			// The default right edge sits at the last column of the longest row. For "P...." that
			// is x 4.
			Place(new GameObject("RightObj") { tag = "RightObj" }, rows.Max(r => r.Length) - 1, 0, 0);
		}
		GameObject player = Player(playerX, playerY);
		// The camera starts over the player, at the middle height of the map. Five rows put it at
		// y 2.
		GameObject camera = Place(new GameObject("Main Camera") { tag = "MainCamera" }, playerX, (rows.Length - 1) / 2f, -10);
		camera.AddComponent<Camera>();
		camera.AddComponent<CameraControler>().player = player;
		// Each label gets a tag matching its name.
		new GameObject("lblLevel") { tag = "lblLevel" }.AddComponent<UILabel>();
		new GameObject("lblCarot") { tag = "lblCarot" }.AddComponent<UILabel>();
	}

	static void Tile(char c, float x, float y)
	{
		GameObject tile = Place(new GameObject(tags[c]) { tag = tags[c] }, x, y, 0);
		tile.AddComponent<BoxCollider2D>();
		tile.AddComponent<Animator>();
		// For paired characters, the case sets the starting state: 'O' sets flagXoay90Degree,
		// while 'B' and 'W' start enabled and 'b' and 'w' disabled.
		if (c == 'i')
			tile.AddComponent<iceScript>();
		else if (c == 'o' || c == 'O')
			tile.AddComponent<Xoay1Script>().flagXoay90Degree = c == 'O';
		else if ("yrs".IndexOf(c) >= 0)
			tile.AddComponent<KeyScript>();
		else if ("YRS".IndexOf(c) >= 0)
			tile.AddComponent<LockScript>();
		else if (c == 'B' || c == 'b')
			tile.AddComponent<ButtonCamScript>().isEnable = c == 'B';
		else if (c == 'W' || c == 'w')
			tile.AddComponent<ButtonVangScript>().isEnable = c == 'W';
		else if ("^<v>".IndexOf(c) >= 0)
		{
			// The arrow's index gives the angle: '^' 0, '<' 90, 'v' 180, '>' 270. The beam is a
			// child of the tile and turns with it, so for '>' its local y points along +x.
			tile.transform.eulerAngles = new Vector3(0, 0, "^<v>".IndexOf(c) * 90);
			tile.AddComponent<diamondScript>();
			Beam(tile.transform);
		}
		else if (c >= '1' && c <= '4')
		{
			// The digit becomes the state directly, so '3' - '0' gives 3.
			tile.AddComponent<guongScript>().guong_xoay_state = c - '0';
			// The mirror's children are added in this order: line1, two boxsauguong boxes, then
			// line2. GetChild indexes follow that order, and each line holds its laser as child 0.
			Beam(Child(tile, "line1", 0, 0).transform);
			MirrorBox(tile);
			MirrorBox(tile);
			Beam(Child(tile, "line2", 0, 0).transform);
		}
	}

	// Each, turned by guongScript.SetAngle, covers one side of the mirror and stops a beam coming in there.
	static void MirrorBox(GameObject mirror)
	{
		GameObject box = Child(mirror, "boxsauguong", 0, 0);
		box.tag = "boxsauguong";
		BoxCollider2D collider = box.AddComponent<BoxCollider2D>();
		collider.size = new Vector2(0.6f, 0.2f);
		// In the box's own frame the collider spans x from -0.3 to 0.3 and y from 0.2 to 0.4, a
		// strip 0.3 from the mirror's centre.
		collider.offset = new Vector2(0, 0.3f);
	}

	// Grows along its own y as laserScript scales it.
	static void Beam(Transform parent)
	{
		GameObject beam = new GameObject("laser") { tag = "laser" };
		beam.transform.parent = parent;
		// The beam starts at length 0.1 along its local y.
		beam.transform.localScale = new Vector3(1, 0.1f, 1);
		beam.AddComponent<laserScript>();
		beam.AddComponent<Rigidbody2D>();
		BoxCollider2D collider = beam.AddComponent<BoxCollider2D>();
		collider.size = new Vector2(0.1f, 1);
		// An offset of 0.5 with size 1 puts the collider at local y 0 to 1. Its base therefore
		// stays at the parent's centre, and only its far end moves as the y scale grows.
		collider.offset = new Vector2(0, 0.5f);
	}

	static GameObject Player(float x, float y)
	{
		GameObject player = Place(new GameObject("Player") { tag = "Mainplayer" }, x, y, 0);
		// The tests see x become -1.3 after a step to the right, so the sign of x records the
		// facing.
		player.transform.localScale = new Vector3(1.3f, 1.3f, 1);
		player.AddComponent<BoxCollider2D>().size = new Vector2(0.5f, 0.5f);
		player.AddComponent<Rigidbody2D>();
		player.AddComponent<AudioSource>();
		PlayerControler control = player.AddComponent<PlayerControler>();
		// The clips carry only names, which the stub AudioSource prints as "play " plus the name.
		control.soundCarot = new AudioClip { name = "soundCarot" };
		control.soundTrap = new AudioClip { name = "soundTrap" };
		control.themesong1 = new AudioClip { name = "themesong1" };
		control.themesong2 = new AudioClip { name = "themesong2" };
		control.themesong3 = new AudioClip { name = "themesong3" };
		control.themesong4 = new AudioClip { name = "themesong4" };
		control.themesong5 = new AudioClip { name = "themesong5" };
		control.themesong6 = new AudioClip { name = "themesong6" };
		// The tests read the "playerstate" parameter from this child's Animator, not from the
		// player object.
		GameObject sprite = Child(player, "player", 0, 0);
		sprite.tag = "player";
		sprite.AddComponent<Animator>();
		// Sight points sit 0.6 out in the player's local space. The player's scale is 1.3, so in
		// world space they are 0.6 * 1.3 = 0.78 units from the player's centre.
		control.sightUp = Child(player, "sightUp", 0, 0.6f).transform;
		control.sightDown = Child(player, "sightDown", 0, -0.6f).transform;
		control.sightLeft = Child(player, "sightLeft", -0.6f, 0).transform;
		control.sightRight = Child(player, "sightRight", 0.6f, 0).transform;
		control.sightCenter = Child(player, "sightCenter", 0, 0).transform;
		return player;
	}

	static GameObject Child(GameObject parent, string name, float x, float y)
	{
		GameObject child = new GameObject(name);
		child.transform.parent = parent.transform;
		child.transform.localPosition = new Vector3(x, y, 0);
		return child;
	}

	static GameObject Place(GameObject gameObject, float x, float y, float z)
	{
		// For an object without a parent this is also its localPosition.
		gameObject.transform.position = new Vector3(x, y, z);
		return gameObject;
	}
}
