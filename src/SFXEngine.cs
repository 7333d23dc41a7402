/*
 * Plays a random clip from the chosen effect array when an effect id is requested, and fades menu
 * music in and out. PlaySFX maps the string id to a clip array, and for UI ids also to a dedicated
 * AudioSource, so UI sounds never cut into world sounds. Calls that pass no source fall back to
 * the AudioSource on this object. A counter that Update resets each frame caps how many effects
 * start per frame, and global on/off switches on the FX manager gate both effects and music.
 */
using UnityEngine;
using DG.Tweening;

public class SFXEngine : MonoBehaviour
{
    /// <summary>
    /// Set in Awake to the last instance that woke, so only one engine is expected per scene.
    /// </summary>
    public static SFXEngine Instance { get; private set; }

    public AudioClip[] emptySiteTapSounds;
	public AudioClip[] groundTapSounds;
	public AudioClip[] spawnedBuilding;
	public AudioClip[] spawnedVillager;
	public AudioClip[] spawnedWarrior;
	public AudioClip[] spawnedWarriorFemale;
	public AudioClip[] hitWarriorFemale;
	public AudioClip[] spawnedEnemy;
	public AudioClip[] deathScreams;
	public AudioClip[] deathScreamsWoman;
	public AudioClip[] warriorAbility;
	public AudioClip[] villagerWood;
	public AudioClip[] villagerStone;
	public AudioClip[] villagerRake;
	public AudioClip[] villagerDropItem;
	public AudioClip[] felineGrowl;
	public AudioClip[] whooshAir;
	public AudioClip[] wagonWheel;
	public AudioClip[] helicopter;
	public AudioClip[] cannon;
	public AudioClip[] gun;
	public AudioClip[] archerArrow;
	public AudioClip[] meleeSwordSounds;
    public AudioClip[] meleeSwordWhooshSounds;
	public AudioClip[] thuds;
	public AudioClip[] rockExplosions;
	public AudioClip[] footSteps;
	public AudioClip[] uiButtonClick;
	public AudioClip[] uiPopup;
	public AudioClip[] uiMessagePopup;
	public AudioClip[] uiTutorialText;
	public AudioClip gameMusic;
	public AudioClip menuMusic;

	/// <summary>
	/// Fallback source taken from this GameObject with GetComponent; it is null if the object has
	/// no AudioSource, and then effects without their own source are skipped.
	/// </summary>
	private AudioSource audioSource;
	private AudioSource musicAudioSource;
	/// <summary>
	/// The four UI sources are added in Awake, one per UI sound kind, so a button click, popup,
	/// message or tutorial sound each overlaps only with its own kind.
	/// </summary>
	private AudioSource uiButtonAudioSource;
	private AudioSource uiPopupAudioSource;
	private AudioSource uiMessageAudioSource;
	private AudioSource uiTutorialAudioSource;
	private bool isMusicPlaying = false;
    /// <summary>
    /// Counts PlaySFX calls since Update last reset it; calls beyond
    /// DebugEngine.Instance.numSFXPerFrame are dropped.
    /// </summary>
    private int sfxPerFrameCounter = 0;

    public void Awake()
    {
        Instance = this;
        sfxPerFrameCounter = 0;

		audioSource = gameObject.GetComponent<AudioSource>();

		musicAudioSource = gameObject.AddComponent<AudioSource>();
		uiButtonAudioSource = gameObject.AddComponent<AudioSource>();
		uiPopupAudioSource = gameObject.AddComponent<AudioSource>();
		uiMessageAudioSource = gameObject.AddComponent<AudioSource>();
		uiTutorialAudioSource = gameObject.AddComponent<AudioSource>();
    }

    public void PlayShootSFX(AudioSource audioSource, bool isMinion)
    {
        if (audioSource == null)
        {
            return;
        }
    }

    public void Update()
    {
        if (sfxPerFrameCounter > 0)
        {
            sfxPerFrameCounter = 0;
        }
    }
	
	/// <summary>
	/// The audioSource parameter hides the field of the same name, which is why the fallback below
	/// reads this.audioSource.
	/// </summary>
	public void PlaySFX(AudioSource audioSource, string sfxId)
    {
		if (!Context.Me.FXManager.IsSFXOn)
			return;

        // The counter grows even for ids that match no case, so unknown ids still use up the
        // per-frame budget.
        sfxPerFrameCounter++;
        if (sfxPerFrameCounter > DebugEngine.Instance.numSFXPerFrame)
        {
            return;
        }

		// Stays null when sfxId matches no case, and then nothing is played.
		AudioClip[] clips = null;
		switch (sfxId)
        {
			case "SpawnedBuilding":
				clips = spawnedBuilding;
                break;
			case "SpawnedVillager":
				clips = spawnedVillager;
                break;
			case "SpawnedWarrior":
				clips = spawnedWarrior;
                break;
			case "SpawnedWarriorFemale":
				clips = spawnedWarriorFemale;
                break;
			case "SpawnedEnemy":
				clips = spawnedEnemy;
                break;
			case "HitWarriorFemale":
				clips = hitWarriorFemale;
                break;
			case "DeathScream":
				clips = deathScreams;
                break;
			case "DeathScreamWoman":
				clips = deathScreamsWoman;
                break;
			case "VillagerWood":
				clips = villagerWood;
                break;
			case "VillagerStone":
				clips = villagerStone;
                break;
			case "VillagerRake":
				clips = villagerRake;
                break;
            case "VillagerDrop":
				clips = villagerDropItem;
                break;
			case "WarriorAbility":
				clips = warriorAbility;
                break;
			case "FelineGrowl":
				clips = felineGrowl;
                break;
			case "SFX|WhooshAir":
				clips = whooshAir;
                break;
			case "SFX|WagonWheel":
				clips = wagonWheel;
                break;
			case "SFX|Helicopter":
				clips = helicopter;
                break;
			case "SFX|Cannon":
				clips = cannon;
                break;
			case "SFX|Gun":
				clips = gun;
                break;
			case "ArcherArrowShot":
				clips = archerArrow;
                break;
			case "EmptySite":
				clips = emptySiteTapSounds;
				break;
			case "GroundTap":
				clips = groundTapSounds;
				break;
            case "MeleeSword":
				clips = meleeSwordSounds;
				break;
            case "MeleeSwordWhoosh":
				clips = meleeSwordWhooshSounds;
				break;
            case "Thud":
				clips = thuds;
				break;
			case "UIButtonClick":
				clips = uiButtonClick;
				// UI ids replace whatever source the caller passed with the dedicated UI source.
				audioSource = uiButtonAudioSource;
				break;
			case "UIPopup":
				clips = uiPopup;
				audioSource = uiPopupAudioSource;
				break;
			case "UIMessagePopup":
				clips = uiMessagePopup;
				audioSource = uiMessageAudioSource;
				break;
			case "UITutorialText":
				clips = uiTutorialText;
				audioSource = uiTutorialAudioSource;
				break;
            case "RockExplosion":
				clips = rockExplosions;
				break;
            case "SFX|FootStep":
				clips = footSteps;
				break;
        }

		if (audioSource == null)
        {
			audioSource = this.audioSource;

			if(audioSource == null)
				return;
		}

		if (clips != null)
        {
			// Random.Range with int arguments excludes the upper bound, so for 3 clips the index
			// is 0, 1 or 2.
			audioSource.PlayOneShot(clips[Random.Range(0, clips.Length)]);
		}
    }
	
	public void PlayMusic(bool play)
	{
		// Only starting music is blocked while music is switched off; a stop request still goes
		// through and fades out.
		if (!Context.Me.FXManager.IsMusicOn && play)
			return;

		if (musicAudioSource != null)
		{
			// Passing true completes any running fade first, so a fade-in cut short jumps to full
			// volume before the next fade starts.
			musicAudioSource.DOKill(true);

			// Music restarts only on a change from stopped to playing; repeated play calls leave a
			// running track alone.
			if (play && !isMusicPlaying)
			{
				musicAudioSource.clip = menuMusic;
				musicAudioSource.Play();
				// Volume is set to zero right after Play, and the fade then brings it to full over
				// 2 seconds.
				musicAudioSource.volume = 0.0f;
				musicAudioSource.DOFade(1.0f, 2.0f);
			}
			else if (!play && isMusicPlaying)
			{
				// Fading out only lowers the volume over 2 seconds; the clip is not stopped here.
				musicAudioSource.DOFade(0.0f, 2.0f);
			}
			
			isMusicPlaying = play;
		}
	}
}
