/*
 * Turns game events about one entity into Animator triggers, integers and a SpeedPercent float on
 * the entity's view object. Initialize must run first: it caches the MoveComponent and the
 * Animator from the ViewComponent. Most handlers act only when the event names this entity and the
 * view is active. Movement is written both from EntityMovementChanged and from every DoUpdate
 * through the same ProcessMovement path.
 */
using UnityEngine;

public class AnimationComponent : EntityComponentBase
{
  private Animator Animator;
  private bool IsAvailable;
  private bool HasThumbstickMoved;
  private GameObject viewGO = null;
  private MoveComponent moveComponent = null;
  private float currentSpeedPercent = 0f;
  private float speedPercentSetEndTime = 0f;
  /// <summary>
  /// A value of -1 lies outside the 0..1 range, so the first ProcessMovement always differs from it
  /// and always writes SpeedPercent.
  /// </summary>
  private float lastSpeedPercentSet = -1f;

  private enum AnimationState
  {
    Idle,
    Walking,
    Working,
  }

  private AnimationState animationState = AnimationState.Idle;

  public override void RegisterEvents()
  {
    ObserveEvent( EventId.EntityInitialized );
    ObserveEvent( EventId.EntityAboutToDeactivate );
    ObserveEvent( EventId.EntityMovementChanged );
    ObserveEvent( EventId.EntityThumbstickMoved );
	ObserveEvent( EventId.EntityWeaponReadyToFire );
	ObserveEvent( EventId.EntityDamaged );
	ObserveEvent( EventId.EntitySpecialReadyToFire );
    ObserveEvent( EventId.GameOver );
	ObserveEvent( EventId.GamePaused );
	ObserveEvent ( EventId.ResourceCollectionStateChanged );
	ObserveEvent ( EventId.ResourceCollectionActionTypeSet );
	ObserveEvent ( EventId.ResourceCollectionActionSubTypeSet );
	ObserveEvent ( EventId.VillagerHidToolsAndItems );
  }

  /// <summary>
  /// Resets the movement tracking on every activation, so a reused entity starts out idle.
  /// </summary>
  public override void Initialize()
  {
    moveComponent = Entity.Get<MoveComponent>( ComponentType.MoveComponent );
    lastSpeedPercentSet = -1f;
    animationState = AnimationState.Idle;

    viewGO = Entity.Get<ViewComponent>( ComponentType.ViewComponent ).ViewGO;
    IsAvailable = false;
    if ( viewGO != null )
    {
      Animator = viewGO.GetComponent<Animator>();
      IsAvailable = Animator != null;
    }
    HasThumbstickMoved = false;
    currentSpeedPercent = float.MaxValue;
    speedPercentSetEndTime = float.MaxValue;
  }

  public override void OnEvent( EventId eventId, GameEvent args )
  {
    // Process events common to all entities with an animator.
    if ( !IsAvailable )
	{
		// Relay this to alert the hidden animation.
		if (eventId == EventId.EntityWeaponReadyToFire)
		{
			if (args.Entity != null && args.Entity == Entity)
			{
				Context.Me.EventManager.SendEvent(EventId.AnimationEventAttackReceived, Entity);
			}
		}
		else if (eventId == EventId.EntitySpecialReadyToFire && args.Entity != null && args.Entity == Entity)
		{
			Context.Me.EventManager.SendEvent(EventId.AnimationEventSpecialAttackReceived, Entity);
		}
      return;
    }

    switch ( eventId )
    {
		case EventId.EntityInitialized:
		case EventId.VillagerHidToolsAndItems:
			// The reset trigger fires only when the entity stands still and is visible, so it
			// never cuts into the walk blend.
			if (args.Entity != null && args.Entity == Entity && IsViewGOVisible() && !EntityUtils.IsMoving(Entity) && EntityUtils.IsEntityVisible(Entity))
			{
				Animator.SetTrigger("Reset");
			}
			break;

      case EventId.EntityAboutToDeactivate:
        if ( args.Entity != null && args.Entity == Entity && IsViewGOVisible() && EntityUtils.IsEntityVisible( Entity ) )
        {
			Animator.SetTrigger("Death");
		}
        break;

      case EventId.EntityMovementChanged:
        {
          Entity movingEntity = args.Entity;
          if ( movingEntity != null && ( movingEntity == Entity ) )
          {
            ProcessMovement( 0.0f );
          }
        }
        break;

      case EventId.EntityThumbstickMoved:
        if ( args.Entity != null && args.Entity == Entity )
        {
          // Any non-zero stick vector counts as moving and drives SpeedPercent toward 1, even
          // before the MoveComponent reports motion.
          HasThumbstickMoved = ( args.Vector3Value != Vector3.zero );
        }
        break;

		case EventId.EntityWeaponReadyToFire:
			if (args.Entity != null && args.Entity == Entity && IsViewGOVisible() && !EntityUtils.IsMoving(Entity) && EntityUtils.IsEntityVisible(Entity))
			{
				Animator.SetTrigger("Attack");
			}
			break;

    case EventId.EntityDamaged:
      if (args.Entity != null && args.Entity == Entity && IsViewGOVisible() && !EntityUtils.IsMoving(Entity) && EntityUtils.IsEntityVisible(Entity) && EntityUtils.IsCharacter(Entity))
      {
        Animator.SetTrigger("Hit");
      }
      break;

		case EventId.EntitySpecialReadyToFire:
			if (args.Entity != null && args.Entity == Entity && IsViewGOVisible() && !EntityUtils.IsMoving(Entity) && EntityUtils.IsEntityVisible(Entity))
			{
				Animator.SetTrigger("SpecialAttack");
			}
			break;

		case EventId.GamePaused:
			break;

      case EventId.GameOver:
        // Zeroes SpeedPercent directly, without smoothing, so characters stop walking when the
        // game ends.
        if ( IsAvailable && EntityUtils.IsEntityVisible( Entity ) && IsViewGOVisible() )
        {
          Animator.SetFloat ( "SpeedPercent", 0f );
        }
        break;
		case EventId.ResourceCollectionStateChanged:
			// The event's string is used as the trigger name itself. An empty or null string is
			// skipped, so no empty trigger is set.
			if (args.Entity != null && args.Entity == Entity && IsViewGOVisible() && !string.IsNullOrEmpty(args.StringValue))
			{
				Animator.SetTrigger(args.StringValue);
			}
			break;
		case EventId.ResourceCollectionActionTypeSet:
			if (args.Entity != null && args.Entity == Entity && IsViewGOVisible())
			{
				Animator.SetInteger("ActionType", args.IntValue);
			}
			break;

		case EventId.ResourceCollectionActionSubTypeSet:
			if (args.Entity != null && args.Entity == Entity && IsViewGOVisible())
			{
				Animator.SetInteger("ActionSubType", args.IntValue);
			}
			break;
    }
  }

  private bool IsViewGOVisible()
  {
    // Checks only the view's own active flag, not its parents'. IsAvailable is tested first, so
    // viewGO is not read when no Animator was found.
    return IsAvailable && viewGO.activeSelf;
  }

  public override void DoUpdate( float dt )
  {
    ProcessMovement( dt );
  }

  /// <summary>
  /// Moves SpeedPercent toward 1 while moving or steering and toward 0 otherwise. SpeedPercent is
  /// written only when the target differs by more than 0.001 from the last value written, so an
  /// idle entity makes no Animator calls each frame. The velocity starts at zero on every call, and
  /// dt is used as the smoothing time. A call from EntityMovementChanged passes 0, which leaves no
  /// time to spread the change. Example: starting from -1 with target 0, any negative result is
  /// clamped to 0 and stored, and later frames then match and skip.
  /// </summary>
  private void ProcessMovement( float dt )
  {
    if ( IsAvailable && Entity.GO.activeSelf && viewGO.activeSelf )
    {
      float targetSpeedPercent = ( moveComponent.IsMoving || HasThumbstickMoved ) ? 1f : 0f;
      float speedVelocity = 0f;

      if ( !Utils.IsEqual( targetSpeedPercent, lastSpeedPercentSet, 0.001f ) )
      {
        targetSpeedPercent = Mathf.SmoothDamp( lastSpeedPercentSet, targetSpeedPercent, ref speedVelocity, dt );
        targetSpeedPercent = Mathf.Clamp01( targetSpeedPercent );
        Animator.SetFloat( "SpeedPercent", targetSpeedPercent );
        lastSpeedPercentSet = targetSpeedPercent;
      }
    }
  }

  private void SetAnimationState( AnimationState animationState )
  {
    this.animationState = animationState;
  }
}
