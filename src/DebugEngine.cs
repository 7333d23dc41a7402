/*
 * Keeps one scene-wide settings object that the rest of the game reads through the static
 * Instance: gameplay tuning values, purchase and ad-unlock state, and screen resolution. Awake
 * registers the instance and works out the build flavour from the application identifier. It then
 * reads the saved free-version unlock and player preferences through ES2, and subscribes
 * HandleRemoteUpdate to RemoteSettings.Updated so server values can overwrite tuning fields and an
 * event is broadcast afterwards. Purchase state is stored as ES2 boolean or integer keys built
 * from the IAP name, and a cached ad-removal answer is cleared whenever an item is unlocked.
 * Purchases, prices and restores go through a PurchaserIAP component on the same GameObject;
 * rewarded video goes through AdManager.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.Analytics;
using ES2Types;
using Photon;
using TongjinSdk.Common.Interface;
using TongjinSdk;
using TongjinSdk.AdMob;

/// <summary>
/// Expected once per scene: Awake overwrites the static Instance, so a second copy would replace
/// the first as the object every caller of Instance reaches.
/// </summary>
public class DebugEngine : UnityEngine.MonoBehaviour {
	//for testing purpose
	public bool isTestingIAPVerification;

	//for testing purpose
	public bool skipStartMenu;

	public bool overrideRemoteSettingsInEditor;

	public bool editorOnlyShortDaysNights;
	public Color dayProgressBarColor;
	public Color nightProgressBarColor;

    public bool useIAPLocalVerificationOnAndroid = true;

	[Header("Game Time & Days")]
	public int daysLeftToWin = 5;
	public int daysLeftToWinFreeVersion = 5;
	public int gameSecsInDay = 10;
	public int extraGameSecsInFirstDay = 10;
	public int gameSecsInNight = 10;
	public int editorOnlyShortDayNightLength = 10;

	[Header("Enemies")]
	public bool spawnEnemies = true;

	[Header("Day/Night")]
	public bool isDayNightEnabled = true;
	public float debugDayNightTime = 0.25f;

	[Header("Resources")]
	public int resourceMultiplier = 1;
	public int resourceFoodMax = 100;
	public int resourceWoodMax = 100;
	public int resourceGoldMax = 100;
	public int resourceFood = 30;
	public int resourceWood = 30;
	public int resourceGold = 30;
	public int resourceFoodQuickSurvival = 20;
	public int resourceWoodQuickSurvival = 20;
	public int resourceGoldQuickSurvival = 20;

	[Header("3rd Person Camera")]
	public float thirdPersonCamFollowDistance = 4.0f;
	public float thirdPersonCamHeight = 3.0f;

	[Header("Unit Stats Remote Settings")]
	public float enemyHealthIncrease = 0.0f;
	public float enemyAttackIncrease = 0.0f;

	public float enemyMaxHealth = -1.0f;
	public float enemyMaxAttack = -1.0f;

	public float enemyMaxHealthHard = -1.0f;
	public float enemyMaxAttackHard = -1.0f;

	public float enemyHealthIncreaseInInfiniteMode = 0.1f;
	public float enemyAttackIncreaseInInfiniteMode = 0.1f;

	public float enemyHealthIncreaseInInfiniteModeHard = 0.2f;
	public float enemyAttackIncreaseInInfiniteModeHard = 0.2f;

	public float enemyNumIncrementPerDay = 1.0f;
	public float enemyNumIncrementPerDayHard = 1.3f;

	public int maxEnemies = 10;
	public int maxEnemiesHard = 15;

	public float creepRespawnTimeMin = 10.0f;
	public float creepRespawnTimeMax = 40.0f;

	public bool creepFightEnabled = true;
	public bool creepFightUseRandomPos = false;
	public float creepsFightTimeMin = 10.0f;
	public float creepsFightTimeMax = 40.0f;

	public bool showAchievementsButton = false;
	public bool showLeaderboardButton = true;

	public bool incrementEnemyDifficultyInAllModes = false;

	public float capturedHealthStatMultiplier = 1.2f;
	public float capturedAttackStatMultiplier = 1.2f;
	public float capturedVisionRangeMultiplier = 1.5f;
	public float closestTeammateAttackerVisionMultiplier = 2.0f;
	public float heroRespawnTime = 10.0f;
	public int daysAfterRateGameButtonShown = 5;

	public bool showToggleViewButtonOnNonMobilePlatform = false;

	public bool showCharacterTryButton = false;
	public bool show3rdPersonControls;
	public bool show3rdPersonControlsTutorial;
	public bool showDepthOfField = false;
	public bool showHealButton = true;
	public bool showStanceOptions = true;
	public bool showStanceUIOptionsButton = false;

	public int numSFXPerFrame = 2;

	public bool isMultiplayerEnabled = false;
	public bool isCaptureEnabled = false;
	public int researchMaxLevel = 5;
	public int shipCost = 300;
	public int modForShowingSupportPopup = 2;
	public bool rateButtonRedirectToAppStorePage = true;

	public bool isAdsEnabled = true;
	public bool isAdThrottlingEnabled = true;
	public bool isAdsOnDeveloperPopupEnabled = true;
	public bool showAdsBeforeFirstGame = true;
	public bool showCharacterAdsButton = true;
	public int numAdsToWatchToUnlockDruid = 3;
	public int numAdsToWatchToUnlockGypsy = 8;
	public int numAdsToWatchToUnlockKing = 9;
	public int numAdsToWatchToUnlockWizard = 15;
	public int numAdsToWatchToUnlockQueen = 19;
	public int numAdsToWatchToUnlockWitch = 22;


    public bool show3rdPersonControlsOptionsButton = true;
	public bool showAdvancedGraphics = true;

	public float quickSurvivalNumResourcesPerSec = 0.1f;
	public float quickSurvivalNumEnemiesIncreasePerWave = 1f;
	public int quickSurvivalMaxEnemiesPerWave = 20;

	public bool canReviveFailedGames = true;
	public float standaloneZoomAmountMouseWheel = 0.5f;

	public bool followPlayerTopDownView = true;
	public bool areGameModesUnlockedInFreeVersion = true;

	public string developerPopupTitle = "developer support";

	public int followHeroNumLimit = 20;

    public bool isUnlockingPeasantThroughRatingEnabled = true;

	public int maxNumEnemyTowersTowerRushMode = 20;

	public Material mapGeneratorLand;
	public Material mapGeneratorUnderground;

	private static DebugEngine sInstance;

	public static DebugEngine Instance {
		get {
			return sInstance;
		}
		private set {
			sInstance = value;
		}
	}

	/// <summary>
	/// Zero means no throttle time has been set; ShowAd only compares Time.time against it when it
	/// is above zero and throttling is enabled.
	/// </summary>
	private float nextAdShowTime = 0f;
	/// <summary>
	/// Null means the ad-removal answer has not been worked out yet. HasRemovedAd fills it on first
	/// call and UnlockIAPNonConsumable resets it to null so the next call recomputes.
	/// </summary>
	private bool? hasRemovedAd = null;

	/// <summary>
	/// The same twelve IAP names as allIap in a different order. HasRemovedAd walks this list, so
	/// an item purchased with money (not unlocked by ads) removes ads only if it is named here.
	/// </summary>
	private List<string> iapListThatRemovesAds = new List<string>() {
		IAP_TYPE_PLAYER_DRUID,
		IAP_TYPE_PLAYER_KING,
		IAP_TYPE_PLAYER_GYPSY,
		IAP_TYPE_PLAYER_WIZARD,
		IAP_TYPE_PLAYER_QUEEN,
		IAP_TYPE_PLAYER_DRAGON,
		IAP_TYPE_PLAYER_PIRATECAPTAIN,
		IAP_TYPE_PLAYER_NINJA,
		IAP_TYPE_PLAYER_COPTER,
		IAP_TYPE_PLAYER_CANNON_WAGON,
		IAP_TYPE_PLAYER_WITCH,
		IAP_TYPE_PLAYER_SAMURAI
	};

	public bool ShouldPlayAppIntro {
		get;
		set;
	}

	/// <summary>
	/// These strings are the IAP identifiers passed to PurchaserIAP and to GetIAPPrefTag; changing
	/// one changes the ES2 keys it maps to, so earlier saved unlocks for it would no longer be
	/// found.
	/// </summary>
	public const string IAP_TYPE_PLAYER_KING = "Player_King";
	public const string IAP_TYPE_PLAYER_QUEEN = "Player_Queen";
	public const string IAP_TYPE_PLAYER_WITCH = "Player_Witch_22";
	public const string IAP_TYPE_PLAYER_SAMURAI = "Player_Samurai_144";
	public const string IAP_TYPE_PLAYER_CANNON_WAGON = "Player_Cannon_Wagon_444";
	public const string IAP_TYPE_PLAYER_DRAGON = "Player_Dragon_343";
	public const string IAP_TYPE_PLAYER_PIRATECAPTAIN = "Player_PirateCaptain_4441";
	public const string IAP_TYPE_PLAYER_NINJA = "Player_Ninja_555";
	public const string IAP_TYPE_PLAYER_COPTER = "Player_FlyingCopter_44";
	public const string IAP_TYPE_PLAYER_GYPSY = "Player_Gypsy_10";
	public const string IAP_TYPE_PLAYER_WIZARD = "Player_Wizard";
	public const string IAP_TYPE_PLAYER_DRUID = "Player_Druid";

	/// <summary>
	/// Used by UnlockAllIAP and IsAllIAPUnlocked; an IAP added to the constants has to be listed
	/// here to be covered by those two methods.
	/// </summary>
	private List<string> allIap = new List<string>()
	{
		IAP_TYPE_PLAYER_KING,
		IAP_TYPE_PLAYER_QUEEN,
		IAP_TYPE_PLAYER_WITCH,
		IAP_TYPE_PLAYER_SAMURAI,
		IAP_TYPE_PLAYER_CANNON_WAGON,
		IAP_TYPE_PLAYER_DRAGON,
		IAP_TYPE_PLAYER_PIRATECAPTAIN,
		IAP_TYPE_PLAYER_NINJA,
		IAP_TYPE_PLAYER_COPTER,
		IAP_TYPE_PLAYER_GYPSY,
		IAP_TYPE_PLAYER_WIZARD,
		IAP_TYPE_PLAYER_DRUID
	};

	public int QuickSurvivalHighScore {
		get;
		set;
	}

	public int InfiniteModeDaysSurvived {
		get;
		set;
	}

	public bool ShouldShowRateBoxAtNewGame {
		get;
		set;
	}

	public bool IsRectSelectionOn {
		get;
		set;
	}

	/// <summary>
	/// Set only in Awake from the application identifier. When true, IsIAPNonConsumableUnlocked and
	/// HasWatchedEnoughAdsToUnlockIAP return true for every IAP name.
	/// </summary>
	public bool IsFreeVersion {
		get;
		private set;
	}

	public bool IsNoAdsVersion {
		get;
		private set;
	}

	public bool IsJapaneseIxrilixVersion {
		get;
		private set;
	}

	/// <summary>
	/// Starts false in Awake and becomes true either from the saved key read in
	/// TryCheckingIfFreeVersionUnlocked or through UnlockFreeVersion; it only changes when
	/// IsFreeVersion is true.
	/// </summary>
	public bool IsFreeVersionUnlocked {
		get;
		private set;
	}

	/// <summary>
	/// The order matters here. Instance is set first so anything reached later can use it. The
	/// version flags are computed before TryCheckingIfFreeVersionUnlocked, which reads
	/// IsFreeVersion. LoadPrefs runs before Start, so AdjustResolution sees the saved graphics
	/// choice.
	/// </summary>
	public void Awake()
	{
		Instance = this;

		ShouldPlayAppIntro = true;
		ShouldShowRateBoxAtNewGame = true;
		nextAdShowTime = 0f;

		if (!Application.isEditor && resourceMultiplier != 1) {
			resourceMultiplier = 1;
		}

		string appIdentifier = Application.identifier;

		// Suffix checks on the identifier: "a.b.game.free" and "a.b.game.mac" count as free, while
		// an empty or null identifier makes all three flags false. An identifier containing
		// ".noads.free" ends in "free", so it is both free and no-ads.
		IsFreeVersion = !string.IsNullOrEmpty(appIdentifier) && (appIdentifier.EndsWith ("free") || appIdentifier.EndsWith ("mac"));
		IsNoAdsVersion = !string.IsNullOrEmpty(appIdentifier) && appIdentifier.Contains (".noads.free");
        IsJapaneseIxrilixVersion = !string.IsNullOrEmpty(appIdentifier) && appIdentifier.Contains(".ixrilix");
        Debug.LogFormat("Application Identifier: {0}", appIdentifier);
		IsFreeVersionUnlocked = false;
		// Only reads ES2 when IsFreeVersion is true; otherwise IsFreeVersionUnlocked stays false.
		TryCheckingIfFreeVersionUnlocked ();

		// From here on, each RemoteSettings update reruns HandleRemoteUpdate and may overwrite the
		// fields LoadPrefs and the inspector set.
		RemoteSettings.Updated += HandleRemoteUpdate;
		LoadPrefs();

		string price = GetUnlockIAPPriceString ();
		Debug.LogFormat ("IAP Price: {0}", price);
	}

	public void Start () {
		// Runs after Awake, so showAdvancedGraphics already holds the saved player choice if one
		// exists.
		AdjustResolution ();
	}

	/// <summary>
	/// Picks the widest entry in Screen.resolutions. On a width tie the first one seen is kept,
	/// because the comparison is strictly greater. A null or empty list returns the current
	/// resolution unchanged.
	/// </summary>
	private void GetMaxResolution(out Resolution maxResolution) {
		Resolution[] resolutions = Screen.resolutions;
		maxResolution = Screen.currentResolution;
		int maxWidth = 0;

		if (resolutions == null || resolutions.Length == 0) {
			return;
		}

		maxResolution = resolutions [0];

		for (int i = 0; i < resolutions.Length; i++) {
			Resolution res = resolutions [i];

			if (res.width > maxWidth) {
				maxWidth = res.width;
				maxResolution = res;
			}
		}
	}

	/// <summary>
	/// Only calls Screen.SetResolution when the width differs from the target, which avoids a
	/// needless full-screen mode switch. With a widest mode of 1920x1080 and advanced graphics off,
	/// the target is 960x540. Integer division rounds down, so 1366 becomes 683.
	/// </summary>
	public void AdjustResolution () {
		Resolution currentResolution = Screen.currentResolution;
		Resolution maxResolution;
		GetMaxResolution (out maxResolution);

		if (showAdvancedGraphics) {
			if (maxResolution.width != currentResolution.width) {
				Screen.SetResolution (maxResolution.width, maxResolution.height, true);
			}
		} else {
			//for low res use half the resolution
			if (maxResolution.width / 2 != currentResolution.width) {
				Screen.SetResolution (maxResolution.width / 2, maxResolution.height / 2, true);
			}
		}
	}

	/// <summary>
	/// The result is cached in hasRemovedAd until UnlockIAPNonConsumable clears it. Ads count as
	/// removed as soon as one listed IAP is unlocked and is not flagged as unlocked by ads. In a
	/// free build every IAP reads as unlocked, so the answer is true unless every listed IAP
	/// carries the ads flag.
	/// </summary>
	public bool HasRemovedAd() {
		if (!hasRemovedAd.HasValue) {
			hasRemovedAd = false;
			//go through all the IAPs, check if the individual ones are unlocked
			//if so, that means the individual ad was purchased
			//check if it has also been unlocked through ads only (not IAP)
			//if unlocked through IAP only, that means ad for that character was removed
			//keeping track of only per character for removeing ads, as individ ad
			//removal was available before, but full KIC ad removal is not available.
			//using this method to avoid bugs that can arise later when adding a new full
			//KIC ad removal IAP
			for (int i = 0; i < iapListThatRemovesAds.Count; i++) {
				string iapName = iapListThatRemovesAds [i];

				if (IsIAPNonConsumableUnlocked (iapName) && !IsIAPNonConsumableUnlockedThroughAds (iapName)) {
					hasRemovedAd = true;
					break;
				}
			}
		}

		// At this point hasRemovedAd always has a value; the HasValue check only guards the read
		// of Value.
		return hasRemovedAd.HasValue && hasRemovedAd.Value;
	}

	/// <summary>
	/// Returns early when ads are disabled, already removed, or the build is the no-ads flavour. A
	/// throttled call is also logged at error level with the current and next allowed times.
	/// isGameStart is not read by this code.
	/// </summary>
	public void ShowAd(bool isGameStart) {
		if (!isAdsEnabled || HasRemovedAd () || IsNoAdsVersion) {
			return;
		}

		if (isAdThrottlingEnabled && nextAdShowTime > 0f) {
			if (Time.time < nextAdShowTime) {
				Debug.LogErrorFormat ("AD - Next Ad show time not reached. Time.time: {0}, nextAdShowTime: {1}", Time.time, nextAdShowTime);
				return;
			}
		}
	}

	/// <summary>
	/// The callback is called at most once. It gets Failed straight away when no AdMob video is
	/// ready, and otherwise once AdManager reports a result. Any AdResult value outside the three
	/// handled cases leaves the callback uncalled.
	/// </summary>
	public void ShowRewardedAd(System.Action<UnityAdResult> callback) {
		Debug.Log ("DebugEngine.ShowRewardedAd");

		//Admob
		if (!AdManager.Instance.isAdReady ((int)AdType.VIDEO_ADMOB)) {
			callback (UnityAdResult.Failed);
			return;
		}

		AdManager.Instance.showAd ((int)AdType.VIDEO_ADMOB, (AdResult result) => {
			switch (result) {
			case AdResult.RESULT_FAIL:
				callback(UnityAdResult.Failed);
				break;
			case AdResult.RESULT_SKIP:
				callback(UnityAdResult.Skipped);
				break;
			case AdResult.RESULT_SUCCESS:
				callback(UnityAdResult.Finished);
				break;
			}
		}, AdPosition.AD_Random);
	}

	/// <summary>
	/// Goes through the static Instance rather than this, so it acts on whichever object Awake
	/// registered last. Each call also clears the ad-removal cache and sends an unlock event.
	/// </summary>
	public void UnlockAllIAP() {
		for (int i = 0; i < allIap.Count; i++) {
			Instance.UnlockIAPNonConsumable(allIap[i]);
		}
	}

	/// <summary>
	/// Stops at the first locked IAP. In a free build it always returns true, because
	/// IsIAPNonConsumableUnlocked does.
	/// </summary>
	public bool IsAllIAPUnlocked() {
		bool allUnlocked = true;

		for (int i = 0; i < allIap.Count; i++) {
			if (!Instance.IsIAPNonConsumableUnlocked (allIap [i])) {
				allUnlocked = false;
				break;
			}
		}

		return allUnlocked;
	}

	/// <summary>
	/// Does nothing when no PurchaserIAP component is attached to this GameObject.
	/// </summary>
	public void PurchaseAllIAPCharacters() {
		PurchaserIAP purchaser = gameObject.GetComponent<PurchaserIAP> ();

		if (purchaser != null) {
			purchaser.BuyAllCharacters ();
		}
	}

	/// <summary>
	/// The key is "pref_" plus the IAP name, passed through Utils.GetUnlockFreeVersionTag; for
	/// example Player_King gives "pref_Player_King". A missing key reads as locked.
	/// </summary>
	public bool IsIAPNonConsumableUnlocked (string iapType) {
		if (IsFreeVersion) {
			return true;
		}

		bool isUnlocked = false;
		string freeVersionIAPnonConsumableTag = Utils.GetUnlockFreeVersionTag(GetIAPPrefTag(iapType));

		if (ES2.Exists(freeVersionIAPnonConsumableTag)) {
			isUnlocked = ES2.Load<bool>(freeVersionIAPnonConsumableTag);
		}

		return isUnlocked;
	}

	/// <summary>
	/// Uses the same base key with "_unlocked_by_ads" appended. HasRemovedAd relies on this flag to
	/// tell ad-earned unlocks from paid ones.
	/// </summary>
	public bool IsIAPNonConsumableUnlockedThroughAds (string iapType) {
		bool isUnlocked = false;
		string freeVersionIAPnonConsumableTag = Utils.GetUnlockFreeVersionTag(GetIAPPrefTag(iapType) + "_unlocked_by_ads");

		if (ES2.Exists(freeVersionIAPnonConsumableTag)) {
			isUnlocked = ES2.Load<bool>(freeVersionIAPnonConsumableTag);
		}

		return isUnlocked;
	}

	/// <summary>
	/// Only records the ads flag and an analytics event. The item itself is unlocked separately
	/// through UnlockIAPNonConsumable, and this method does not clear the hasRemovedAd cache.
	/// </summary>
	public void SetIAPNonConsumableUnlockedThroughAds (string iapType) {
		// An empty or null name is reported as "none", e.g. "iap_UnlockedThroughAds-none".
		Analytics.CustomEvent(string.Format("iap_UnlockedThroughAds-{0}", !string.IsNullOrEmpty(iapType) ? iapType : "none"));
		ES2.Save(true, Utils.GetUnlockFreeVersionTag(GetIAPPrefTag(iapType) + "_unlocked_by_ads"));
	}

	/// <summary>
	/// Stores a "_trial" flag beside the unlock key. Nothing in this class reads it back.
	/// </summary>
	public void SetIAPNonConsumableTried (string iapType) {
		Analytics.CustomEvent(string.Format("iapTried-{0}", !string.IsNullOrEmpty(iapType) ? iapType : "none"));
		ES2.Save(true, Utils.GetUnlockFreeVersionTag(GetIAPPrefTag(iapType) + "_trial"));
	}

	/// <summary>
	/// Compares the stored watch count with a fixed per-IAP target. For Player_Druid the target is
	/// 3, so a count of 2 gives false and 3 gives true.
	/// </summary>
	public bool HasWatchedEnoughAdsToUnlockIAP(string iapType) {
		if (IsFreeVersion) {
			return true;
		}

		int maxAdsToWatch = GetMaxAdsToWatchToUnlockIAP (iapType);

		return GetNumAdsWatchedForUnlockingIAP (iapType) >= maxAdsToWatch;
	}

	/// <summary>
	/// These targets are fixed in code. The numAdsToWatchToUnlock fields that HandleRemoteUpdate
	/// fills are not read here, and any name not listed, including null, needs 5.
	/// </summary>
	public int GetMaxAdsToWatchToUnlockIAP(string iapType) {
		switch (iapType) {
		case DebugEngine.IAP_TYPE_PLAYER_DRUID:
			return 3;
		case DebugEngine.IAP_TYPE_PLAYER_NINJA:
			return 6;
		case DebugEngine.IAP_TYPE_PLAYER_PIRATECAPTAIN:
			return 6;
		case DebugEngine.IAP_TYPE_PLAYER_WIZARD:
			return 3;
		case DebugEngine.IAP_TYPE_PLAYER_QUEEN:
			return 4;
		case DebugEngine.IAP_TYPE_PLAYER_KING:
			return 3;
		case DebugEngine.IAP_TYPE_PLAYER_GYPSY:
			return 3;
		case DebugEngine.IAP_TYPE_PLAYER_WITCH:
			return 4;
		case DebugEngine.IAP_TYPE_PLAYER_SAMURAI:
			return 5;
		case DebugEngine.IAP_TYPE_PLAYER_CANNON_WAGON:
			return 5;
		case DebugEngine.IAP_TYPE_PLAYER_DRAGON:
			return 6;
		case DebugEngine.IAP_TYPE_PLAYER_COPTER:
			return 6;
		default:
			return 5;
		}
	}

	/// <summary>
	/// Reads the integer stored under the "_ads_watched" key and returns 0 if it has never been
	/// saved.
	/// </summary>
	public int GetNumAdsWatchedForUnlockingIAP(string iapType) {
		int numAdsWatched = 0;
		string freeVersionIAPnonConsumableTag = Utils.GetUnlockFreeVersionTag(GetIAPPrefTag(iapType) + "_ads_watched");

		if (ES2.Exists(freeVersionIAPnonConsumableTag)) {
			numAdsWatched = ES2.Load<int>(freeVersionIAPnonConsumableTag);
		}

		return numAdsWatched;
	}

	/// <summary>
	/// A read, add one, then save. A count of 2 for Player_Wizard is saved as 3, which meets that
	/// IAP's target of 3 in HasWatchedEnoughAdsToUnlockIAP.
	/// </summary>
	public void IncrementNumAdsWatchedForUnlockingIAP(string iapType) {
		Analytics.CustomEvent(string.Format("adsWatchedForIAP-{0}", !string.IsNullOrEmpty(iapType) ? iapType : "none"));

		int numAdsWatched = GetNumAdsWatchedForUnlockingIAP (iapType);
		int newNumAdsWatched = numAdsWatched + 1;
		Debug.LogErrorFormat ("Num times ads watched for IAP: {0} is {1}. Incrementing to {2}", iapType, numAdsWatched, newNumAdsWatched);
		ES2.Save(newNumAdsWatched, Utils.GetUnlockFreeVersionTag(GetIAPPrefTag(iapType) + "_ads_watched"));
	}

	/// <summary>
	/// Shared key prefix for every per-IAP ES2 entry; the suffixed keys for trial, ads-watched and
	/// ads-unlocked are all built on this result.
	/// </summary>
	private string GetIAPPrefTag(string iapType) {
		return "pref_" + iapType;
	}

	/// <summary>
	/// Clears the cached ad-removal answer before saving, so the next HasRemovedAd call sees the
	/// new unlock. The event is only sent when Context.Me and its EventManager both exist.
	/// </summary>
	public void UnlockIAPNonConsumable(string iapType) {
		hasRemovedAd = null;
		string iapTag = GetIAPPrefTag (iapType);
		ES2.Save(true, Utils.GetUnlockFreeVersionTag(iapTag));
		Analytics.CustomEvent(string.Format("iapUnlocked-{0}", !string.IsNullOrEmpty(iapType) ? iapType : "none"));

		if (Context.Me != null) {
			if (Context.Me.EventManager != null) {
				Context.Me.EventManager.SendEvent (EventId.IAPTypeUnlocked,  iapType);
			}
		}
	}

	/// <summary>
	/// Returns an empty string when the item is already unlocked or no PurchaserIAP is attached, so
	/// callers can treat empty as "no price to show".
	/// </summary>
	public string GetPriceNonConsumable(string iapType) {
		PurchaserIAP purchaser = gameObject.GetComponent<PurchaserIAP> ();

		if (purchaser != null) {
			if (!IsIAPNonConsumableUnlocked (iapType)) {
				return purchaser.GetPriceStringForNonConsumable (iapType);
			}
		}

		return string.Empty;
	}

	/// <summary>
	/// Returns false without contacting the store when the item is already unlocked or no purchaser
	/// is present; otherwise returns whatever PurchaserIAP reports.
	/// </summary>
	public bool PurchaseIAPNonConsumable(string iapType) {
		PurchaserIAP purchaser = gameObject.GetComponent<PurchaserIAP> ();

		if (purchaser != null) {
			if (!IsIAPNonConsumableUnlocked (iapType)) {
				return purchaser.BuyIAPNonConsumable (iapType);
			}
		}

		return false;
	}

	/// <summary>
	/// Returns true for non-free builds and for free builds that have been unlocked. A locked free
	/// build gets areGameModesUnlockedInFreeVersion instead.
	/// </summary>
	public bool IsUnlockedVersion() {
		if (IsFreeVersion) {
			if (!IsFreeVersion || !IsFreeVersionUnlocked) {
				return IsFreeVersion && areGameModesUnlockedInFreeVersion;
			}
		}

		return true;
	}

	/// <summary>
	/// Leaves IsFreeVersionUnlocked unchanged when the key has never been saved, so it keeps the
	/// false set in Awake.
	/// </summary>
	public void TryCheckingIfFreeVersionUnlocked() {
		if (IsFreeVersion) {
			//check ES2
			string unlockFreeVersionTag = Utils.GetUnlockFreeVersionTag("pref_is_done");

			if (ES2.Exists(unlockFreeVersionTag)) {
				IsFreeVersionUnlocked = ES2.Load<bool>(unlockFreeVersionTag);
			}
		}
	}

	/// <summary>
	/// Built with Utils.GetPrefTag rather than the unlock-tag helper used for IAP keys, so this
	/// flag sits under a different key scheme.
	/// </summary>
	public void UnlockPeasant() {
		string unlockPeasantTag = Utils.GetPrefTag("pref_has_unlocked_peasant");
		ES2.Save(true, unlockPeasantTag);
	}

	/// <summary>
	/// Skipped when IsUnlockedVersion is already true, which includes every non-free build.
	/// </summary>
	public void PurchaseFullVersion() {
		PurchaserIAP purchaser = gameObject.GetComponent<PurchaserIAP> ();

		if (purchaser != null) {
			if (!IsUnlockedVersion()) {
				purchaser.BuyFullGame ();
			}
		}
	}

	/// <summary>
	/// Uses the same guard as PurchaseFullVersion, so no restore request is made once the version
	/// counts as unlocked.
	/// </summary>
	public void RestorePurchases() {
		PurchaserIAP purchaser = gameObject.GetComponent<PurchaserIAP> ();

		if (purchaser != null) {
			if (!IsUnlockedVersion()) {
				purchaser.RestorePurchases ();
			}
		}
	}

	public void PurchaseConsumable(int consumableNum) {
		PurchaserIAP purchaser = gameObject.GetComponent<PurchaserIAP> ();

		if (purchaser != null) {
			purchaser.BuyConsumable (consumableNum);
		}
	}

	/// <summary>
	/// Returns an empty string when no PurchaserIAP is attached.
	/// </summary>
	public string GetConsumablePriceString(int consumableNum) {
		string price = string.Empty;
		PurchaserIAP purchaser = gameObject.GetComponent<PurchaserIAP> ();

		if (purchaser != null) {
			price = purchaser.GetIAPConsumablePrice (consumableNum);
		}

		return price;
	}

	/// <summary>
	/// Awake calls this only to log the price, so it runs before Start and before other components'
	/// Start methods.
	/// </summary>
	public string GetUnlockIAPPriceString() {
		string price = string.Empty;
		PurchaserIAP purchaser = gameObject.GetComponent<PurchaserIAP> ();

		if (purchaser != null) {
			price = purchaser.GetPriceStringForGameUnlock ();
		}

		return price;
	}

	/// <summary>
	/// A no-op in non-free builds. In free builds it sets the in-memory flag, saves the same key
	/// TryCheckingIfFreeVersionUnlocked reads, and announces the unlock when an EventManager is
	/// reachable.
	/// </summary>
	public void UnlockFreeVersion() {
		if (IsFreeVersion) {
			IsFreeVersionUnlocked = true;

			string unlockFreeVersionTag = Utils.GetUnlockFreeVersionTag("pref_is_done");
			ES2.Save(true, unlockFreeVersionTag);

			if (Context.Me != null) {
				if (Context.Me.EventManager != null) {
					Context.Me.EventManager.SendEvent (EventId.AppFreeVersionUnlocked);
				}
			}
		}
	}

	/// <summary>
	/// Each key is optional. A missing key keeps the inspector or default value, so the quick
	/// survival high score and infinite mode days stay 0 until first saved.
	/// </summary>
	private void LoadPrefs() {
		//advanced graphics
		string prefTag = Utils.GetPrefTag("pref_advanced_graphics_on");

		if (ES2.Exists(prefTag)) {
			showAdvancedGraphics = ES2.Load<bool>(prefTag);
		}

		prefTag = Utils.GetPrefTag("pref_high_score_quick_survival");

		if (ES2.Exists(prefTag)) {
			QuickSurvivalHighScore = ES2.Load<int>(prefTag);
		}

		prefTag = Utils.GetPrefTag("pref_max_days_infinite_mode");

		if (ES2.Exists(prefTag)) {
			InfiniteModeDaysSurvived = ES2.Load<int>(prefTag);
		}
	}

	public bool HasAdvancedGraphics() {
		bool isCapable = true;
		var platform = Application.platform;

		return isCapable;
	}

	/// <summary>
	/// Every read passes the current field as the default, so a key missing from the server keeps
	/// the inspector or earlier value. Food, wood and gold use their own keys, and the initial gold
	/// values are read from the "stone" keys.
	/// </summary>
	void HandleRemoteUpdate() {
		daysLeftToWin = RemoteSettings.GetInt("prop_days_total", daysLeftToWin);
		daysLeftToWinFreeVersion = RemoteSettings.GetInt("prop_days_total_free_version", daysLeftToWinFreeVersion);
		gameSecsInDay = RemoteSettings.GetInt("prop_day_duration_secs", gameSecsInDay);
		extraGameSecsInFirstDay = RemoteSettings.GetInt("prop_extra_game_secs_first_day", extraGameSecsInFirstDay);
		gameSecsInNight = RemoteSettings.GetInt("prop_night_duration_secs", gameSecsInNight);
		enemyNumIncrementPerDay = RemoteSettings.GetFloat("prop_enemy_increment_per_day", enemyNumIncrementPerDay);
		enemyNumIncrementPerDayHard = RemoteSettings.GetFloat("prop_enemy_increment_per_day_hard", enemyNumIncrementPerDayHard);
		maxEnemies = RemoteSettings.GetInt("prop_max_enemies", maxEnemies);
		maxEnemiesHard = RemoteSettings.GetInt("prop_max_enemies_hard", maxEnemiesHard);

		//other settings
		//res initial
		resourceFood = RemoteSettings.GetInt("prop_res_food_initial", resourceFood);
		resourceWood = RemoteSettings.GetInt("prop_res_wood_initial", resourceWood);
		resourceGold = RemoteSettings.GetInt("prop_res_stone_initial", resourceGold);
		resourceFoodQuickSurvival = RemoteSettings.GetInt("prop_res_food_initial_quicksurvival", resourceFoodQuickSurvival);
		resourceWoodQuickSurvival = RemoteSettings.GetInt("prop_res_wood_initial_quicksurvival", resourceWoodQuickSurvival);
		resourceGoldQuickSurvival = RemoteSettings.GetInt("prop_res_stone_initial_quicksurvival", resourceGoldQuickSurvival);

		//res max
		resourceFoodMax = RemoteSettings.GetInt("prop_res_food_max", resourceFoodMax);
		resourceWoodMax = RemoteSettings.GetInt("prop_res_wood_max", resourceWoodMax);
		resourceGoldMax = RemoteSettings.GetInt("prop_res_gold_max", resourceGoldMax);

        //third person camera
        thirdPersonCamFollowDistance = RemoteSettings.GetFloat("prop_3rd_cam_follow_distance", thirdPersonCamFollowDistance);
        thirdPersonCamHeight = RemoteSettings.GetFloat("prop_3rd_cam_follow_height", thirdPersonCamHeight);

        //unit stats
        enemyMaxHealth = RemoteSettings.GetFloat("prop_unit_enemy_health_max", enemyMaxHealth);
        enemyMaxAttack = RemoteSettings.GetFloat("prop_unit_enemy_attack_max", enemyMaxAttack);

		enemyMaxHealthHard = RemoteSettings.GetFloat("prop_unit_enemy_health_max_hard", enemyMaxHealthHard);
		enemyMaxAttackHard = RemoteSettings.GetFloat("prop_unit_enemy_attack_max_hard", enemyMaxAttackHard);

		enemyHealthIncreaseInInfiniteMode = RemoteSettings.GetFloat("prop_unit_enemy_health_inc_infinite_mode", enemyHealthIncreaseInInfiniteMode);
		enemyAttackIncreaseInInfiniteMode = RemoteSettings.GetFloat("prop_unit_enemy_attack_inc_infinite_mode", enemyAttackIncreaseInInfiniteMode);

		enemyHealthIncreaseInInfiniteModeHard = RemoteSettings.GetFloat("prop_unit_enemy_health_inc_infinite_mode_hard", enemyHealthIncreaseInInfiniteModeHard);
		enemyAttackIncreaseInInfiniteModeHard = RemoteSettings.GetFloat("prop_unit_enemy_attack_inc_infinite_mode_hard", enemyAttackIncreaseInInfiniteModeHard);

		showLeaderboardButton = RemoteSettings.GetBool("prop_ui_show_leaderboard_button", showLeaderboardButton);
		showAchievementsButton = RemoteSettings.GetBool("prop_ui_show_achievements_button", showAchievementsButton);
		incrementEnemyDifficultyInAllModes = RemoteSettings.GetBool("prop_should_increase_enemy_difficulty_all_modes", incrementEnemyDifficultyInAllModes);

		//creeps
		creepRespawnTimeMin = RemoteSettings.GetFloat("prop_creep_respawn_time_min", creepRespawnTimeMin);
		creepRespawnTimeMax = RemoteSettings.GetFloat("prop_creep_respawn_time_max", creepRespawnTimeMax);
		creepFightEnabled = RemoteSettings.GetBool("prop_creep_fight_enabled", creepFightEnabled);
		creepFightUseRandomPos = RemoteSettings.GetBool("prop_creep_fight_use_random_pos", creepFightUseRandomPos);
		creepsFightTimeMin = RemoteSettings.GetFloat("prop_creep_fight_time_min", creepsFightTimeMin);
		creepsFightTimeMax = RemoteSettings.GetFloat("prop_creep_fight_time_max", creepsFightTimeMax);

		//core related
		capturedAttackStatMultiplier = RemoteSettings.GetFloat("prop_capturable_attack_stat_multiplier", capturedAttackStatMultiplier);
		capturedHealthStatMultiplier = RemoteSettings.GetFloat("prop_capturable_health_stat_multiplier", capturedHealthStatMultiplier);
		capturedVisionRangeMultiplier = RemoteSettings.GetFloat("prop_capturable_vision_stat_multiplier", capturedVisionRangeMultiplier);
		closestTeammateAttackerVisionMultiplier = RemoteSettings.GetFloat("prop_closest_teammate_attacker_vision_multiplier", closestTeammateAttackerVisionMultiplier);

		//hero related
		heroRespawnTime = RemoteSettings.GetFloat("prop_hero_respawn_time", heroRespawnTime);
		daysAfterRateGameButtonShown = RemoteSettings.GetInt("prop_days_rate_game_button_shown", daysAfterRateGameButtonShown);

		//performance related
		numSFXPerFrame = RemoteSettings.GetInt("prop_num_sfx_per_frame", numSFXPerFrame);

		researchMaxLevel = RemoteSettings.GetInt("prop_research_max_level", researchMaxLevel);
		shipCost = RemoteSettings.GetInt("prop_ship_cost", shipCost);
		modForShowingSupportPopup = RemoteSettings.GetInt("prop_mod_show_support_popup", modForShowingSupportPopup);
		showToggleViewButtonOnNonMobilePlatform = RemoteSettings.GetBool("prop_show_toggle_view_button_on_non_mobile_platform", showToggleViewButtonOnNonMobilePlatform);

		rateButtonRedirectToAppStorePage = RemoteSettings.GetBool("prop_rate_button_redirect_appstore_page", rateButtonRedirectToAppStorePage);

		// Set to true on every update rather than read from the server.
		isAdsEnabled = true;
		isAdThrottlingEnabled = RemoteSettings.GetBool("prop_is_ad_throttling_enabled", isAdThrottlingEnabled);
		isAdsOnDeveloperPopupEnabled = RemoteSettings.GetBool("prop_is_ads_on_developer_popup_enabled", isAdsOnDeveloperPopupEnabled);
		showAdsBeforeFirstGame = RemoteSettings.GetBool("prop_show_ads_before_first_game", showAdsBeforeFirstGame);
		showCharacterTryButton = RemoteSettings.GetBool("prop_show_character_try_button", showCharacterTryButton);
		showCharacterAdsButton = RemoteSettings.GetBool("prop_show_character_ads_button", showCharacterAdsButton);
		numAdsToWatchToUnlockDruid = RemoteSettings.GetInt("prop_num_ads_to_watch_to_unlock_druid", numAdsToWatchToUnlockDruid);
		numAdsToWatchToUnlockGypsy = RemoteSettings.GetInt("prop_num_ads_to_watch_to_unlock_gypsy", numAdsToWatchToUnlockGypsy);
		numAdsToWatchToUnlockKing = RemoteSettings.GetInt("prop_num_ads_to_watch_to_unlock_king", numAdsToWatchToUnlockKing);
		numAdsToWatchToUnlockWizard = RemoteSettings.GetInt("prop_num_ads_to_watch_to_unlock_wizard", numAdsToWatchToUnlockWizard);
		numAdsToWatchToUnlockQueen = RemoteSettings.GetInt("prop_num_ads_to_watch_to_unlock_queen", numAdsToWatchToUnlockQueen);
		numAdsToWatchToUnlockWitch = RemoteSettings.GetInt("prop_num_ads_to_watch_to_unlock_witch", numAdsToWatchToUnlockWitch);
		show3rdPersonControls = RemoteSettings.GetBool("prop_show_3rd_person_controls", show3rdPersonControls);
		show3rdPersonControlsTutorial = RemoteSettings.GetBool("prop_show_3rd_person_controls_tutorial", show3rdPersonControlsTutorial);
		show3rdPersonControlsOptionsButton = RemoteSettings.GetBool("prop_show_3rd_person_controls_options_button", show3rdPersonControlsOptionsButton);
		// A graphics choice saved by the player takes priority; the server value only applies when
		// no saved preference exists.
		if (!ES2.Exists(Utils.GetPrefTag("pref_advanced_graphics_on"))) {
			showAdvancedGraphics = RemoteSettings.GetBool("prop_show_advanced_graphics", showAdvancedGraphics);
		}
		showDepthOfField = RemoteSettings.GetBool("prop_show_depth_of_field", showDepthOfField);
        showHealButton = RemoteSettings.GetBool("prop_show_heal_button", showHealButton);
        showStanceOptions = RemoteSettings.GetBool("prop_show_stance_options", showStanceOptions);
        showStanceUIOptionsButton = RemoteSettings.GetBool("prop_show_stance_UI_options_popup_button", showStanceUIOptionsButton);
        canReviveFailedGames = RemoteSettings.GetBool("prop_can_revive_failed_games", canReviveFailedGames);

		// Forced off on every update regardless of the server.
		isMultiplayerEnabled = false;

		followHeroNumLimit = RemoteSettings.GetInt("prop_num_warriors_follow_hero_limit", followHeroNumLimit);

		isCaptureEnabled = RemoteSettings.GetBool("prop_is_capture_enabled", isCaptureEnabled);
		isUnlockingPeasantThroughRatingEnabled = RemoteSettings.GetBool("prop_is_unlocking_peasant_enabled", isUnlockingPeasantThroughRatingEnabled);

		//tower rush
		maxNumEnemyTowersTowerRushMode = RemoteSettings.GetInt("prop_num_enemy_towers_in_tower_rush_mode", maxNumEnemyTowersTowerRushMode);

		//quick survival
		quickSurvivalNumResourcesPerSec = RemoteSettings.GetFloat("prop_quick_survival_resources_per_sec", quickSurvivalNumResourcesPerSec);
		quickSurvivalNumEnemiesIncreasePerWave = RemoteSettings.GetFloat("prop_quick_survival_enemies_increase_per_wave", quickSurvivalNumEnemiesIncreasePerWave);
		quickSurvivalMaxEnemiesPerWave = RemoteSettings.GetInt("prop_quick_survival_enemies_max_per_wave", quickSurvivalMaxEnemiesPerWave);

		//standalone
		standaloneZoomAmountMouseWheel = RemoteSettings.GetFloat("prop_standalone_mouse_wheel_zoom_amount", standaloneZoomAmountMouseWheel);

		developerPopupTitle = RemoteSettings.GetString("prop_developer_popup_title", developerPopupTitle);

		//make an event broadcast to say that settings are updated
		if (Context.Me != null) {
			if (Context.Me.EventManager != null) {
				Context.Me.EventManager.SendEvent (EventId.RemoteSettingsUpdated);
			}
		}
	}

	/// <summary>
	/// For example, a free build that is still locked returns daysLeftToWinFreeVersion even when
	/// areGameModesUnlockedInFreeVersion is true, because IsUnlockedVersion then returns true and
	/// daysLeftToWin is used instead.
	/// </summary>
	public int GetDaysLeftToWin() {
		int daysToReturn;

		if (IsUnlockedVersion ()) {
			daysToReturn = daysLeftToWin;
		} else {
			daysToReturn = daysLeftToWinFreeVersion;
		}

		return daysToReturn;
	}

	public void Update () {
	}
}
