// J19 selection and unit commands, J20 the top-down camera and taps, J21 the third-person view, J22 the HUD texts,
// fly text, health bars and minimap. A drag cannot be given with the example's commands (a tap holds the mouse for
// one frame), so drags go through the Input stand-in's setters, as the host sets the mouse for a tap.
using System.Linq;
using UnityEngine;
using UnityEngine.StandIn;
using UnityEngine.UI;
using Xunit;

/// <summary>
/// Each test starts a new game through StartGame, runs example commands or sets the mouse directly,
/// and ends by asserting that no exception was logged.
/// </summary>
public class InterfaceTests : GameTest
{
    /// <summary>
    /// Reads the stance straight from the entity's StanceComponent, so the assertions check the
    /// stance the game applied and not the state of the HUD toggles.
    /// </summary>
    static StanceType Stance(Entity entity)
    {
        return entity.Get<StanceComponent>(ComponentType.StanceComponent).StanceType;
    }

    /// <summary>
    /// Vector3 is a struct, so zeroing y changes only these copies and the callers' positions stay
    /// as they were; only x and z count, e.g. (3, 2, 4) and (0, 9, 0) are 5 apart.
    /// </summary>
    static float GroundDistance(Vector3 a, Vector3 b)
    {
        a.y = 0f;
        b.y = 0f;
        return Vector3.Distance(a, b);
    }

    // Presses the left mouse button at from, moves it to to over that many frames, and lets go.
    static void Drag(Vector2 from, Vector2 to, int frames)
    {
        // The mouse is placed before the button goes down, so the first pressed frame already sees
        // the start point.
        Input.SetMousePosition(from);
        Input.SetMouseButton(0, true);
        // One frame with the button held at the start point lets the game register the press
        // before any movement.
        Host.Step();
        // i runs from 1 to frames, so the start point is not sent twice and the last step lands
        // exactly on to; with frames 0 the loop is skipped, and the press and release both happen
        // at from.
        for (int i = 1; i <= frames; i++)
        {
            // For example, 10 frames from (900, 500) to (700, 500) move the mouse 20 pixels per
            // frame.
            Input.SetMousePosition(Vector2.Lerp(from, to, (float)i / frames));
            Host.Step();
        }
        // The release gets a frame of its own, so the game sees the button go up at the end point.
        Input.SetMouseButton(0, false);
        Host.Step();
    }

    static string[] Texts(string path)
    {
        // The argument is compared only with the grandparent object's name, so callers pass a
        // single name such as FlyTextContainer, not a slash path; hidden or disabled texts are
        // left out.
        return Object.FindObjectsOfType<Text>().Where(t => t.isActiveAndEnabled && t.transform.parent != null
            && t.transform.parent.parent != null && t.transform.parent.parent.name == path).Select(t => t.text).ToArray();
    }

    [Fact]
    public void SelectAllSetsTheGroupStanceAndATapWalksTheGroupThere()
    {
        StartGame();
        // The wait lets the trained warrior appear before SelectAll, which must then group both
        // the hero and the warrior.
        Do("click Unit", "click Warrior", "wait 1", "click SelectAll");

        Entity warrior = Find(TeamID.Friendly, "charWarrior");
        // Both sides are ordered by EntityNumber, so the check ignores the order in which the
        // selection manager keeps the group.
        Assert.Equal(new[] { Hero, warrior }.OrderBy(e => e.EntityNumber), Context.Me.SelectionManager.SecondarySelectedEntities.OrderBy(e => e.EntityNumber));
        Assert.True(IsShown(Hud + "BaseHUD/SelectedUnitStanceLayout"));

        Do("toggle ToggleStandGround on");
        Assert.Equal(StanceType.StandGround, Stance(warrior));
        Assert.Equal(StanceType.StandGround, Stance(Hero));

        Do("toggle ToggleFollow on");
        Assert.Equal(StanceType.FollowTeamLeader, Stance(warrior));
        // Turning Follow on must also clear the StandGround toggle in the layout.
        Assert.False(GameObject.Find(Hud + "BaseHUD/SelectedUnitStanceLayout/ToggleStandGround").GetComponent<Toggle>().isOn);

        // Each member walks to its own spot up to 4 units along x and z from the tapped point.
        Vector3 point = new Vector3(8f, 0f, -4f);
        Do(Tap(point), "wait 6");
        // The 5.7 bound covers the farthest spot, one that is 4 units off on both x and z: sqrt(4²
        // + 4²) ≈ 5.66.
        Assert.InRange(GroundDistance(warrior.Position, point), 0f, 5.7f);
        Assert.InRange(GroundDistance(Hero.Position, point), 0f, 5.7f);
        // After six seconds the warrior must have stopped, not merely be passing near the point.
        Assert.False(EntityUtils.IsMoving(warrior));
        Assert.Empty(Exceptions);
    }

    [Fact]
    public void HeroButtonTogglesTheHeroAndSelectAllTogglesTheGroupWithoutVillagers()
    {
        StartGame();
        Assert.Equal(Hero, Context.Me.SelectionManager.SelectedEntity);

        Do("click SelectHero");
        Assert.Null(Context.Me.SelectionManager.SelectedEntity);
        Do("click SelectHero");
        Assert.Equal(Hero, Context.Me.SelectionManager.SelectedEntity);

        Do("click SelectAll");
        Assert.Null(Context.Me.SelectionManager.SelectedEntity);
        // The group holds only the hero: the villagers that a new game starts with are left out of
        // SelectAll.
        Assert.Equal(new[] { Hero }, Context.Me.SelectionManager.SecondarySelectedEntities);
        Do("click SelectAll");
        Assert.False(Context.Me.SelectionManager.IsSecondarySelectionOn);
        Assert.Empty(Context.Me.SelectionManager.SecondarySelectedEntities);
        Assert.Empty(Exceptions);
    }

    [Fact]
    public void ATappedUnitStandsItsGroundTakesAStanceAndWalksToTheNextTap()
    {
        StartGame();
        // The second SelectAll clears the group selection, so the next tap on the warrior selects
        // it alone.
        Do("click Unit", "click Warrior", "wait 1", "click SelectAll", Tap(new Vector3(5f, 0f, -3f)), "wait 4", "click SelectAll");
        Entity warrior = Find(TeamID.Friendly, "charWarrior");

        Do(Tap(warrior.Position));
        Assert.Equal(warrior, Context.Me.SelectionManager.SelectedEntity);
        // A single tapped unit starts in StandGround.
        Assert.Equal(StanceType.StandGround, Stance(warrior));
        Assert.True(IsShown(Hud + "BaseHUD/SelectedUnitStanceLayout"));
        Assert.True(GameObject.Find(Hud + "BaseHUD/SelectedUnitStanceLayout/ToggleStandGround").GetComponent<Toggle>().isOn);

        Do("toggle ToggleFollow on");
        Assert.Equal(StanceType.FollowTeamLeader, Stance(warrior));

        Vector3 point = new Vector3(4f, 0f, 3f);
        Do(Tap(point), "wait 4");
        Assert.Equal(warrior, Context.Me.SelectionManager.SelectedEntity);
        // A lone unit goes to the tapped point itself, so the bound here is 0.5, much tighter than
        // the group's 5.7.
        Assert.InRange(GroundDistance(warrior.Position, point), 0f, 0.5f);
        // The stance is StandGround again after the walk, even though Follow was set before the
        // move.
        Assert.Equal(StanceType.StandGround, Stance(warrior));
        Assert.Empty(Exceptions);
    }

    [Fact]
    public void RectangleSelectionTakesOnlyTheUnitsInsideTheBox()
    {
        StartGame();
        // The warrior and the hero are walked to separate points, (5, -3) and (-6, 3), so a
        // 100-pixel box around the warrior can leave the hero out; SelectRectToggle then makes the
        // drag draw a box.
        Do("click Unit", "click Warrior", "wait 1", "click SelectAll", Tap(new Vector3(5f, 0f, -3f)), "wait 4", "click SelectAll",
            "click SelectHero", Tap(new Vector3(-6f, 0f, 3f)), "wait 4", "click SelectRectToggle");
        Entity warrior = Find(TeamID.Friendly, "charWarrior");
        // Unity screen points have y growing upward, so y + 50 in the drag below is the top edge
        // of the box.
        Vector3 screenPos = Camera.main.WorldToScreenPoint(warrior.Position);

        // The box is drawn from its top-left corner to its bottom-right one.
        Drag(new Vector2(screenPos.x - 50f, screenPos.y + 50f), new Vector2(screenPos.x + 50f, screenPos.y - 50f), 12);

        // The box gives a group selection with no single selected entity.
        Assert.Equal(new[] { warrior }, Context.Me.SelectionManager.SecondarySelectedEntities);
        Assert.Null(Context.Me.SelectionManager.SelectedEntity);
        Assert.Empty(Exceptions);
    }

    [Fact]
    public void TapSelectsABuildingAndDragPansTheCameraWithinBounds()
    {
        StartGame();
        Entity site = Find(TeamID.Friendly, "bldBuildingSite");
        Do(Tap(site.Position));
        Assert.Equal(site, Context.Me.SelectionManager.SelectedBuildingEntity);

        Transform camera = Camera.main.transform;
        Vector3 start = camera.position;
        // A 200-pixel drag to the left over 10 frames must move the camera by more than 1 unit and
        // keep the building selected.
        Drag(new Vector2(900f, 500f), new Vector2(700f, 500f), 10);
        Assert.True(Vector3.Distance(camera.position, start) > 1f);
        Assert.Equal(site, Context.Me.SelectionManager.SelectedBuildingEntity);

        // Eight long diagonal drags, each 1700 by 900 pixels over 5 frames, are made, and the
        // final camera x and y are checked against fixed values.
        for (int i = 0; i < 8; i++)
        {
            Drag(new Vector2(100f, 100f), new Vector2(1800f, 1000f), 5);
        }
        // xUnit's precision 3 rounds both values to three decimals before comparing them.
        Assert.Equal(160f, camera.position.x, 3);
        Assert.Equal(-23f, camera.position.y, 3);
        Assert.Empty(Exceptions);
    }

    [Fact]
    public void ATapPassesOverASpawnEffectAndTargetsTheTowerUnderIt()
    {
        StartGame("TowerRush");
        Entity tower = Find(TeamID.Enemy, "bldArcherTowerKnightSpawner");
        // A neutral VFX entity stands exactly at the tower's position, so the tap below has to
        // pass over it to reach the tower.
        Assert.Contains(Active(TeamID.Neutral), e => e.EntityType == EntityType.VFX && e.Position == tower.Position);

        Do(Tap(tower.Position));
        // The tap sets the tower as the hero's ManualTarget.
        Assert.Equal(tower, Hero.Get<TargetComponent>(ComponentType.TargetComponent).ManualTarget);
        Assert.Empty(Exceptions);
    }

    [Fact]
    public void TheMouseWheelZoomsWithinLimitsAndTheCameraDoesNotPanWhileFollowingTheHero()
    {
        StartGame();
        Camera camera = Camera.main;

        // The axis is held at each value for whole seconds of frames: one second at -1 gives
        // orthographic size 24, two seconds at +1 give 5, and then it is set back to 0 so later
        // frames stop zooming.
        Input.SetAxis("Mouse ScrollWheel", -1f);
        Do("wait 1");
        Assert.Equal(24f, camera.orthographicSize, 3);
        Input.SetAxis("Mouse ScrollWheel", 1f);
        Do("wait 2");
        Input.SetAxis("Mouse ScrollWheel", 0f);
        Assert.Equal(5f, camera.orthographicSize, 3);

        // The follow flag is set straight on DebugEngine; with it on, a 400-pixel drag must leave
        // the camera exactly where it was.
        DebugEngine.Instance.followPlayerTopDownView = true;
        Vector3 start = camera.transform.position;
        Drag(new Vector2(900f, 500f), new Vector2(500f, 500f), 10);
        Assert.Equal(start, camera.transform.position);
        Assert.Empty(Exceptions);
    }

    [Fact]
    public void ThirdPersonViewFollowsTheUnitThatTheThumbstickMovesAndTogglesBackToTopDown()
    {
        // ThirdPersonControls is switched on from the options before the game starts, and the view
        // toggle is used after that.
        Do("click Options", "click ThirdPersonControls", "click Exit");
        StartGame();
        Camera camera = Camera.main;
        // The top-down position is kept, so its height can be compared after the view is toggled
        // back.
        Vector3 topDownPosition = camera.transform.position;
        Do("click PlayerViewToggle", "wait 1");

        Assert.True(Context.Me.GameplayManager.IsThirdPersonView());
        Assert.False(camera.orthographic);
        Assert.True(IsShown(Hud + "BaseHUD/ThumbstickContainer"));
        Assert.False(IsShown(Hud + "MainBuildPopup/MinimapSystem"));
        Vector3 heroStart = Hero.Position;

        // The left half of the screen is the movement thumbstick: dragging up walks the unit forward.
        Drag(new Vector2(400f, 300f), new Vector2(400f, 500f), 60);
        // Sixty frames of a 200-pixel upward drag on the left half must carry the hero more than 3
        // units over the ground.
        Assert.True(GroundDistance(Hero.Position, heroStart) > 3f);
        Do("wait 1");
        // The expected camera spot is thirdPersonCamFollowDistance behind the hero along its
        // facing; x and z are compared here, and the height is checked on its own to one decimal.
        Vector3 behind = Hero.Position - DebugEngine.Instance.thirdPersonCamFollowDistance * Hero.transform.forward;
        Assert.InRange(GroundDistance(camera.transform.position, behind), 0f, 0.5f);
        Assert.Equal(DebugEngine.Instance.thirdPersonCamHeight, camera.transform.position.y, 1);

        Do("click PlayerViewToggle");
        Assert.True(Context.Me.GameplayManager.IsTopDownView());
        Assert.True(camera.orthographic);
        Assert.Equal(12.5f, camera.orthographicSize, 3);
        // The height is compared with the saved top-down height to two decimals.
        Assert.Equal(topDownPosition.y, camera.transform.position.y, 2);
        Assert.True(IsShown(Hud + "MainBuildPopup/MinimapSystem"));
        Assert.Empty(Exceptions);
    }

    [Fact]
    public void ThirdPersonViewNeedsASelectionAndEndsOnEscapeOrDeselect()
    {
        Do("click Options", "click ThirdPersonControls", "click Exit");
        StartGame();
        Do("click SelectHero");
        Assert.False(IsShown(Hud + "BaseHUD/PlayerViewToggle"));
        // Sending the click event directly goes past the hidden button, so it shows that the view
        // itself does not switch without a selection.
        Context.Me.EventManager.SendEvent(EventId.UIViewToggleButtonClicked);
        Assert.True(Context.Me.GameplayManager.IsTopDownView());

        Do("click SelectHero", "click PlayerViewToggle");
        Assert.True(Context.Me.GameplayManager.IsThirdPersonView());
        Do("key Escape");
        Assert.True(Context.Me.GameplayManager.IsTopDownView());
        Assert.True(Camera.main.orthographic);

        // Deselecting the hero while in third person also drops the view back to top-down.
        Do("click PlayerViewToggle", "click SelectHero");
        Assert.True(Context.Me.GameplayManager.IsTopDownView());
        Assert.Empty(Exceptions);
    }

    [Fact]
    public void HudTextsFlyTextAndHealthBarsFollowTheGame()
    {
        StartGame();
        // A new FixedDays game shows population 3/5 and a 5-day goal.
        Assert.Equal("3/5", TextOf(Hud + "BaseHUD/PopulationContainer/PopulationValue"));
        Assert.Equal("Days: 0/5", TextOf(Hud + "BaseHUD/ShipProgressBarButton/ShipProgressText"));
        Assert.True(IsShown(Hud + "MainBuildPopup/MinimapSystem"));
        Assert.NotNull(Utils.FindGameObject(Hero.GO, "Minimap_Unit"));

        Do("click Unit", "click Warrior", "wait 1");
        Assert.Equal("4/5", TextOf(Hud + "BaseHUD/PopulationContainer/PopulationValue"));
        Assert.Equal("20/100", TextOf(Hud + "ResourceHUD/FoodContainer/FoodValue"));
        // Training the warrior brings population to 4/5, and a fly text with one decimal, -10.0,
        // appears.
        Assert.Contains("-10.0", Texts("FlyTextContainer"));

        // A damaged villager gets a health bar; the farm, a building, gets none.
        HealthComponent health = Health(Find(TeamID.Friendly, "charVillager"));
        // The added BaseDefense is what defense takes off the hit, so the villager ends at half
        // health and the bar below fills to 0.5.
        health.TakeDamage(health.MaxHealth / 2f + health.BaseDefense, null);
        // The farm is damaged too, so the Single below, which throws unless exactly one image is
        // named Bar, proves that the building got no bar.
        Health(Find(TeamID.Friendly, "bldFarm")).TakeDamage(10f, null);
        Do("wait 1");
        Image bar = GameObject.Find(Hud + "BaseHUD/HealthBarContainer").GetComponentsInChildren<Image>().Single(i => i.name == "Bar");
        Assert.Equal(0.5f, bar.fillAmount, 2);
        // The expected fly text is built with one decimal in the current culture, e.g. a MaxHealth
        // of 40 gives -20.0 where the decimal separator is a point.
        Assert.Contains(string.Format(System.Globalization.CultureInfo.CurrentCulture, "{0:F1}", -health.MaxHealth / 2f), Texts("FlyTextContainer"));

        health.Heal(health.MaxHealth);
        Do("wait 1");
        // After a full heal the bar is still shown one second later and gone after four more
        // seconds.
        Assert.True(bar.gameObject.activeInHierarchy);
        Do("wait 4");
        Assert.False(bar.gameObject.activeInHierarchy);
        Assert.Empty(Exceptions);
    }

    [Fact]
    public void PressingTheMinimapMovesTheCameraToThatPartOfTheMap()
    {
        StartGame();
        // The placeholder image takes the 200 x 200 pixels at the screen's corner.
        Drag(new Vector2(100f, 100f), new Vector2(100f, 100f), 3);

        // The middle of the minimap is 90 units along x and z from the mode's camera start.
        Vector3 camera = Camera.main.transform.position;
        // Each axis is the mode's camera start plus 90, e.g. 20.7 + 90 = 110.7 on x, compared to
        // two decimals.
        Assert.Equal(20.7f + 90f, camera.x, 2);
        Assert.Equal(20.45f + 90f, camera.z, 2);
        Assert.Empty(Exceptions);
    }
}
