// J37 the scripts that scene objects carry, each put on an object as the scene would and run by the frame loop.
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class SceneScriptTests : GameTest
{
    [Fact]
    public void SceneScriptsRunTheirLifecycleAndDoTheirJob()
    {
        StartGame();
        // Bob starts at y = 2; after the one-second wait below, the test expects y = 3, so the
        // swing's "to" end sits one unit above where the object started.
        GameObject bob = new GameObject("Bob");
        bob.transform.position = new Vector3(1f, 2f, 3f);
        // The speed of 0.25 here, together with the 1 s wait, is what the "quarter of a 4 s swing"
        // comment below relies on.
        bob.AddComponent<OscillatePosition>().speed = 0.25f;
        bob.AddComponent<OscillateRotation>().speed = 0.25f;
        GameObject sun = new GameObject("Sun");
        // The sun turns at 10 degrees per second, so after the one-second wait its y angle is
        // expected to read 10.
        sun.AddComponent<LowPolyRocks_SunControl>().sunRotationSpeed_y = 10f;
        GameObject clouds = new GameObject("Clouds");
        // The clouds move 2 units per second along x from the origin, so after one second they are
        // expected at x = 2.
        clouds.AddComponent<LowPolyRocks_CloudsControl>().cloudsMoveSpeed_x = 2f;
        GameObject fire = new GameObject("FireLight");
        Light light = fire.AddComponent<Light>();
        fire.AddComponent<LowPolyRocks_FireLightControl>();
        GameObject spark = new GameObject("Spark");
        // The lifetime of 0.5 s ends inside the one-second wait. The later spark == null check
        // relies on Unity's overloaded equality, which reports a destroyed object as null.
        spark.AddComponent<DestroyByTime>().lifetime = 0.5f;
        GameObject flock = new GameObject("Bird");
        flock.transform.position = new Vector3(0f, 10f, 0f);
        flock.AddComponent<FlockChild>();
        GameObject waypoint = new GameObject("Waypoint");
        // Passing false keeps the waypoint at local zero, which places it on the bird rather than
        // at the world origin.
        waypoint.transform.SetParent(flock.transform, false);
        waypoint.AddComponent<FlockWaypointTrigger>();
        Do("wait 1");

        // A quarter of a 4 s swing: at the "to" end.
        Assert.Equal(3f, bob.transform.position.y, 2);
        Assert.Equal(8f, bob.transform.eulerAngles.y, 1);
        Assert.Equal(10f, sun.transform.eulerAngles.y, 1);
        Assert.Equal(2f, clouds.transform.position.x, 2);
        float flicker = light.intensity;
        // The first reading only has to fall between 1.5 and 2.5. It is kept so that, three
        // seconds later, the test can show that the intensity has changed.
        Assert.InRange(flicker, 1.5f, 2.5f);
        Assert.True(spark == null);
        Do("wait 3");
        Assert.NotEqual(flicker, light.intensity);
        // The bird is only required to have left its start point; no particular path is checked.
        Assert.NotEqual(new Vector3(0f, 10f, 0f), flock.transform.position);

        // A colour volume tells the effect when the camera's trigger proxy enters and leaves it.
        GameObject view = new GameObject("View");
        AmplifyColorEffect effect = view.AddComponent<AmplifyColorEffect>();
        effect.UseVolumes = true;
        GameObject proxy = new GameObject("Proxy");
        AmplifyColorTriggerProxy trigger = proxy.AddComponent<AmplifyColorTriggerProxy>();
        // The proxy is given the camera's transform to follow and the effect to report to. The
        // position check after the first move shows that it tracks the reference.
        trigger.Reference = view.transform;
        trigger.OwnerEffect = effect;
        GameObject volume = new GameObject("Volume");
        volume.transform.position = new Vector3(20f, 0f, 0f);
        volume.transform.localScale = new Vector3(4f, 4f, 4f);
        // No collider is added here, so the test expects AmplifyColorVolume to bring its own
        // BoxCollider and only switches that collider to trigger mode.
        AmplifyColorVolume colourVolume = volume.AddComponent<AmplifyColorVolume>();
        volume.GetComponent<BoxCollider>().isTrigger = true;
        Do("wait 0.2");
        // The proxy is expected to have built a trigger sphere and a kinematic rigidbody for
        // itself by this point, because the test never adds them.
        Assert.True(proxy.GetComponent<SphereCollider>().isTrigger);
        Assert.True(proxy.GetComponent<Rigidbody>().isKinematic);
        Assert.Empty(EnteredVolumes(effect));
        // The volume is centred at x = 20, and a default unit box scaled by 4 spans 18 to 22 in x
        // and -2 to 2 in y. The point (20, 1, 0) is therefore inside it.
        view.transform.position = new Vector3(20f, 1f, 0f);
        Do("wait 0.2");
        Assert.Equal(view.transform.position, proxy.transform.position);
        Assert.Equal(new object[] { colourVolume }, EnteredVolumes(effect));
        view.transform.position = Vector3.zero;
        Do("wait 0.2");
        Assert.Empty(EnteredVolumes(effect));

        // 2D: the same with a trigger circle and a box.
        GameObject proxy2D = new GameObject("Proxy2D");
        AmplifyColorTriggerProxy2D trigger2D = proxy2D.AddComponent<AmplifyColorTriggerProxy2D>();
        trigger2D.Reference = view.transform;
        trigger2D.OwnerEffect = effect;
        GameObject volume2D = new GameObject("Volume2D");
        volume2D.transform.position = new Vector3(0f, 20f, 0f);
        AmplifyColorVolume2D colourVolume2D = volume2D.AddComponent<AmplifyColorVolume2D>();
        // The 4 by 4 box around (0, 20) covers x from -2 to 2 and y from 18 to 22, so the view
        // point (1, 21) set below lands inside it.
        volume2D.GetComponent<BoxCollider2D>().size = new Vector2(4f, 4f);
        Do("wait 0.2");
        Assert.True(proxy2D.GetComponent<CircleCollider2D>().isTrigger);
        Assert.Empty(EnteredVolumes(effect));
        view.transform.position = new Vector3(1f, 21f, 0f);
        Do("wait 0.2");
        Assert.Equal(new object[] { colourVolume2D }, EnteredVolumes(effect));
        view.transform.position = Vector3.zero;
        Do("wait 0.2");
        Assert.Empty(EnteredVolumes(effect));

        // A trigger zone on a building tells the trigger zone manager when a unit enters it.
        Entity townCenter = Find(TeamID.Friendly, "bldTownCenter");
        GameObject zone = new GameObject("MineZone");
        zone.transform.SetParent(townCenter.GO.transform, false);
        zone.transform.localPosition = new Vector3(30f, 0f, 0f);
        // A default unit box scaled by 6 reaches 3 units each way from the zone's centre, which is
        // 30 units along the town centre's local x.
        zone.transform.localScale = new Vector3(6f, 6f, 6f);
        zone.AddComponent<BoxCollider>().isTrigger = true;
        zone.AddComponent<TriggerZoneBehavior>().triggerZoneId = "crystalMine";
        Do("wait 0.5");
        // With no unit inside the zone yet, the mine must not count as captured.
        Assert.False(Context.Me.TriggerZoneManager.IsMineCaptured);

        // The hero's view carries a collider, as a character prefab does.
        Entity hero = Hero;
        // A trigger message needs a collider on each side, so the hero's view is given one before
        // it walks into the zone.
        hero.Get<ViewComponent>(ComponentType.ViewComponent).ViewGO.AddComponent<CapsuleCollider>();
        // The hero is placed at the town centre's position plus (30, 0, 0), which is the spot the
        // zone occupies in the test's setup.
        hero.Get<MoveComponent>(ComponentType.MoveComponent).Teleport(townCenter.Position + new Vector3(30f, 0f, 0f));
        Do("wait 0.5");
        Assert.True(Context.Me.TriggerZoneManager.IsMineCaptured);

        // The third-person view's movement thumbstick: the drag gives the move, the HUD stick follows the finger.
        ThumbstickInputController stick = new ThumbstickInputController();
        stick.IsMoveInput = true;
        stick.Sensitivity = 1f;
        Transform outer = GameObject.Find(Hud + "BaseHUD").transform.Find("ThumbstickContainer/Outer");
        Transform inner = outer.Find("Inner");
        stick.HandleInput(InputState.Pressed, new Vector2(100f, 100f), 0.03f);
        Vector3 move = stick.HandleInput(InputState.Dragged, new Vector2(120f, 100f), 0.03f);
        // A 20-pixel drag along x gives a move of 20 divided by the screen height when the
        // sensitivity is 1.
        Assert.Equal(20f / Screen.height, move.x, 5);
        // The outer ring stays where the press began, at x = 100, while the inner knob follows the
        // finger to x = 120.
        Assert.Equal(100f, outer.position.x, 3);
        Assert.Equal(120f, inner.position.x, 3);
        stick.HandleInput(InputState.Released, new Vector2(100f, 100f), 0.03f);
        // Releasing recentres the knob inside the ring.
        Assert.Equal(Vector3.zero, inner.localPosition);

        // The level-reset fader fades in at start, and on reset fades out and loads the scene again.
        GameObject fader = new GameObject("Fader");
        Image darkness = fader.AddComponent<Image>();
        gameContoller controller = fader.AddComponent<gameContoller>();
        controller.darkness = darkness;
        Do("wait 1");
        // One second after the fader is created, the fade-in has fully cleared the darkness, so
        // its alpha reads zero.
        Assert.Equal(0f, darkness.canvasRenderer.GetAlpha());
        Context before = Context.Me;
        controller.resetLevel();
        Do("wait 0.3");
        // Partway through the fade-out, the darkness is expected to be only partly opaque.
        Assert.InRange(darkness.canvasRenderer.GetAlpha(), 0.3f, 0.9f);
        Do("wait 0.5");
        // The fader and Bob are both gone, which shows that the scene has been reloaded.
        Assert.True(fader == null);
        Assert.True(bob == null);
        Do("wait 1");
        // The reload brings a new context and returns the game to the start menu.
        Assert.NotSame(before, Context.Me);
        Assert.True(GameObject.Find("UIRoot/MainMenu/StartMenu").activeInHierarchy);
        Assert.Empty(Exceptions);
    }

    private static object[] EnteredVolumes(AmplifyColorBase effect)
    {
        IList<AmplifyColorVolumeBase> entered = (IList<AmplifyColorVolumeBase>)typeof(AmplifyColorBase)
            .GetField("enteredVolumes", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(effect);
        // The private list is copied into an object array so that Assert.Equal compares it element
        // by element with the expected array.
        return new List<object>(entered).ToArray();
    }
}
