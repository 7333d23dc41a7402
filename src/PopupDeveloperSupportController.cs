/*
 * Runs a support popup that offers two consumable purchases, a rewarded ad, a rate-game button and
 * link buttons. Refresh sets the prices, the watch-ad visibility and the default title, and runs
 * on Initialize, RemoteSettingsUpdated and each Show. A finished ad or a consumable purchase
 * switches the title to thank-you text until the next Refresh. Closing the popup also advances a
 * counter started by rate-game clicks, which in debug builds switches on IAP verification test
 * flags.
 */
using UnityEngine;
using UnityEngine.Analytics;

public class PopupDeveloperSupportController : PopupControllerBase
{
   /// <summary>
   /// Counts rate-game clicks and, once above 1, each later close; ClosePopup reads it.
   /// </summary>
   int debugCounter;

   public override void Initialize()
   {
      debugCounter = 0;

      AddButtonHandler("Support1", OnSupportButton1Clicked);
      AddButtonHandler("Support2", OnSupportButton2Clicked);

      AddButtonHandler("Patreon", OnPatreonClicked);
      AddButtonHandler("KoFi", OnKoFiClicked);
      AddButtonHandler("Website", OnWebsiteClicked);

      AddButtonHandler("WatchAd", OnWatchAdClicked);
      AddButtonHandler("RateGame", OnRateGameClicked);

      AddButtonHandler("SupportOnPatreon", OnSupportOnPatreonButtonClicked);
      AddButtonHandler("Exit", ClosePopup);

      RegisterTextBox("TitleText");
      RegisterTextBox("Description");

      Refresh();
   }


   void OnSupportOnPatreonButtonClicked()
   {
   }


   void OnRateGameClicked()
   {
      // The counter is raised before the rating page opens, so two clicks bring it to 2, where
      // ClosePopup starts counting closes.
      debugCounter++;
      Engine.Instance.ManageriOS.OpenRatingPage();
      Analytics.CustomEvent("Support-RateGame");
   }


   void OnWatchAdClicked()
   {
      Analytics.CustomEvent("Support-WatchAd");
      DebugEngine.Instance.ShowRewardedAd(AdCallback);
   }


   void AdCallback(UnityAdResult result)
   {
      // Only a finished ad changes the title; skipped or failed results do nothing.
      if (result == UnityAdResult.Finished)
      {
         Analytics.CustomEvent("Support-WatchAd-Finished");
         SetText("TitleText", LocalizationManager.Instance.GetString("sd_title_thankyou"));
      }
   }


   void OnPatreonClicked()
   {
   }


   void OnKoFiClicked()
   {
   }


   void OnWebsiteClicked()
   {
   }


   void Refresh()
   {
      // Price indexes 1 and 2 match the PurchaseConsumable(1) and (2) calls in the Support1 and
      // Support2 handlers.
      SetButtonText("Support1", DebugEngine.Instance.GetConsumablePriceString(1), true);
      SetButtonText("Support2", DebugEngine.Instance.GetConsumablePriceString(2), true);

      bool flag = true;
      ShowButton("WatchAd", DebugEngine.Instance.isAdsOnDeveloperPopupEnabled && flag);
      ShowButton("RateGame", false);
      // Resetting the title here ends any thank-you text shown by an ad or a purchase.
      SetText("TitleText", LocalizationManager.Instance.GetString("sd_title"));
   }


   void OnSupportButton1Clicked()
   {
      Analytics.CustomEvent("Support-Consumable1");
      DebugEngine.Instance.PurchaseConsumable(1);
   }


   void OnSupportButton2Clicked()
   {
      Analytics.CustomEvent("Support-Consumable2");
      DebugEngine.Instance.PurchaseConsumable(2);
   }


   void OnSupportButton3Clicked()
   {
      Analytics.CustomEvent("Support-Consumable3");
      DebugEngine.Instance.PurchaseConsumable(3);
   }


   void OnSupportButton4Clicked()
   {
      Analytics.CustomEvent("Support-Consumable4");
      DebugEngine.Instance.PurchaseConsumable(4);
   }


   public override void RegisterEvents()
   {
      ObserveEvent(EventId.UISupportButtonClicked);
      ObserveEvent(EventId.IAPConsumablePurchased);
      ObserveEvent(EventId.RemoteSettingsUpdated);
      ObserveEvent(EventId.GameStarted);
   }


   public override void OnEvent(EventId eventId, GameEvent args)
   {
      switch (eventId)
      {
         case EventId.GameStarted:
         {
            ClosePopup();
            break;
         }

         case EventId.RemoteSettingsUpdated:
         {
            Refresh();
            break;
         }

         case EventId.UISupportButtonClicked:
         {
            Show(true);
            break;
         }

         case EventId.IAPConsumablePurchased:
         {
            // The thank-you title lasts until the next Show or remote settings update calls
            // Refresh.
            SetText("TitleText", LocalizationManager.Instance.GetString("sd_title_thankyou"));

            break;
         }

      }
   }


   public override void Show(bool show)
   {
      if (show)
      {
         Refresh();
      }

      base.Show(show);
   }


   void ClosePopup()
   {
      // Trace: after two rate clicks the counter is 2, so closes take it to 3, then 4, then 5. On
      // the third close it exceeds 4, and in a debug build that sends the debug text and sets both
      // verification flags.
      if (debugCounter > 1)
      {
         debugCounter++;
         if (debugCounter > 4 && Debug.isDebugBuild)
         {
            Context.Me.EventManager.SendEvent(EventId.ShowDebugText, ".");
            DebugEngine.Instance.useIAPLocalVerificationOnAndroid = true;
            DebugEngine.Instance.isTestingIAPVerification = true;
         }
      }

      // Always reports the popup closed to the main menu before fading it out.
      Context.Me.EventManager.SendEvent(EventId.UIMainMenuPopupClosed);
      Show(false);
   }
}
