/*
 * Lists the heroes in a popup and lets the player pick one, either to start a new game or, during
 * a running game, to spawn it. Premium heroes stay locked until enough rewarded ads are watched.
 * The constructor builds fixed two-way maps between button names and character ids, and Initialize
 * wires the buttons before CheckIfUnlockedVersion sets every button's visibility, text and colour.
 * The opening events set three mode flags before calling Show, which re-runs that refresh. Entity
 * spawn and death events track which local-team heroes are alive, and ad results pass through
 * CheckIfWatchingAdUnlockedCharacter, which counts ads, unlocks a hero and refreshes the buttons.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Events;
using UnityEngine.Analytics;
using DG.Tweening;
using TongjinSdk;
using TongjinSdk.Common.Interface;

public class PopupChooseCharacterController : PopupControllerBase
{
   /// <summary>
   /// True only when the popup is opened from the game HUD; a pick then spawns a unit once the game
   /// has started, closing skips UIMainMenuPopupClosed, and heroes already alive have their choose
   /// button hidden.
   /// </summary>
   private bool isInGameMode;
   /// <summary>
   /// False when the popup is opened as a plain hero list. It hides the Chief and Peasant buttons
   /// and unlocked premium buttons, and switches the title between cc_title and cc_heroes.
   /// </summary>
   private bool showChooseButton;
   /// <summary>
   /// Set only by UIRemoveAdsButtonClicked; it hides the Druid, Gypsy and King buttons, keeps the
   /// watch-ad buttons disabled and selects the remove-ads title.
   /// </summary>
   private bool showOnlyCharactersThatRemovesAds = false;
   ScrollRect scrollRect;
   float disableWatchAdButtonsTimer;

   /// <summary>
   /// Initialize replaces both starting values with the parsed hex colours; buy colour tints locked
   /// premium buttons, choose colour tints unlocked ones.
   /// </summary>
   Color buyButtonColor = new Color(188f, 0f, 89f, 255f);
   Color chooseButtonColor = new Color(119f, 152f, 65f, 255f);
   /// <summary>
   /// Read by ShouldShowChooseButtonInGameMode, whose indexer throws KeyNotFoundException for a
   /// button name that was never mapped here.
   /// </summary>
   readonly Dictionary<string, string> buttonToCharIdDict;
   readonly Dictionary<string, string> charIdToButtonDict;
   /// <summary>
   /// Filters entity events so only the listed hero types touch the spawn dictionary.
   /// </summary>
   readonly HashSet<string> charIdHashSet;
   /// <summary>
   /// Keeps insertion order for the reset loop; the capacity of 20 covers the 14 mappings added in
   /// the constructor.
   /// </summary>
   readonly List<string> charIdList;
   /// <summary>
   /// Holds true while a local-team entity of that character type is alive, and false otherwise.
   /// </summary>
   readonly Dictionary<string, bool> charIdSpawnCheckDict;


   public PopupChooseCharacterController()
   {
      charIdToButtonDict = new Dictionary<string, string>(); // character to button
      buttonToCharIdDict = new Dictionary<string, string>(); // button to character
      charIdSpawnCheckDict = new Dictionary<string, bool>();
      charIdHashSet = new HashSet<string>();
      charIdList = new List<string>(20);

      // Each button name and each character id must appear only once, since the dictionary Add
      // calls in AddButtonToCharacterMapping throw ArgumentException on a duplicate key.
      AddButtonToCharacterMapping("ChooseChief", "charPlayer");
      AddButtonToCharacterMapping("ChoosePeasant", "charPlayerPeasantWarrior");
      AddButtonToCharacterMapping("ChooseKing", "charPlayerKing");
      AddButtonToCharacterMapping("ChooseDruid", "charPlayerDruid");
      AddButtonToCharacterMapping("ChooseWizard", "charWizard");
      AddButtonToCharacterMapping("ChooseQueen", "charPlayerQueen");
      AddButtonToCharacterMapping("ChooseWitch", "charPlayerWitch");

      AddButtonToCharacterMapping("ChooseSamurai", "charPlayerSamurai");

      AddButtonToCharacterMapping("ChooseCannonWagon", "charCannonVehicle");
      AddButtonToCharacterMapping("ChooseDragon", "charPlayerDragonUnka");
      AddButtonToCharacterMapping("ChooseCopter", "charFlyingDroneVehicle");

      AddButtonToCharacterMapping("ChooseGypsy", "charPlayerGypsy");
      AddButtonToCharacterMapping("ChoosePirateCaptain", "charPlayerPirateCaptainGun");
      AddButtonToCharacterMapping("ChooseNinja", "charPlayerNinja");
   }

   /// <summary>
   /// Writes one entry to all five collections so they stay in step; a duplicate id or button name
   /// throws partway through, after the set and list have already been updated.
   /// </summary>
   void AddButtonToCharacterMapping(string buttonName, string characterId)
   {
      charIdHashSet.Add(characterId);
      charIdList.Add(characterId);
      charIdSpawnCheckDict.Add(characterId, false);
      charIdToButtonDict.Add(characterId, buttonName);
      buttonToCharIdDict.Add(buttonName, characterId);
   }

   /// <summary>
   /// Clears the alive flags without removing keys, so later indexer lookups still find every id.
   /// </summary>
   void ResetCharacterSpawnDict()
   {
      for (int i = 0; i < charIdList.Count; ++i)
      {
         string id = charIdList[i];
         charIdSpawnCheckDict[id] = false;
      }
   }

   public override void Initialize()
   {
      ResetCharacterSpawnDict();
      isInGameMode = false;
      showChooseButton = true;
      showOnlyCharactersThatRemovesAds = false;
      disableWatchAdButtonsTimer = 0f;

      // These parsed colours are the ones RefreshPremiumCharButton paints buttons with.
      ColorUtility.TryParseHtmlString("#BC0059FF", out buyButtonColor);
      ColorUtility.TryParseHtmlString("#779841FF", out chooseButtonColor);

      GameObject scrollViewGo = RegisterGameObject("ScrollView");
      // May be null if the object has no ScrollRect; Show checks for that before resetting the
      // scroll position.
      scrollRect = scrollViewGo.GetComponent<ScrollRect>();

      AddButtonHandler("UnlockAllHeroesButton", OnUnlockAllClicked);
      AddButtonHandler("ChooseChief", OnChooseChiefClicked);
      AddButtonHandler("ChoosePeasant", OnChoosePeasantClicked);
      AddButtonHandler("ChooseKing", OnUnlockKingClicked);
      AddButtonHandler("ChooseDruid", OnUnlockDruidClicked);
      AddButtonHandler("ChooseWizard", OnUnlockWizardClicked);
      AddButtonHandler("ChooseQueen", OnUnlockQueenClicked);
      AddButtonHandler("ChooseWitch", OnUnlockWitchClicked);

      AddButtonHandler("ChooseSamurai", OnUnlockSamuraiClicked);

      AddButtonHandler("ChooseCannonWagon", OnUnlockCannonWagonClicked);
      AddButtonHandler("ChooseDragon", OnUnlockDragonClicked);
      AddButtonHandler("ChooseCopter", OnUnlockCopterClicked);

      AddButtonHandler("ChooseGypsy", OnUnlockGypsyClicked);
      AddButtonHandler("ChoosePirateCaptain", OnUnlockPirateCaptainClicked);
      AddButtonHandler("ChooseNinja", OnUnlockNinjaClicked);

      AddButtonHandler("PeasantRateGame", OnPeasantRateButtonClicked);

      AddButtonHandler("WatchAdsDruid", OnWatchAdsDruidClicked);
      AddButtonHandler("WatchAdsWizard", OnWatchAdsWizardClicked);
      AddButtonHandler("WatchAdsQueen", OnWatchAdsQueenClicked);
      AddButtonHandler("WatchAdsWitch", OnWatchAdsWitchClicked);
      AddButtonHandler("WatchAdsGypsy", OnWatchAdsGypsyClicked);
      AddButtonHandler("WatchAdsKing", OnWatchAdsKingClicked);

      AddButtonHandler("Exit", ClosePopup);

      RegisterGameObject("RemoveAdsTextDruid");
      RegisterGameObject("RemoveAdsTextKing");
      RegisterGameObject("RemoveAdsTextGypsy");
      RegisterGameObject("RemoveAdsTextWizard");
      RegisterGameObject("RemoveAdsTextQueen");
      RegisterGameObject("RemoveAdsTextWitch");
      RegisterGameObject("RemoveAdsTextSamurai");
      RegisterGameObject("RemoveAdsTextCannonWagon");
      RegisterGameObject("RemoveAdsTextDragon");
      RegisterGameObject("RemoveAdsTextPirateCaptain");
      RegisterGameObject("RemoveAdsTextNinja");
      RegisterGameObject("RemoveAdsTextCopter");

      RegisterTextBox("PopupText");

      // Runs the refresh with the default flags (choose buttons shown, not in game) so buttons
      // match the unlock state before the first Show.
      CheckIfUnlockedVersion();
   }


   void OnUnlockAllClicked()
   {
      DebugEngine.Instance.PurchaseAllIAPCharacters();
   }


   void OnChooseChiefClicked()
   {
      SetPlayerIdAndSendEvent("charPlayer");
   }


   void OnPeasantRateButtonClicked()
   {
   }


   void OnChoosePeasantClicked()
   {
      SetPlayerIdAndSendEvent("charPlayerPeasantWarrior");
   }


   void SetPlayerIdAndSendEvent(string playerId)
   {
      _SetPlayerIdAndSendEvent(playerId);
   }


   /// <summary>
   /// Spawns only when the popup was opened from the HUD and the game has started; every other
   /// case, including a HUD opening before the start, begins a new game.
   /// </summary>
   void _SetPlayerIdAndSendEvent(string playerId)
   {
      if (isInGameMode && Context.Me.GameplayManager.HasGameStarted())
      {
         SpawnUnit(playerId);
      }
      else
      {
         StartGame(playerId);
      }
   }

   void SpawnUnit(string playerId)
   {
      // Closing afterwards does not send UIMainMenuPopupClosed, because this path requires
      // isInGameMode to be true.
      Context.Me.EventManager.SendEvent(EventId.UnitHeroButtonClicked, playerId);

      ClosePopup();
   }


   void StartGame(string playerId)
   {
      // Creates the player contexts first, because GetPlayer and GetMainPlayer below read them.
      Context.Me.PlayerContextManager.CreatePlayerContexts();
      if (Context.Me.GameplayManager.GameModeObject.HasMultipleVillages() && !Context.Me.GameplayManager.GameModeObject.IsMultiplayerMode())
      {
         // Only single-player modes with several villages pick an enemy hero. Hard difficulty
         // picks between two ids, and any other difficulty uses the one-element array.
         string[] caricatures = { "charPlayerGreyWizard", "charPlayerDarkQueen" };
         if (!Context.Me.GameplayManager.IsDifficultyHard())
         {
            caricatures = new string[] { "charPlayerKnightBoss" };
         }
         // Random.Range with int arguments excludes the maximum, so a length of 2 yields index 0
         // or 1, and a length of 1 always yields 0.
         string caricatureId = caricatures[UnityEngine.Random.Range(0, caricatures.Length)];
         Context.Me.PlayerContextManager.GetPlayer(TeamID.Enemy).PlayerManager.SetPlayerId(caricatureId);
      }

      // Stored in both modes. Single-player sets the main player's id and requests a new game, and
      // the popup later closes on GameStarted. Multiplayer closes at once, reconnects and asks for
      // the connection popup.
      Context.Me.PlayerContextManager.SelectedPlayerId = playerId;
      if (!Context.Me.GameplayManager.GameModeObject.IsMultiplayerMode())
      {
         Context.Me.PlayerContextManager.GetMainPlayer().PlayerManager.SetPlayerId(playerId);
         Context.Me.EventManager.SendEvent(EventId.UIStartNewGameClicked);
      }
      else
      {
         ClosePopup();
         MultiplayerManager.Instance.Disconnect();
         MultiplayerManager.Instance.Connect();
         Context.Me.EventManager.SendEvent(EventId.UIMultiplayerConnectionPopupRequested);
      }
   }


   /// <summary>
   /// Each premium handler pairs a character id with its IAP type, and the same IAP strings must be
   /// used in CheckIfUnlockedVersion and RefreshAdsText. For example, King uses "charPlayerKing"
   /// and "Player_King".
   /// </summary>
   void OnUnlockKingClicked()
   {
      TrySelectPremiumCharacter("charPlayerKing", "Player_King");
   }


   void OnUnlockDruidClicked()
   {
      TrySelectPremiumCharacter("charPlayerDruid", "Player_Druid");
   }


   void OnUnlockGypsyClicked()
   {
      TrySelectPremiumCharacter("charPlayerGypsy", "Player_Gypsy_10");
   }


   void OnUnlockPirateCaptainClicked()
   {
      TrySelectPremiumCharacter("charPlayerPirateCaptainGun", "Player_PirateCaptain_4441");
   }


   void OnUnlockNinjaClicked()
   {
      TrySelectPremiumCharacter("charPlayerNinja", "Player_Ninja_555");
   }


   void OnUnlockWizardClicked()
   {
      TrySelectPremiumCharacter("charWizard", "Player_Wizard");
   }


   void OnUnlockQueenClicked()
   {
      TrySelectPremiumCharacter("charPlayerQueen", "Player_Queen");
   }


   void OnUnlockWitchClicked()
   {
      TrySelectPremiumCharacter("charPlayerWitch", "Player_Witch_22");
   }


   void OnUnlockSamuraiClicked()
   {
      TrySelectPremiumCharacter("charPlayerSamurai", "Player_Samurai_144");
   }


   void OnUnlockCannonWagonClicked()
   {
      TrySelectPremiumCharacter("charCannonVehicle", "Player_Cannon_Wagon_444");
   }


   void OnUnlockDragonClicked()
   {
      TrySelectPremiumCharacter("charPlayerDragonUnka", "Player_Dragon_343");
   }


   void OnUnlockCopterClicked()
   {
      TrySelectPremiumCharacter("charFlyingDroneVehicle", "Player_FlyingCopter_44");
   }


   /// <summary>
   /// A watch-ad button is enabled only when the remote showCharacterAdsButton flag is on, the
   /// popup is not in remove-ads mode, enable is true and that hero is not yet unlocked. Calling it
   /// with false disables all six.
   /// </summary>
   void EnableDisableWatchAdButtons(bool enable)
   {
      SetButtonEnabled("WatchAdsDruid", DebugEngine.Instance.showCharacterAdsButton && !showOnlyCharactersThatRemovesAds && enable && !DebugEngine.Instance.IsIAPNonConsumableUnlocked("Player_Druid"));
      SetButtonEnabled("WatchAdsGypsy", DebugEngine.Instance.showCharacterAdsButton && !showOnlyCharactersThatRemovesAds && enable && !DebugEngine.Instance.IsIAPNonConsumableUnlocked("Player_Gypsy_10"));
      SetButtonEnabled("WatchAdsKing", DebugEngine.Instance.showCharacterAdsButton && !showOnlyCharactersThatRemovesAds && enable && !DebugEngine.Instance.IsIAPNonConsumableUnlocked("Player_King"));
      SetButtonEnabled("WatchAdsWizard", DebugEngine.Instance.showCharacterAdsButton && !showOnlyCharactersThatRemovesAds && enable && !DebugEngine.Instance.IsIAPNonConsumableUnlocked("Player_Wizard"));
      SetButtonEnabled("WatchAdsQueen", DebugEngine.Instance.showCharacterAdsButton && !showOnlyCharactersThatRemovesAds && enable && !DebugEngine.Instance.IsIAPNonConsumableUnlocked("Player_Queen"));
      SetButtonEnabled("WatchAdsWitch", DebugEngine.Instance.showCharacterAdsButton && !showOnlyCharactersThatRemovesAds && enable && !DebugEngine.Instance.IsIAPNonConsumableUnlocked("Player_Witch_22"));

      disableWatchAdButtonsTimer = 3f;
   }


   /// <summary>
   /// All watch-ad buttons are disabled before the ad starts, so another ad cannot be started from
   /// them while this one is showing.
   /// </summary>
   void OnWatchAdsDruidClicked()
   {
      EnableDisableWatchAdButtons(false);
      Analytics.CustomEvent("Character-WatchAd-Druid");
      DebugEngine.Instance.ShowRewardedAd(AdCallbackDruid);
   }


   void OnWatchAdsWizardClicked()
   {
      EnableDisableWatchAdButtons(false);
      Analytics.CustomEvent("Character-WatchAd-Wizard");
      DebugEngine.Instance.ShowRewardedAd(AdCallbackWizard);
   }


   void OnWatchAdsQueenClicked()
   {
      EnableDisableWatchAdButtons(false);
      Analytics.CustomEvent("Character-WatchAd-Queen");
      DebugEngine.Instance.ShowRewardedAd(AdCallbackQueen);
   }


   void OnWatchAdsWitchClicked()
   {
      EnableDisableWatchAdButtons(false);
      Analytics.CustomEvent("Character-WatchAd-Witch");
      DebugEngine.Instance.ShowRewardedAd(AdCallbackWitch);
   }


   void OnWatchAdsGypsyClicked()
   {
      EnableDisableWatchAdButtons(false);
      Analytics.CustomEvent("Character-WatchAd-Gypsy");
      DebugEngine.Instance.ShowRewardedAd(AdCallbackGypsy);
   }


   void OnWatchAdsKingClicked()
   {
      EnableDisableWatchAdButtons(false);
      Analytics.CustomEvent("Character-WatchAd-King");
      DebugEngine.Instance.ShowRewardedAd(AdCallbackKing);
   }


   /// <summary>
   /// Only a finished ad counts; skipped or failed results are ignored here without a message.
   /// </summary>
   void AdCallbackDruid(UnityAdResult result)
   {
      if (result == UnityAdResult.Finished)
      {
         CheckIfWatchingAdUnlockedCharacter("Player_Druid");
      }
   }


   void AdCallbackWizard(UnityAdResult result)
   {
      if (result == UnityAdResult.Finished)
      {
         CheckIfWatchingAdUnlockedCharacter("Player_Wizard");
      }
   }


   void AdCallbackQueen(UnityAdResult result)
   {
      if (result == UnityAdResult.Finished)
      {
         CheckIfWatchingAdUnlockedCharacter("Player_Queen");
      }
   }


   void AdCallbackWitch(UnityAdResult result)
   {
      if (result == UnityAdResult.Finished)
      {
         CheckIfWatchingAdUnlockedCharacter("Player_Witch_22");
      }
   }


   void AdCallbackGypsy(UnityAdResult result)
   {
      if (result == UnityAdResult.Finished)
      {
         CheckIfWatchingAdUnlockedCharacter("Player_Gypsy_10");
      }
   }


   void AdCallbackKing(UnityAdResult result)
   {
      if (result == UnityAdResult.Finished)
      {
         CheckIfWatchingAdUnlockedCharacter("Player_King");
      }
   }



   /// <summary>
   /// The watch count is raised before the unlock check, so the check already includes this ad. An
   /// already unlocked IAP is not unlocked again. The refresh runs in every case, so the
   /// "watched/required" button text updates after each ad.
   /// </summary>
   void CheckIfWatchingAdUnlockedCharacter(string iapType)
   {
      Analytics.CustomEvent("Character-WatchAd-Finished-" + iapType);
      DebugEngine.Instance.IncrementNumAdsWatchedForUnlockingIAP(iapType);

      if (!DebugEngine.Instance.IsIAPNonConsumableUnlocked(iapType) && DebugEngine.Instance.HasWatchedEnoughAdsToUnlockIAP(iapType))
      {
         Debug.LogErrorFormat("Watched enough ads: unlocking {0}", iapType);
         DebugEngine.Instance.SetIAPNonConsumableUnlockedThroughAds(iapType);
         DebugEngine.Instance.UnlockIAPNonConsumable(iapType);
      }

      CheckIfUnlockedVersion();
   }


   /// <summary>
   /// A click on a locked hero shows one rewarded ad and counts it if finished, or shows a message
   /// dialog when the ad fails or is skipped. It never selects the hero, even if that ad completes
   /// the unlock, so another click is needed. An unlocked hero is selected like the free ones.
   /// </summary>
   void TrySelectPremiumCharacter(string charId, string iapType)
   {
      if (!DebugEngine.Instance.IsIAPNonConsumableUnlocked(iapType))
      {
         DebugEngine.Instance.ShowRewardedAd(delegate (UnityAdResult result) {
            if (result == UnityAdResult.Finished) {
               CheckIfWatchingAdUnlockedCharacter(iapType);
            }  else if (result == UnityAdResult.Failed) {
               SdkManager.Instance.showMessageDialog("提示", "广告播放失败，请稍候再试!", "好的", null);
            } else if (result == UnityAdResult.Skipped) {
               SdkManager.Instance.showMessageDialog("提示", "必须观看完整视频广告才能获得奖励", "好的", null);
            }
         });
      }
      else
      {
         SetPlayerIdAndSendEvent(charId);
      }
   }


   public override void RegisterEvents()
   {
      ObserveEvent(EventId.UIGameModeChosen);
      ObserveEvent(EventId.UIHeroesButtonClicked);
      ObserveEvent(EventId.UIGameHUDHeroesButtonClicked);
      ObserveEvent(EventId.UIRemoveAdsButtonClicked);
      ObserveEvent(EventId.AppFreeVersionUnlocked);
      ObserveEvent(EventId.IAPTypeUnlocked);
      ObserveEvent(EventId.IAPPurchaseSuccess);
      ObserveEvent(EventId.RemoteSettingsUpdated);
      ObserveEvent(EventId.LanguageChanged);
      ObserveEvent(EventId.GameStarted);

      // Together with EntityDied, this keeps charIdSpawnCheckDict in step with which local-team
      // heroes are alive.
      ObserveEvent(EventId.EntityInitialized); // used to track which characters are in the level
      ObserveEvent(EventId.EntityDied); // used to track which characters are in the level
   }


   public override void OnEvent(EventId eventId, GameEvent args)
   {
      switch (eventId)
      {
         case EventId.EntityInitialized:
         {
            if (args.Entity != null)
            {
               // Ignores entities without data, other teams and unlisted types, so the dictionary
               // indexer below only sees known keys.
               if (args.Entity.TeamId == Context.Me.PlayerContextManager.LocalPlayerTeamId)
               {
                  if (charIdHashSet.Contains(args.Entity.TypeId))
                  {
                     charIdSpawnCheckDict[args.Entity.TypeId] = true;
                  }
               }
            }
         } break;

         case EventId.EntityDied:
         {
            if (args.Entity != null)
            {
               if (args.Entity.TeamId == Context.Me.PlayerContextManager.LocalPlayerTeamId)
               {
                  if (charIdHashSet.Contains(args.Entity.TypeId))
                  {
                     // Clearing the flag lets the hero's choose button reappear the next time Show
                     // refreshes the buttons.
                     charIdSpawnCheckDict[args.Entity.TypeId] = false;
                  }
               }
            }
         } break;


         case EventId.GameStarted:
         {
            // This is how the single-player StartGame path ends up closing the popup.
            ClosePopup();
         }
         break;

         case EventId.RemoteSettingsUpdated:
         {
            // Refreshes only the ads text and the Peasant button; premium buttons keep their state
            // until the next full refresh.
            RefreshAdsText();
            RefreshPeasantButton();
         }
         break;

         case EventId.UIRemoveAdsButtonClicked:
         {
            // In each opening case the flags are set before Show(true), because Show runs
            // CheckIfUnlockedVersion with them. The remove-ads opening is menu mode with no choose
            // buttons and only ad-removing heroes.
            isInGameMode = false;
            showChooseButton = false;
            showOnlyCharactersThatRemovesAds = true;
            Show(true);
         
         } break;

         case EventId.UIHeroesButtonClicked:
         {
            isInGameMode = false;
            showChooseButton = false;
            showOnlyCharactersThatRemovesAds = false;
            Show(true);
         } 
         break;

         case EventId.UIGameHUDHeroesButtonClicked:
         {
            // Only this HUD opening puts the popup in game mode, so picks can spawn a unit and
            // already spawned heroes get hidden.
            isInGameMode = true;
            showChooseButton = true;
            showOnlyCharactersThatRemovesAds = false;
            Show(true);
         } 
         break;

         case EventId.UIGameModeChosen:
         {
            isInGameMode = false;
            showChooseButton = true;
            showOnlyCharactersThatRemovesAds = false;
            Show(true);
         }
         break;

         
         case EventId.AppFreeVersionUnlocked:
         case EventId.IAPPurchaseSuccess:
         case EventId.IAPTypeUnlocked:
         case EventId.LanguageChanged:
         {
            // Unlocks, purchases and language changes all redo the full refresh, so texts are
            // re-localized and colours recomputed.
            CheckIfUnlockedVersion();
         } 
         break;

      }
   }


   /// <summary>
   /// Shows the button only if the condition holds and the hero is not already alive in a running
   /// game.
   /// </summary>
   void ShowFreeCharacter(string buttonName, bool condition)
   {
      GameObject go = GetButtonGO(buttonName);
      go.SetActive(condition && ShouldShowChooseButtonInGameMode(buttonName));
   }

   
   void RefreshPeasantButton()
   {
      // The rate-game button is always hidden; the Peasant button follows showChooseButton like
      // the Chief.
      ShowButton("PeasantRateGame", false);
      ShowFreeCharacter("ChoosePeasant", showChooseButton);
   }


   void CheckIfUnlockedVersion()
   {
      ShowFreeCharacter("ChooseChief", showChooseButton);

      RefreshPeasantButton();

      SetButtonText("ChooseChief", LocalizationManager.Instance.GetString("cc_choose_button"), false);
      SetButtonText("ChoosePeasant", LocalizationManager.Instance.GetString("cc_choose_button"), false);

      // These three visibilities are set before RefreshPremiumCharButton. For an unlocked hero
      // that call replaces the active state, while a locked hero keeps what was set here. For
      // example, a locked King in remove-ads mode stays hidden, and locked Wizard keeps its
      // previous state.
      ShowFreeCharacter("ChooseDruid", !showOnlyCharactersThatRemovesAds);
      ShowFreeCharacter("ChooseGypsy", !showOnlyCharactersThatRemovesAds);
      ShowFreeCharacter("ChooseKing", !showOnlyCharactersThatRemovesAds);

      RefreshPremiumCharButton("ChooseKing", "Player_King");
      RefreshPremiumCharButton("ChooseDruid", "Player_Druid");
      RefreshPremiumCharButton("ChooseGypsy", "Player_Gypsy_10");
      RefreshPremiumCharButton("ChooseWizard", "Player_Wizard");
      RefreshPremiumCharButton("ChooseQueen", "Player_Queen");
      RefreshPremiumCharButton("ChooseWitch", "Player_Witch_22");
      RefreshPremiumCharButton("ChooseSamurai", "Player_Samurai_144");
      RefreshPremiumCharButton("ChooseCannonWagon", "Player_Cannon_Wagon_444");
      RefreshPremiumCharButton("ChooseDragon", "Player_Dragon_343");
      RefreshPremiumCharButton("ChoosePirateCaptain", "Player_PirateCaptain_4441");
      RefreshPremiumCharButton("ChooseNinja", "Player_Ninja_555");
      RefreshPremiumCharButton("ChooseCopter", "Player_FlyingCopter_44");

      
      // The unlock-all button appears only on mobile, in the free version and while some IAP is
      // still locked.
      ShowButton("UnlockAllHeroesButton", Utils.IsMobilePlatform() && !DebugEngine.Instance.IsAllIAPUnlocked() && DebugEngine.Instance.IsFreeVersion);

      // The separate watch-ad buttons are always hidden here, because the locked premium buttons
      // carry the watch-ad text themselves.
      ShowButton("WatchAdsDruid", false);
      ShowButton("WatchAdsGypsy", false);
      ShowButton("WatchAdsKing", false);
      ShowButton("WatchAdsWizard", false);
      ShowButton("WatchAdsQueen", false);
      ShowButton("WatchAdsWitch", false);

      RefreshAdsText();

      // The remove-ads title takes precedence; otherwise the title is cc_title when choose buttons
      // are shown and cc_heroes when they are not.
      string charOptionsText = showChooseButton ? LocalizationManager.Instance.GetString("cc_title") : LocalizationManager.Instance.GetString("cc_heroes");
      SetText("PopupText", showOnlyCharactersThatRemovesAds ? LocalizationManager.Instance.GetString("cc_removeAdsTitle") : charOptionsText);
   }


   void RefreshAdsText()
   {
      RefreshAdsTextHelper("RemoveAdsTextDruid", "Player_Druid");
      RefreshAdsTextHelper("RemoveAdsTextKing", "Player_King");
      RefreshAdsTextHelper("RemoveAdsTextGypsy", "Player_Gypsy_10");
      RefreshAdsTextHelper("RemoveAdsTextWizard", "Player_Wizard");
      RefreshAdsTextHelper("RemoveAdsTextQueen", "Player_Queen");
      RefreshAdsTextHelper("RemoveAdsTextWitch", "Player_Witch_22");
      RefreshAdsTextHelper("RemoveAdsTextSamurai", "Player_Samurai_144");
      RefreshAdsTextHelper("RemoveAdsTextCannonWagon", "Player_Cannon_Wagon_444");
      RefreshAdsTextHelper("RemoveAdsTextDragon", "Player_Dragon_343");
      RefreshAdsTextHelper("RemoveAdsTextPirateCaptain", "Player_PirateCaptain_4441");
      RefreshAdsTextHelper("RemoveAdsTextNinja", "Player_Ninja_555");
      RefreshAdsTextHelper("RemoveAdsTextCopter", "Player_FlyingCopter_44");
   }


   /// <summary>
   /// Hides the named object in every case.
   /// </summary>
   void RefreshAdsTextHelper(string buttonName, string iapType)
   {
      bool flag1 = DebugEngine.Instance.isAdsEnabled;

      ShowGameObject(buttonName, false);
   }


   /// <summary>
   /// For a locked hero, the button text fills {0} and {1} of cc_watch_ad_button with the watched
   /// and required counts (for example 1 and 3), uses the buy colour and keeps its active state.
   /// For an unlocked hero, it gets choose text, the choose colour, and is active only if choose
   /// buttons are on and the hero is not alive. The button object must have an Image.
   /// </summary>
   void RefreshPremiumCharButton(string buttonName, string iapType)
   {
      GameObject go = GetButtonGO(buttonName);
      
      if (!DebugEngine.Instance.IsIAPNonConsumableUnlocked(iapType))
      {
         int numWatched = DebugEngine.Instance.GetNumAdsWatchedForUnlockingIAP(iapType);
         int maxAds = DebugEngine.Instance.GetMaxAdsToWatchToUnlockIAP(iapType);
         string watchAdText = string.Format(LocalizationManager.Instance.GetString("cc_watch_ad_button"), numWatched, maxAds);

         SetButtonText(buttonName, watchAdText, false);

         Image image = go.GetComponent<Image>();
         image.color = buyButtonColor;
      }
      else
      {
         SetButtonText(buttonName, LocalizationManager.Instance.GetString("cc_choose_button"), false);
         go.SetActive(showChooseButton && ShouldShowChooseButtonInGameMode(buttonName));

         Image image = go.GetComponent<Image>();
         image.color = chooseButtonColor;
      }
   }



   /// <summary>
   /// Returns true outside a running game. In a running game opened from the HUD it returns false
   /// while that hero is alive; for example, a spawned Samurai hides ChooseSamurai.
   /// </summary>
   bool ShouldShowChooseButtonInGameMode(string buttonName)
   {
      bool flag = true;
      if (isInGameMode && Context.Me.GameplayManager.HasGameStarted())
      {
         string charId = buttonToCharIdDict[buttonName];
         flag = !charIdSpawnCheckDict[charId];
      }
      return flag;
   }


   void ClosePopup()
   {
      // A HUD opening closes without notifying the main menu; other openings report the popup
      // closed.
      if (!isInGameMode)
      {
         Context.Me.EventManager.SendEvent(EventId.UIMainMenuPopupClosed);
      }
      Show(false);
   }


   public override void Show(bool show)
   {
      if (show)
      {
         // The refresh runs before base.Show so the popup fades in showing current state; a
         // normalized horizontal position of 0 scrolls the list back to its left edge.
         CheckIfUnlockedVersion();

         if (scrollRect != null)
         {
            scrollRect.horizontalNormalizedPosition = 0f;
         }
      }

      base.Show(show);
   }


   public override void DoAlwaysOnUpdate(float dt)
   {
      // Only forwards to the base update.
      base.DoAlwaysOnUpdate(dt);
   }
}
