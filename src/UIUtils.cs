/*
 * Fills the food, wood and gold cost labels on a button, and hides each resource container whose
 * cost is zero or negative. Costs come either from a CostVO looked up by id or as three plain
 * integers.
 */
using System;
using UnityEngine;
using UnityEngine.UI;


public static class UIUtils
{
    public static void ShowCosts(GameObject buttonGo, string costId)
    {
        // A null or empty id leaves the button's previous labels untouched.
        if (!String.IsNullOrEmpty(costId))
        {
            var costVo = BaseVO.GetVO<CostVO>(costId);
            if (costVo != null)
            {
                ShowCosts(buttonGo, costVo.Food, costVo.Wood, costVo.Gold);

                //NOTE: To force a UI update:
                buttonGo.SetActive(false);
                buttonGo.SetActive(true);
            }
            else
            {
                // An unknown id only logs an error, and the button keeps its old values.
                Debug.LogErrorFormat("Couldn't find cost with Id: {0}", costId);
            }
        }
    }

    /// <summary>
    /// For example, costs (50, 0, 20) write "50", "0" and "20", but the wood container is hidden
    /// because 0 is not above zero; the gold value goes into StoneContainer/StoneValue.
    /// </summary>
    public static void ShowCosts(GameObject buttonGo, int costFood, int costWood, int costGold)
    {
        bool costFoodAvailable = false;
        bool costWoodAvailable = false;
        bool costGoldAvailable = false;

        var foodContainer = Utils.FindGameObject(buttonGo, "FoodContainer");
        var woodContainer = Utils.FindGameObject(buttonGo, "WoodContainer");
        var goldContainer = Utils.FindGameObject(buttonGo, "StoneContainer");

        costFoodAvailable = costFood > 0;
        costWoodAvailable = costWood > 0;
        costGoldAvailable = costGold > 0;

        Utils.FindGameObject(foodContainer, "FoodValue").GetComponent<Text>().text = costFood.ToString();
        Utils.FindGameObject(woodContainer, "WoodValue").GetComponent<Text>().text = costWood.ToString();
        Utils.FindGameObject(goldContainer, "StoneValue").GetComponent<Text>().text = costGold.ToString();

        foodContainer.SetActive(costFoodAvailable);
        woodContainer.SetActive(costWoodAvailable);
        goldContainer.SetActive(costGoldAvailable);
    }
}
