using DG.Tweening;
using UnityEngine;


public class PopupControllerBase : ScreenControllerBase
{
   Sequence popupSequence;

   public override void Show(bool show)
   {
      if (show != ScreenGO.activeSelf)
      {
         if (show) // make sure that all the popups are hidden before showing a single one
         {
            Context.Me.UIManager.HideAllPopups(this);
         }

         TweenUtils.AnimateFadeInOut(show, ref popupSequence, ScreenGO, base.Show);
      }
   }
}
