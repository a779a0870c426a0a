/*
 * Keeps every saved value as a string in one dictionary, next to fixed tables of shark types and
 * baits. Instance is created on first use from the PlayerPrefs string under SaveData.Key, and
 * starts a new game when that yields no entries. Typed getters parse the strings with the
 * invariant culture and read a missing key as zero, while Set writes them back. Per-slot keys end
 * in the slot number, and the slotless properties route through SelectShark. Nothing reaches
 * PlayerPrefs until Save runs.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using UnityEngine;

/// <summary>
/// ゲーム全体の共通パラメーター。セーブデータ（SaveData経由でPlayerPrefsに保存）とデータテーブル。
/// Three slots each keep a shark; the properties without a slot argument read the selected one.
/// </summary>
public class CommonParameter
{
	/// <summary>
	/// Values double as indices into sharkTypeTable and, through Pass, as sprite paths such as
	/// Shark/shark004.
	/// </summary>
	public enum SharkViewID { shark000, shark001, shark002, shark003, shark004, shark005, shark006, shark007, shark008, shark009, shark010, shark011, shark012, shark013, shark014 }

	/// <summary>
	/// Values index baitTable. max is the count, 42, and is used as a loop bound.
	/// </summary>
	public enum EsaID
	{
		esa000, esa001, esa002, esa003, esa004, esa005, esa006, esa007, esa008, esa009,
		esa010, esa011, esa012, esa013, esa014, esa015, esa016, esa017, esa018, esa019,
		esa020, esa021, esa022, esa023, esa024, esa025, esa026, esa027, esa028, esa029,
		esa030, esa031, esa032, esa033, esa034, esa035, esa036, esa037, esa038, esa039,
		esa040, esa041, max
	}

	/// <summary>
	/// Six spawn points; max bounds the loops over them.
	/// </summary>
	public enum EsaSpawnPointID { point001, point002, point003, point004, point005, point006, max }

	public enum ItemID { anrakushi, sokujikikan, jyumyoureset }

	public enum SharkStatusID { Fierce, Intelligence, Speed, Toughness, Charm, Mystery, max }

	/// <summary>
	/// Each location is its own bit, so one shark can combine several, and CanHaken tests for
	/// overlap.
	/// </summary>
	[Flags]
	public enum LocationID { Beach = 1 << 0, City = 1 << 1, Volcano = 1 << 2, Desert = 1 << 3, SnowMountain = 1 << 4, Space = 1 << 5, Abyss = 1 << 6 }

	public class _evoDataStatus { public float[] StatusNum; }
	public class _evoDataBait { public EsaID Id; public int Num; }

	public class _sharkTypeData
	{
		public SharkViewID ViewID;
		internal string NameJp, NameEn;
		public string SharkTypeName { get { return Application.systemLanguage == SystemLanguage.Japanese ? NameJp : NameEn; } }
		public string Pass;
		public TimeSpan HungryTimeSpan;
		public TimeSpan LifeTimeSpan;
		/// <summary>
		/// One multiplier per status, all equal within a type.
		/// </summary>
		public float[] InheritanceMagnification;
		public _evoDataStatus EvoDataStatus;
		public _evoDataBait[] EvoDataBait;
		public LocationID Location;
	}

	public class _baitData
	{
		internal string NameJp, NameEn;
		public string Name { get { return Application.systemLanguage == SystemLanguage.Japanese ? NameJp : NameEn; } }
		public string Pass;
		public TimeSpan AddHungryTime;
		public int[] AdjustmentStatus;
		public int AdsNum;
	}

	public const float SharkStatusMax = 100f;
	public static readonly TimeSpan adInitTimeSpan = TimeSpan.FromMinutes(30);
	static readonly TimeSpan feverTimeSpan = TimeSpan.FromMinutes(5);

	//エサのリスポーン間隔（フィーバー中は短い）
	public static TimeSpan esaRespawnInterval()
	{
		// Three seconds while fever lasts, otherwise thirty.
		return Instance.GetIsFeverTime() ? TimeSpan.FromSeconds(3) : TimeSpan.FromSeconds(30);
	}

	/// <summary>
	/// Pass becomes Shark/ plus the enum name, for example Shark/shark004. Hours and days become
	/// TimeSpans, so 24 hours gives one day of hunger.
	/// </summary>
	static _sharkTypeData Shark(SharkViewID id, string jp, string en, int hungryHours, int lifeDays, float inheritance, float[] status, LocationID location, params _evoDataBait[] baits)
	{
		return new _sharkTypeData {
			ViewID = id, NameJp = jp, NameEn = en, Pass = "Shark/" + id,
			HungryTimeSpan = TimeSpan.FromHours(hungryHours), LifeTimeSpan = TimeSpan.FromDays(lifeDays),
			InheritanceMagnification = Enumerable.Repeat(inheritance, (int)SharkStatusID.max).ToArray(),
			EvoDataStatus = new _evoDataStatus { StatusNum = status }, EvoDataBait = baits, Location = location };
	}
	static float[] Status(params float[] status) { return status; }
	static _evoDataBait EvoBait(EsaID id, int num) { return new _evoDataBait { Id = id, Num = num }; }

	//サメの種類のテーブル（図鑑と同じ名前）
	static readonly _sharkTypeData[] sharkTypeTable = {
		Shark(SharkViewID.shark000, "ホホジロサメ", "Great white shark", 24, 7, 0.5f, Status(0, 0, 0, 0, 0, 0), LocationID.Beach | LocationID.City),
		Shark(SharkViewID.shark001, "パーリーシャーク", "Party people shark", 18, 6, 0.6f, Status(0, 0, 0, 0, 10, 0), LocationID.Beach | LocationID.City, EvoBait(EsaID.esa001, 5)),
		Shark(SharkViewID.shark002, "ゾンビシャーク", "Zombie shark", 36, 10, 0.4f, Status(0, 0, 0, 15, 0, 0), LocationID.City | LocationID.Abyss, EvoBait(EsaID.esa010, 5)),
		Shark(SharkViewID.shark003, "ツインヘッドシャーク", "Twin head shark", 12, 8, 0.7f, Status(0, 5, 0, 0, 0, 0), LocationID.Beach | LocationID.Desert, EvoBait(EsaID.esa000, 5)),
		Shark(SharkViewID.shark004, "マグマシャーク", "Magma shark", 20, 9, 0.5f, Status(20, 0, 0, 0, 0, 0), LocationID.Volcano, EvoBait(EsaID.esa012, 5), EvoBait(EsaID.esa015, 3)),
		Shark(SharkViewID.shark005, "ファラオシャーク", "Pharaoh shark", 30, 12, 0.6f, Status(0, 20, 0, 0, 0, 0), LocationID.Desert, EvoBait(EsaID.esa013, 5), EvoBait(EsaID.esa038, 2)),
		Shark(SharkViewID.shark006, "スペースシャーク", "Galaxy shark", 48, 14, 0.5f, Status(0, 10, 20, 0, 0, 0), LocationID.Space, EvoBait(EsaID.esa014, 5), EvoBait(EsaID.esa018, 3)),
		Shark(SharkViewID.shark007, "ドリルシャーク", "Drill shark", 16, 8, 0.4f, Status(0, 0, 0, 20, 0, 0), LocationID.City | LocationID.Volcano, EvoBait(EsaID.esa015, 8)),
		Shark(SharkViewID.shark008, "フライデーシャーク", "Friday shark", 13, 13, 0.6f, Status(25, 0, 0, 0, 0, 0), LocationID.Beach, EvoBait(EsaID.esa016, 5)),
		Shark(SharkViewID.shark009, "ゴーストシャーク", "Ghost shark", 40, 20, 0.3f, Status(0, 0, 0, 0, 0, 20), LocationID.Abyss | LocationID.City, EvoBait(EsaID.esa017, 5)),
		Shark(SharkViewID.shark010, "ポイズンシャーク", "Poison shark", 22, 9, 0.5f, Status(0, 0, 0, 10, 0, 15), LocationID.Desert | LocationID.Abyss, EvoBait(EsaID.esa018, 5), EvoBait(EsaID.esa028, 3)),
		Shark(SharkViewID.shark011, "エイリアンシャーク", "Alien shark", 30, 11, 0.6f, Status(0, 15, 0, 0, 0, 25), LocationID.Space | LocationID.City, EvoBait(EsaID.esa019, 5), EvoBait(EsaID.esa014, 3)),
		Shark(SharkViewID.shark012, "アイスシャーク", "Frozen shark", 28, 12, 0.5f, Status(0, 0, 0, 25, 0, 0), LocationID.SnowMountain, EvoBait(EsaID.esa020, 5), EvoBait(EsaID.esa021, 3)),
		Shark(SharkViewID.shark013, "アトミックシャーク", "Nucleus shark", 26, 10, 0.7f, Status(30, 25, 0, 0, 0, 0), LocationID.Desert | LocationID.Space, EvoBait(EsaID.esa018, 5), EvoBait(EsaID.esa021, 5), EvoBait(EsaID.esa036, 3), EvoBait(EsaID.esa037, 2), EvoBait(EsaID.esa039, 2), EvoBait(EsaID.esa041, 1)),
		Shark(SharkViewID.shark014, "デビルシャーク", "Demon shark", 33, 13, 0.8f, Status(30, 0, 0, 0, 0, 30), LocationID.Abyss | LocationID.Volcano, EvoBait(EsaID.esa022, 5), EvoBait(EsaID.esa032, 5), EvoBait(EsaID.esa040, 1), EvoBait(EsaID.esa041, 1)),
	};

	/// <summary>
	/// Counter used by Bait as the table is initialised. Each call takes the next EsaID, so the
	/// first entry's Pass is Bait/esa000.
	/// </summary>
	static int baitCount;
	static _baitData Bait(string jp, string en, int hungryHours, int fierce, int intelligence, int speed, int toughness, int charm, int mystery, int adsNum)
	{
		return new _baitData {
			NameJp = jp, NameEn = en, Pass = "Bait/" + (EsaID)baitCount++, AddHungryTime = TimeSpan.FromHours(hungryHours),
			AdjustmentStatus = new[] { fierce, intelligence, speed, toughness, charm, mystery }, AdsNum = adsNum };
	}

	//エサのテーブル（esa040、esa041はレア）
	static readonly _baitData[] baitTable = {
		Bait("サラリーマン", "Office worker", 3, 1, 1, 0, 1, 0, 0, 5),
		Bait("パリピ", "Party person", 2, 0, -1, 0, 0, 2, 0, 5),
		Bait("サーファー", "Surfer", 3, 0, 0, 2, 0, 1, 0, 4),
		Bait("観光客", "Tourist", 2, 0, 1, 0, 0, 1, 0, 5),
		Bait("釣り人", "Angler", 3, 1, 0, 0, 1, 0, 0, 4),
		Bait("ダイバー", "Diver", 3, 0, 0, 1, 1, 0, 0, 4),
		Bait("海水浴客", "Swimmer", 2, 0, 0, 1, 0, 1, 0, 5),
		Bait("ライフセーバー", "Lifeguard", 4, 1, 0, 1, 1, 0, 0, 3),
		Bait("漁師", "Fisherman", 4, 2, 0, 0, 1, -1, 0, 3),
		Bait("学生", "Student", 2, 0, 2, 0, 0, 0, 0, 5),
		Bait("ゾンビ", "Zombie", 2, 1, -1, -1, 3, 0, 1, 3),
		Bait("双子", "Twins", 4, 0, 3, 0, 0, 1, 0, 3),
		Bait("消防士", "Firefighter", 4, 4, 0, 0, 1, 0, 0, 3),
		Bait("考古学者", "Archaeologist", 3, 0, 4, 0, 0, 0, 1, 3),
		Bait("宇宙飛行士", "Astronaut", 5, 0, 2, 4, 0, 0, 0, 2),
		Bait("工事現場の人", "Construction worker", 4, 1, 0, 0, 3, 0, 0, 3),
		Bait("キャンパー", "Camper", 3, 5, 0, 0, 0, -1, 1, 3),
		Bait("霊媒師", "Medium", 2, 0, 0, 0, 0, 0, 4, 3),
		Bait("科学者", "Scientist", 3, 0, 3, 0, 0, 0, 2, 2),
		Bait("UFO研究家", "UFO researcher", 3, 0, 2, 0, 0, 0, 4, 2),
		Bait("登山家", "Mountaineer", 5, 0, 0, 1, 4, 0, 0, 2),
		Bait("軍人", "Soldier", 5, 4, 1, 0, 3, 0, 0, 2),
		Bait("神父", "Priest", 3, 0, 1, 0, 0, 1, 5, 2),
		Bait("アイドル", "Idol", 2, 0, 0, 0, 0, 5, 0, 2),
		Bait("力士", "Sumo wrestler", 6, 3, 0, -1, 4, 0, 0, 2),
		Bait("忍者", "Ninja", 3, 1, 1, 5, 0, 0, 1, 2),
		Bait("侍", "Samurai", 4, 5, 1, 1, 1, 0, 0, 2),
		Bait("警察官", "Police officer", 4, 2, 1, 1, 2, 0, 0, 2),
		Bait("医者", "Doctor", 3, 0, 4, 0, 1, 0, 0, 2),
		Bait("コック", "Cook", 5, 0, 1, 0, 1, 2, 0, 2),
		Bait("野球選手", "Baseball player", 4, 1, 0, 3, 2, 0, 0, 2),
		Bait("ボディビルダー", "Bodybuilder", 6, 2, -1, 0, 5, 0, 0, 2),
		Bait("魔女", "Witch", 3, 1, 2, 0, 0, 0, 5, 1),
		Bait("海賊", "Pirate", 4, 4, 0, 1, 1, 0, 0, 1),
		Bait("探検家", "Explorer", 4, 1, 2, 2, 1, 0, 0, 1),
		Bait("マジシャン", "Magician", 3, 0, 2, 0, 0, 2, 3, 1),
		Bait("ハッカー", "Hacker", 2, 0, 5, 0, -1, 0, 1, 1),
		Bait("大統領", "President", 5, 3, 3, 0, 0, 3, 0, 1),
		Bait("王様", "King", 5, 2, 2, 0, 0, 4, 1, 1),
		Bait("ロボット", "Robot", 6, 2, 3, 2, 4, -2, 0, 1),
		Bait("伝説の勇者", "Legendary hero", 12, 10, 5, 5, 10, 5, 5, 1),
		Bait("神様", "God", 24, 5, 10, 5, 5, 10, 10, 1),
	};

	//集めた数で順に解放されるエサ（これ以外は最初から解放済み）
	public static readonly List<EsaID> ReleaseBaitTable = Enumerable.Range((int)EsaID.esa010, (int)EsaID.max - (int)EsaID.esa010).Select(i => (EsaID)i).ToList();

	public static _sharkTypeData GetSharkTypeData(SharkViewID view) { return sharkTypeTable[(int)view]; }
	public static _baitData GetBaitData(EsaID id) { return baitTable[(int)id]; }

	static CommonParameter instance;
	public static CommonParameter Instance
	{
		get
		{
			// With no save, the empty default string goes to SaveData.GetSaveDic.
			if (instance == null) instance = new CommonParameter(SaveData.GetSaveDic(PlayerPrefs.GetString(SaveData.Key, "")));
			return instance;
		}
	}

	/// <summary>The saved key/value pairs; a missing key reads as zero.</summary>
	internal Dictionary<string, string> data;

	CommonParameter(Dictionary<string, string> saved)
	{
		data = saved;
		// An empty dictionary means no save, so a new game is set up.
		if (data.Count == 0) NewGame();
	}

	//新規ゲーム
	void NewGame()
	{
		// Opening slot 0 also gives it a new shark and a name. shark000 is marked as reached, each
		// spawn point is activated with a random released bait, and ten esa000 are granted.
		SetIsSlotOpenSituation(0, true);
		Set("SharkEvo" + (int)SharkViewID.shark000, true);
		for (EsaSpawnPointID i = EsaSpawnPointID.point001; i < EsaSpawnPointID.max; i++)
		{
			SetEsaActive(i, true);
			SetSpawnEsaID(i, GetBaitRandom());
		}
		AddEsaCount(EsaID.esa000, 10);
	}

	/// <summary>
	/// A missing key yields "0", so counts, flags and enum values start at zero.
	/// </summary>
	string Get(string key) { string v; return data.TryGetValue(key, out v) ? v : "0"; }
	int GetInt(string key) { return int.Parse(Get(key), CultureInfo.InvariantCulture); }
	bool GetBool(string key) { return GetInt(key) != 0; }
	float GetFloat(string key) { return float.Parse(Get(key), CultureInfo.InvariantCulture); }
	/// <summary>
	/// Times are stored as ticks. A missing key gives tick 0, a time long past, so checks such as
	/// GetHakenBusy and GetIsFeverTime read false.
	/// </summary>
	DateTime GetTime(string key) { return new DateTime(long.Parse(Get(key), CultureInfo.InvariantCulture)); }
	/// <summary>
	/// bool becomes "1" or "0", DateTime becomes its ticks, an enum becomes its int value, and
	/// anything else becomes an invariant string. Set("SharkView0", SharkViewID.shark004) stores
	/// "4".
	/// </summary>
	void Set(string key, object value)
	{
		data[key] = value is bool ? ((bool)value ? "1" : "0")
			: value is DateTime ? ((DateTime)value).Ticks.ToString(CultureInfo.InvariantCulture)
			: value is Enum ? Convert.ToInt32(value).ToString(CultureInfo.InvariantCulture)
			: Convert.ToString(value, CultureInfo.InvariantCulture);
	}

	public void Save()
	{
		PlayerPrefs.SetString(SaveData.Key, SaveData.GetSaveString());
		PlayerPrefs.Save();
	}

	//全データ削除（新規ゲームになる）
	public void AllDelete()
	{
		// Clears every PlayerPrefs key and builds new-game data in memory without saving it.
		PlayerPrefs.DeleteAll();
		data = new Dictionary<string, string>();
		NewGame();
	}

	//受け取ったデータをセーブデータにする
	public void Import(Dictionary<string, string> dic)
	{
		// Copies the dictionary, so later changes to dic do not affect this data, then saves.
		data = new Dictionary<string, string>(dic);
		Save();
	}

	// 保存しない値
	public SharkViewID ZukanSharkView;
	/// <summary>
	/// These are plain fields, not entries in data; they hold values only for the running instance.
	/// </summary>
	public bool IsMoveFromMain;
	public bool IsShopAdvanceMove;
	public string DeathMoviePass;
	public EsaID ReleaseBaitID;

	//選択中のスロット
	public int SelectShark { get { return GetInt("SelectShark"); } set { Set("SelectShark", value); } }

	public SharkViewID SharkView { get { return GetSharkView(SelectShark); } set { Set("SharkView" + SelectShark, value); } }
	/// <summary>
	/// A missing name reads as an empty string rather than "0".
	/// </summary>
	public string SharkName { get { string v; return data.TryGetValue("SharkName" + SelectShark, out v) ? v : ""; } set { Set("SharkName" + SelectShark, value); } }
	public DateTime HungryTime { get { return GetHungryTime(SelectShark); } set { Set("HungryTime" + SelectShark, value); } }
	public DateTime LifeTime { get { return GetLifeTime(SelectShark); } set { Set("LifeTime" + SelectShark, value); } }
	public DateTime HakenTime { get { return GetHakenTime(SelectShark); } set { Set("HakenTime" + SelectShark, value); } }
	public int SharkGetBaitCount { get { return GetInt("GetBaitCount" + SelectShark); } set { Set("GetBaitCount" + SelectShark, value); } }
	public bool SharkClearMovie { get { return GetBool("ClearMovie" + SelectShark); } set { Set("ClearMovie" + SelectShark, value); } }

	public SharkViewID GetSharkView(int slot) { return (SharkViewID)GetInt("SharkView" + slot); }
	public DateTime GetHungryTime(int slot) { return GetTime("HungryTime" + slot); }
	public DateTime GetLifeTime(int slot) { return GetTime("LifeTime" + slot); }
	public DateTime GetHakenTime(int slot) { return GetTime("HakenTime" + slot); }
	//派遣中か
	public bool GetHakenBusy(int slot) { return GetHakenTime(slot) > DateTime.Now; }

	/// <summary>A copy of the selected shark's stats.</summary>
	public float[] GetSharkStatus()
	{
		// Builds a new array of all six stats in SharkStatusID order.
		return Enumerable.Range(0, (int)SharkStatusID.max).Select(i => GetSharkStatus((SharkStatusID)i)).ToArray();
	}
	public float GetSharkStatus(SharkStatusID id) { return GetFloat("Status" + SelectShark + "_" + (int)id); }
	public void AddSharkStatus(SharkStatusID id, float value)
	{
		// Clamped to 0 to 100, so 98 plus 5 stores 100 and 3 minus 5 stores 0.
		Set("Status" + SelectShark + "_" + (int)id, Mathf.Clamp(GetSharkStatus(id) + value, 0, SharkStatusMax));
	}

	//食べたエサの数（進化条件）
	public int GetEsaEvoCount(EsaID id) { return GetInt("EvoCount" + SelectShark + "_" + (int)id); }
	public void AddEsaEvoCount(EsaID id, int num) { Set("EvoCount" + SelectShark + "_" + (int)id, GetEsaEvoCount(id) + num); }

	/// <summary>
	/// Both compare the time left with the current type's full span.
	/// </summary>
	public int HungryLevel { get { return Level(HungryTime, GetSharkTypeData(SharkView).HungryTimeSpan); } }
	public int LifeLevel { get { return Level(LifeTime, GetSharkTypeData(SharkView).LifeTimeSpan); } }
	// 0：残り3/4より多い 〜 4：残りなし
	static int Level(DateTime end, TimeSpan span)
	{
		// With a 24-hour span and 10 hours left, the ratio is about 0.42, which falls between 0.25
		// and 0.5 and gives level 2.
		double left = (double)(end - DateTime.Now).Ticks / span.Ticks;
		return left <= 0 ? 4 : left > 0.75 ? 0 : left > 0.5 ? 1 : left > 0.25 ? 2 : 3;
	}

	/// <summary>
	/// shark002 has City | Abyss, so City gives true and Beach gives false.
	/// </summary>
	public bool CanHaken(LocationID location) { return (GetSharkTypeData(SharkView).Location & location) != 0; }

	//進化チェック：基本のサメが条件を満たした最初の種類に進化する
	public bool Evolution()
	{
		// Only shark000 can evolve. Skip(1) leaves out its own all-zero row, and the first type in
		// table order meeting both the status and bait counts wins.
		if (SharkView != SharkViewID.shark000) return false;
		foreach (var type in sharkTypeTable.Skip(1))
		{
			bool statusOk = Enumerable.Range(0, (int)SharkStatusID.max).All(i => GetSharkStatus((SharkStatusID)i) >= type.EvoDataStatus.StatusNum[i]);
			if (statusOk && type.EvoDataBait.All(b => GetEsaEvoCount(b.Id) >= b.Num))
			{
				// The new type is also marked as reached for the zukan and saved at once.
				SharkView = type.ViewID;
				Set("SharkEvo" + (int)type.ViewID, true);
				Save();
				return true;
			}
		}
		return false;
	}

	//選択中のスロットに新しいサメ
	public void SharkDataReset() { SlotReset(SelectShark); }

	/// <summary>
	/// Starts a shark000 with hunger and life measured from now. Its stat and eaten-bait keys are
	/// removed, so they read as zero. ToList copies the keys first because the dictionary cannot
	/// change while it is being enumerated.
	/// </summary>
	void SlotReset(int slot)
	{
		var type = GetSharkTypeData(SharkViewID.shark000);
		Set("SharkView" + slot, SharkViewID.shark000);
		Set("HungryTime" + slot, DateTime.Now + type.HungryTimeSpan);
		Set("LifeTime" + slot, DateTime.Now + type.LifeTimeSpan);
		foreach (var key in data.Keys.Where(k => k.StartsWith("Status" + slot + "_") || k.StartsWith("EvoCount" + slot + "_")).ToList()) data.Remove(key);
		Set("GetBaitCount" + slot, 0);
		Set("ClearMovie" + slot, false);
	}

	public bool GetIsSlotOpenSituation(int slot) { return GetBool("SlotOpen" + slot); }
	public void SetIsSlotOpenSituation(int slot, bool open)
	{
		Set("SlotOpen" + slot, open);
		// 初めて開いたスロットには新しいサメ
		if (open && !data.ContainsKey("HungryTime" + slot))
		{
			SlotReset(slot);
			Set("SharkName" + slot, Application.systemLanguage == SystemLanguage.Japanese ? "サメ" : "Shark");
		}
	}

	public int GetEsaCount(EsaID id) { return GetInt("EsaCount" + (int)id); }
	public void AddEsaCount(EsaID id, int num) { Set("EsaCount" + (int)id, GetEsaCount(id) + num); }

	public int GetItemCount(ItemID id) { return GetInt("Item" + (int)id); }
	public void AddItemCount(ItemID id, int num) { Set("Item" + (int)id, GetItemCount(id) + num); }

	//到達したサメ（図鑑）
	public bool GetSharkEvoCheck(SharkViewID view) { return GetBool("SharkEvo" + (int)view); }

	/// <summary>
	/// A bait counts as released when it is outside ReleaseBaitTable or has its own release flag.
	/// </summary>
	public bool GetIsBaitRelease(EsaID id) { return !ReleaseBaitTable.Contains(id) || GetBool("BaitRelease" + (int)id); }
	public void SetIsBaitRelease(EsaID id) { Set("BaitRelease" + (int)id, true); }

	//解放済みのエサからランダム
	public EsaID GetBaitRandom() { return GetBaitRandom(1)[0]; }
	public EsaID[] GetBaitRandom(int num)
	{
		// Ordering by random keys shuffles the released baits, and Take returns fewer than num
		// when fewer are released.
		return Enumerable.Range(0, (int)EsaID.max).Select(i => (EsaID)i).Where(GetIsBaitRelease)
			.OrderBy(i => UnityEngine.Random.Range(0f, 1f)).Take(num).ToArray();
	}
	public int GetAdsBaitNum(EsaID id) { return GetBaitData(id).AdsNum; }

	public bool GetEsaActive(EsaSpawnPointID id) { return GetBool("EsaActive" + (int)id); }
	public void SetEsaActive(EsaSpawnPointID id, bool active) { Set("EsaActive" + (int)id, active); }
	public EsaID GetSpawnEsaID(EsaSpawnPointID id) { return (EsaID)GetInt("SpawnEsa" + (int)id); }
	public void SetSpawnEsaID(EsaSpawnPointID id, EsaID esa) { Set("SpawnEsa" + (int)id, esa); }

	public DateTime GetRespawnTime() { return GetTime("RespawnTime"); }
	public void SetRespawnTime(DateTime time) { Set("RespawnTime", time); }
	/// <summary>
	/// Adds the interval to the stored respawn time, not to the current time.
	/// </summary>
	public void AddRespawnTimeInterval() { SetRespawnTime(GetRespawnTime() + esaRespawnInterval()); }

	public DateTime GetAdTime() { return GetTime("AdTime"); }
	public void SetAdTime(DateTime time) { Set("AdTime", time); }

	public void StartFeverTime() { Set("FeverTime", DateTime.Now + feverTimeSpan); }
	public bool GetIsFeverTime() { return GetTime("FeverTime") > DateTime.Now; }

	//集めたエサの総数
	public int BaitGetCount { get { return GetInt("BaitGetCount"); } set { Set("BaitGetCount", value); } }
	public bool IsTutorial { get { return GetBool("IsTutorial"); } set { Set("IsTutorial", value); } }
}
