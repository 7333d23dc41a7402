/*
 * Shows floating numbers with an icon over on-screen entities when they take damage or a resource
 * amount changes. OnEvent turns the observed events into ShowFloatText calls. ShowFloatText reuses
 * a pooled or new prefab instance, places it at the entity's screen position and runs a DOTween
 * fade-and-rise sequence. DoUpdate counts down each instance's life and returns expired ones to
 * the pool, and also runs the timers that throttle damage text and reset per-entity stacking.
 * Initialize needs ScreenGO from SetupScreen to find the container.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;
using DG.Tweening;

public class ScreenFlyTextController : ScreenControllerBase
{
	/// <summary>
	/// Bundles a pooled instance with its cached parts, its remaining life in seconds and its
	/// running tween.
	/// </summary>
	private class FlyTextWrapper
	{
		public GameObject FlyTextGO { get; set; }
		public Text FlyText { get; set; }
		public Image FlyImage { get; set; }
		public float Timer { get; set; }
		public Sequence Sequence { get; set; }

		/// <summary>
		/// Killing the sequence keeps a hidden, pooled instance from still moving or fading.
		/// </summary>
		public void Reset()
		{
			if (FlyTextGO != null)
			{
				FlyTextGO.SetActive(false);
				FlyText.text = string.Empty;
				FlyImage.sprite = null;
				if (Sequence != null)
				{
					Sequence.Kill();
				}
				Sequence = null;
			}
		}
	}

	private GameObject containerGO;

	/// <summary>
	/// Damage text shows at most once per 0.8 s across all entities; hits inside that window show
	/// nothing.
	/// </summary>
	private const float TIME_BETWEEN_HEALTH_TEXT = 0.8f;
	private float healthTextShowTimer = 0;
	
	private List<FlyTextWrapper> flyTextList;
	private Stack<FlyTextWrapper> flyTextPool;

	/// <summary>
	/// Consecutive texts for the same entity within 0.5 s of its first text get growing offsets;
	/// the timer is not extended by repeats.
	/// </summary>
	private Entity lastEntityCache;
	private float lastEntityResetTimer;
	private int lastOffsetCache;

	private Sprite healthIcon;
	private Sprite healthDecreasedIcon;

	public override void Initialize()
	{
		base.Initialize();

		// The null checks keep the list, pool and container across repeated Initialize calls.
		if (flyTextList == null)
		{
			flyTextList = new List<FlyTextWrapper>();
		}
		if (flyTextPool == null)
		{
			flyTextPool = new Stack<FlyTextWrapper>();
		}
		if (containerGO == null)
		{
			containerGO = Utils.FindGameObject(ScreenGO, "FlyTextContainer");
		}

		healthIcon = Resources.Load<Sprite>(string.Format("{0}{1}", "Sprites/", "HeartIcon"));
		healthDecreasedIcon = Resources.Load<Sprite>(string.Format("{0}{1}", "Sprites/", "HeartBrokenIcon"));

		lastEntityCache = null;
		lastOffsetCache = 0;
		lastEntityResetTimer = 0;

		healthTextShowTimer = 0;

		Show(true);
	}

	public override void RegisterEvents()
	{
		ObserveEvent(EventId.ResourceDeltaChanged);
		ObserveEvent(EventId.EntityDamaged);
	}

	public override void DoUpdate(float dt)
	{
		// Iterates backwards because UpdateFlyText may remove the current index.
		for (int i = flyTextList.Count - 1; i >= 0; i--)
		{
			var wrapper = flyTextList[i];
			UpdateFlyText(wrapper, dt, i);
		}

		if (healthTextShowTimer > 0)
		{
			healthTextShowTimer -= dt;
		}

		if (lastEntityResetTimer > 0)
		{
			lastEntityResetTimer -= dt;
			if (lastEntityResetTimer <= 0)
			{
				lastEntityCache = null;
				lastOffsetCache = 0;
				lastEntityResetTimer = 0;
			}
		}
	}

	public override void Destroy()
	{
		for (int i = flyTextList.Count - 1; i >= 0; i--)
		{
			var wrapper = flyTextList[i];
			wrapper.Reset();
			flyTextPool.Push(wrapper);
		}
		flyTextList.Clear();
		base.Destroy();
	}

	public override void OnEvent(EventId eventId, GameEvent args)
	{
		var entity = args.Entity;
		switch (eventId)
		{
			case EventId.EntityDamaged:
				if (entity != null && healthTextShowTimer <= 0)
				{
					healthTextShowTimer = TIME_BETWEEN_HEALTH_TEXT;
					var damageArgs = args as DamageReceivedEvent;
					// Damage is negated, e.g. Damage 12 shows "-12.0" with the broken-heart icon.
					ShowFloatText(-damageArgs.Damage, entity, false);
				}
				break;

			case EventId.ResourceDeltaChanged:
				// Zero deltas are skipped, so no "0.0" text appears.
				if (entity != null && args.IntValue != 0)
				{
					ShowFloatText(args.IntValue, entity, true, args.ResourceType);
				}
				break;
		}
	}

	private void ShowFloatText(float value, Entity entity, bool isResourceText, ResourceType resourceType = ResourceType.Nothing)
	{
		if (entity == null)
		{
			return;
		}

		if (!EntityUtils.IsEntityOnScreen(entity))
		{
			return;
		}

		// Example: three texts on one entity in quick succession get offsets 0, 1 and 2, placed 0,
		// 40 and 80 units lower and faded in after 0, 0.2 and 0.4 s.
		if (lastEntityCache != entity)
		{
			lastEntityCache = entity;
			lastOffsetCache = 0;
			lastEntityResetTimer = 0.5f;
		}
		else
		{
			lastOffsetCache++;
		}
		
		GameObject flyTextGO;
		FlyTextWrapper wrapper;
		// New instances are made only when the pool is empty; pooled ones keep their parent.
		if (flyTextPool.Count <= 0)
		{
			flyTextGO = Object.Instantiate(Context.Me.AssetManager.GetPrefab("Prefabs/UI/", "FlyText"));
			flyTextGO.transform.SetParent(containerGO.transform, false);
			var flyText = Utils.FindGameObject(flyTextGO, "Text").GetComponent<Text>();
			var flyImage = Utils.FindGameObject(flyTextGO, "Image").GetComponent<Image>();
			wrapper = new FlyTextWrapper();
			wrapper.FlyTextGO = flyTextGO;
			wrapper.FlyText = flyText;
			wrapper.FlyImage = flyImage;
		}
		else
		{
			wrapper = flyTextPool.Pop();
			flyTextGO = wrapper.FlyTextGO;
		}

		flyTextGO.SetActive(true);
		// For example 5 gives "+5.0", -3.5 gives "-3.5" and 0 gives "0.0".
		wrapper.FlyText.text = string.Format("{0}{1:F1}", value > 0 ? "+" : string.Empty, value);
		if (isResourceText)
		{
			wrapper.FlyImage.sprite = Context.Me.PlayerContextManager.GetMainPlayer().ResourceManager.GetResourceIcon(resourceType);
		}
		else
		{
			wrapper.FlyImage.sprite = value > 0 ? healthIcon : healthDecreasedIcon;
		}

		var offsetVector = new Vector2(0, lastOffsetCache * -40f);
		Utils.SetScreenPosFromWorldPos(flyTextGO, ScreenRootGO, entity.Position, offsetVector);
	
		// This 4 s life, not the tween, decides when DoUpdate recycles the instance, and Reset
		// then kills any sequence still running.
		wrapper.Timer = 4f;

		if (wrapper.Sequence != null)
		{
			// Kill(true) jumps a leftover sequence to its end before the new one replaces it.
			wrapper.Sequence.Kill(true);
		}

		var seq = wrapper.Sequence = DOTween.Sequence();

		// Read after positioning, so the 140-unit rise is measured from the entity's spot.
		float originalY = flyTextGO.transform.position.y;
		var canvasGroup = flyTextGO.GetComponent<CanvasGroup>();
		// Starts invisible so a stacked text stays hidden until its delayed fade-in.
		canvasGroup.alpha = 0;

		float fadeInDelay = lastOffsetCache * 0.2f;
		float animTime = 2f;

		seq.AppendInterval(fadeInDelay);
		seq.Append(
			canvasGroup.DOFade(1, 0.5f)
				.SetEase(Ease.InOutSine)
		);
		seq.Append(
			canvasGroup.DOFade(0, animTime)
				.SetDelay(0.2f)
				.SetEase(Ease.InOutSine)
		);

		// The rise starts when the fade-in ends and runs alongside the fade-out.
		seq.Insert(fadeInDelay + 0.5f,
			flyTextGO.transform.DOMoveY(originalY + 140, animTime)
				.SetEase(Ease.InOutSine)
		);
		seq.Play();
		flyTextList.Add(wrapper);

	}
	private void UpdateFlyText(FlyTextWrapper wrapper, float dt, int index)
	{
		if (wrapper.Timer > 0)
		{
			wrapper.Timer -= dt;

			if (wrapper.Timer <= 0)
			{
				wrapper.Reset();
				flyTextPool.Push(wrapper);
				// Removing by index is valid because DoUpdate walks the list from the end.
				flyTextList.RemoveAt(index);
			}
		}
	}

}
