using UnityEngine;

// Responsible for displaying everything on the Player HUD
// this is everything that needs to be shown constantly if available during gameplay.
public class ScreenResourceHUDController : ScreenControllerBase
{

    const string STRING_INFINITE = "limitless";

    public override void Initialize()
    {
        // setup references to textmeshes in the scene so we can update them appropriately
        RegisterTextBox("GoldValue");
        RegisterTextBox("FoodValue");
        RegisterTextBox("WoodValue");

        Show(true);
    }

    public override void RegisterEvents()
    {
        ObserveEvent(EventId.ResourceAmountChanged);
    }

    public override void OnEvent(EventId eventid, GameEvent args)
    {
        if (eventid == EventId.ResourceAmountChanged)
        {
            string textKey = GetResourceTextbox(args.ResourceType);
            string text = string.Empty;
            if (Context.Me.GameplayManager.GameModeObject != null && !Context.Me.GameplayManager.GameModeObject.HasLimitedResources())
            {
                text = "无限";
            }
            else if (Context.Me.PlayerContextManager.GetMainPlayer() != null)
            {
                text = string.Format("{0}/{1}", args.IntValue, Context.Me.PlayerContextManager.GetMainPlayer().ResourceManager.GetResourceMax(args.ResourceType));
            }
            textBoxDictionary[textKey].text = text;
        }
    }

    string GetResourceTextbox(ResourceType resourceType)
    {
        string result = string.Empty;
        switch (resourceType)
        {
            case ResourceType.Food:
                result = "FoodValue"; break;
            case ResourceType.Wood:
                result = "WoodValue"; break;
            case ResourceType.Stone:
                result = "GoldValue"; break;
        }
        return result;
    }
}
