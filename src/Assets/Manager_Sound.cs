/*
 * Keeps one shared sound player that plays background music and sound effects on AudioSources it
 * adds to its own GameObject. Instance creates that object on first use; Awake builds two looping
 * music sources, a pool for firing sounds and one source for other effects, then SoundInit fills
 * two tables: clips keyed by name for one-shot playback, and dedicated sources for sounds that
 * must not overlap themselves. PlayBGM and PlayBGMNoFade load music on demand and cache it, and
 * Update keeps the current music source in step with the sound option and the static pause flag
 * every frame.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

public class Manager_Sound : MonoBehaviour 
{
//----- Variables Member -----
	public AudioSource audioSource1;
	/// <summary>
	/// Second music source; PlayBGM swaps it with audioSource1, so which component each field
	/// points at changes on every track change.
	/// </summary>
	private AudioSource audioSource2;
	
	/// <summary>
	/// Music clips cached by name after their first Resources load from Sound/BGM, so each track is
	/// loaded once.
	/// </summary>
	private Dictionary<string, AudioClip> audioClipMap = null;
	// 추가
	private Dictionary<string, AudioClip> audioClipSoundMap = null;
	/// <summary>
	/// Sources made by InstanceSoundMap, one per name and each holding its own clip;
	/// EffectSourceStart uses them so a sound cannot restart while it is still playing.
	/// </summary>
	private Dictionary<string, AudioSource> audioSourceSoundMap = null;
	
	/// <summary>
	/// Pool of sources for firing sounds, cycled by NowSoundClip; Awake appends MaxSoundClip new
	/// sources to whatever the list already holds.
	/// </summary>
	public List<AudioSource> m_AudioFireClipList = null;
	public AudioSource m_AudioelseClip = null;
    /// <summary>
    /// Index of the next pool source FireEffectStart plays on, kept in the range 0 to MaxSoundClip
    /// - 1.
    /// </summary>
    private int NowSoundClip = 0;

    //----- Properties -----	
    private static Manager_Sound sInstance = null;
    /// <summary>
    /// Only this getter sets sInstance; on first access it creates a GameObject with this
    /// component, and because AddComponent runs Awake at once, the returned manager already has its
    /// sources and tables.
    /// </summary>
    public static Manager_Sound Instance
    {
		get
        {
            if (sInstance == null)
            {
                GameObject go = new GameObject("_BGMManager");
                sInstance = go.AddComponent<Manager_Sound>();
            }

            return sInstance;
        }
	}
    
    /// <summary>
    /// Volume applied to the music source by PlayBGM and by Update when none of its other branches
    /// apply.
    /// </summary>
    [Range(0.0f, 0.5f)]
    private float masterVolume = 0.5f;
	public float crossFadeTime = 0.01f;
	/// <summary>
	/// Size of the firing pool; with 1, every firing sound goes to the same source.
	/// </summary>
	private int MaxSoundClip = 1;
	
	/// <summary>
	/// Static, so every caller shares it; while true, Update pauses the music every frame.
	/// StopSound sets it and PlayBGM clears it.
	/// </summary>
	public static bool IsBGMPause = false;
    
    //----- Member Functions -----
	void Awake()
	{        
        // Needs a camera tagged MainCamera at this point, otherwise Camera.main is null and this
        // line throws.
        transform.position = Camera.main.transform.position;
        audioSource1 = gameObject.AddComponent<AudioSource>();
        audioSource1.loop = true;
        audioSource2 = gameObject.AddComponent<AudioSource>();
        audioSource2.loop = true;

        // A spatialBlend of 0 makes both music sources fully 2D, so their position has no effect
        // on how loud they are.
        audioSource1.spatialBlend = 0;
        audioSource2.spatialBlend = 0;

		audioSource1.Stop();
		audioSource2.Stop();

		// 임시
		audioClipMap = new Dictionary<string, AudioClip>();
		
		// 추가
		audioClipSoundMap = new Dictionary<string, AudioClip>();
		audioSourceSoundMap = new Dictionary<string, AudioSource>();
		// A list assigned in the inspector is kept and extended rather than replaced.
		if(m_AudioFireClipList == null)
		{
			m_AudioFireClipList = new List<AudioSource>();
		}
		AudioSource audiosource = null;
		for(int i = 0; i < MaxSoundClip; ++i)
		{
			audiosource = CreateAudioSource();
			m_AudioFireClipList.Add(audiosource);
		}
		// Reuses an inspector-assigned source if there is one; this is the only source
		// ElseEffectStart plays on.
		if(m_AudioelseClip == null)
		{
			m_AudioelseClip = gameObject.AddComponent<AudioSource>();
		}
		// Must run after the dictionaries above exist, since SoundInit adds to them.
		SoundInit();
	}
	
	/// <summary>
	/// Adds a fresh AudioSource with default settings to this GameObject.
	/// </summary>
	AudioSource CreateAudioSource()
	{
		AudioSource audiosource;
		audiosource = gameObject.AddComponent<AudioSource>();
		return audiosource;
	}
	
	// Sound Init
	void SoundInit()
	{
		// 진군
		InstanceSoundMap("So_Pt_Mov_001", true);
		InstanceSoundMap("So_Pt_Mov_002", true);
		
		// 전차 공격
		audioClipSoundMap.Add("So_Pt_Tr_Atk_001", Resources.Load("Sound/fx/So_Pt_Tr_Atk_001") as AudioClip);
		// Dictionary.Add throws on a repeated key, so each name may appear only once across
		// SoundInit; Resources.Load with as yields null for a missing asset, and that null is
		// stored and still passes the ContainsKey checks.
		audioClipSoundMap.Add("So_Pt_Tr_Atk_002", Resources.Load("Sound/fx/So_Pt_Tr_Atk_002") as AudioClip);
		audioClipSoundMap.Add("So_Pt_Tr_Atk_003", Resources.Load("Sound/fx/So_Pt_Tr_Atk_003") as AudioClip);
		audioClipSoundMap.Add("So_Pt_Tr_Atk_004", Resources.Load("Sound/fx/So_Pt_Tr_Atk_004") as AudioClip);
		audioClipSoundMap.Add("So_Pt_Tr_Atk_005", Resources.Load("Sound/fx/So_Pt_Tr_Atk_005") as AudioClip);
		audioClipSoundMap.Add("So_Pt_Tr_Atk_006", Resources.Load("Sound/fx/So_Pt_Tr_Atk_006") as AudioClip);
		
		// 기관총 공격
		audioClipSoundMap.Add("So_Pt_Mg_Atk_001", Resources.Load("Sound/fx/So_Pt_Mg_Atk_001") as AudioClip);
		
		// 전차파괴
		audioClipSoundMap.Add("So_Pt_Deh_001", Resources.Load("Sound/fx/So_Pt_Deh_001") as AudioClip);

		// 전차 피격
		audioClipSoundMap.Add("So_Pt_Hit_001", Resources.Load("Sound/fx/So_Pt_Hit_001") as AudioClip);

		// 폭탄 폭발
		audioClipSoundMap.Add("So_Un_Aid_0001_Atk_001", Resources.Load("Sound/fx/So_Un_Aid_0001_Atk_001") as AudioClip);
		audioClipSoundMap.Add("So_Un_Aid_0001_Hit_001", Resources.Load("Sound/fx/So_Un_Aid_0001_Hit_001") as AudioClip);
		audioClipSoundMap.Add("So_Un_Aid_0001_Hit_002", Resources.Load("Sound/fx/So_Un_Aid_0001_Hit_002") as AudioClip);
		audioClipSoundMap.Add("So_Un_Aid_0001_Hit_003", Resources.Load("Sound/fx/So_Un_Aid_0001_Hit_003") as AudioClip);
		
		// 승리
		audioClipSoundMap.Add("So_Victory", Resources.Load("Sound/fx/So_Victory") as AudioClip);
		// 패배
		audioClipSoundMap.Add("So_Defeat", Resources.Load("Sound/fx/So_Defeat") as AudioClip);
		// 보스
		audioClipSoundMap.Add("So_BossWarning", Resources.Load("Sound/fx/So_BossWarning") as AudioClip);
		// 보물 획득
		audioClipSoundMap.Add("So_GetCoin", Resources.Load("Sound/fx/So_GetCoin") as AudioClip);
		// 아이템 획득
		audioClipSoundMap.Add("So_GetItem", Resources.Load("Sound/fx/So_GetItem") as AudioClip);
		// 레벨 업
		audioClipSoundMap.Add("So_LevelUp", Resources.Load("Sound/fx/So_LevelUp") as AudioClip);
		// 버튼
		audioClipSoundMap.Add("So_Bt_01", Resources.Load("Sound/fx/So_Bt_01") as AudioClip);
		audioClipSoundMap.Add("So_Bt_02", Resources.Load("Sound/fx/So_Bt_02") as AudioClip);
		// 경고
		audioClipSoundMap.Add("So_Warning", Resources.Load("Sound/fx/So_Warning") as AudioClip);

		// 유닛 힐
		InstanceSoundMap("So_Un_Aid_0002_Mov", true);
		
		
		// 사망시 보이스
		// 몽크
		InstanceSoundMap("So_Un_Lu_01_Mov_001", true);
		
		// 마녀
		InstanceSoundMap("So_Un_Lu_02_Mov_001", true);
		
		// 드래곤
		InstanceSoundMap("So_Un_Pa_03_Mov_001", true);
		InstanceSoundMap("So_Un_Pa_03_Mov_002", true);
		InstanceSoundMap("So_Un_Pa_03_Mov_003", true);
		
		// 전차 공격
		// 중딜
		audioClipSoundMap.Add("So_Un_He_Atk_001", Resources.Load("Sound/fx/So_Un_He_Atk_001") as AudioClip);
		audioClipSoundMap.Add("So_Un_He_Atk_002", Resources.Load("Sound/fx/So_Un_He_Atk_002") as AudioClip);
		audioClipSoundMap.Add("So_Un_He_Atk_003", Resources.Load("Sound/fx/So_Un_He_Atk_003") as AudioClip);

		// 전차파괴
		// 중딜
		audioClipSoundMap.Add("So_Un_He_Deh_001", Resources.Load("Sound/fx/So_Un_He_Deh_001") as AudioClip);
		audioClipSoundMap.Add("So_Un_He_Deh_002", Resources.Load("Sound/fx/So_Un_He_Deh_002") as AudioClip);
		audioClipSoundMap.Add("So_Un_He_Deh_003", Resources.Load("Sound/fx/So_Un_He_Deh_003") as AudioClip);
		audioClipSoundMap.Add("So_Un_He_Deh_004", Resources.Load("Sound/fx/So_Un_He_Deh_004") as AudioClip);
		audioClipSoundMap.Add("So_Un_He_Deh_005", Resources.Load("Sound/fx/So_Un_He_Deh_005") as AudioClip);
		audioClipSoundMap.Add("So_Un_He_Deh_006", Resources.Load("Sound/fx/So_Un_He_Deh_006") as AudioClip);
		audioClipSoundMap.Add("So_Un_He_Deh_007", Resources.Load("Sound/fx/So_Un_He_Deh_007") as AudioClip);
		// 넥소
		audioClipSoundMap.Add("So_Un_Ob_Deh_001", Resources.Load("Sound/fx/So_Un_Ob_Deh_001") as AudioClip);
		// 몽크
		audioClipSoundMap.Add("So_Un_Ob_01_Deh_001", Resources.Load("Sound/fx/So_Un_Ob_01_Deh_001") as AudioClip);
		audioClipSoundMap.Add("So_Un_Ob_01_Deh_002", Resources.Load("Sound/fx/So_Un_Ob_01_Deh_002") as AudioClip);
		// 독심 마녀
		audioClipSoundMap.Add("So_Un_Pa_02_Deh_001", Resources.Load("Sound/fx/So_Un_Pa_02_Deh_001") as AudioClip);
		audioClipSoundMap.Add("So_Un_Pa_02_Deh_002", Resources.Load("Sound/fx/So_Un_Pa_02_Deh_002") as AudioClip);
		audioClipSoundMap.Add("So_Un_Pa_02_Deh_003", Resources.Load("Sound/fx/So_Un_Pa_02_Deh_003") as AudioClip);
		audioClipSoundMap.Add("So_Un_Pa_02_Deh_004", Resources.Load("Sound/fx/So_Un_Pa_02_Deh_004") as AudioClip);
		audioClipSoundMap.Add("So_Un_Pa_02_Deh_005", Resources.Load("Sound/fx/So_Un_Pa_02_Deh_005") as AudioClip);
		audioClipSoundMap.Add("So_Un_Pa_02_Deh_006", Resources.Load("Sound/fx/So_Un_Pa_02_Deh_006") as AudioClip);
		audioClipSoundMap.Add("So_Un_Pa_02_Deh_007", Resources.Load("Sound/fx/So_Un_Pa_02_Deh_007") as AudioClip);
		// 드래곤
		audioClipSoundMap.Add("So_Un_Pa_03_Deh_001", Resources.Load("Sound/fx/So_Un_Pa_03_Deh_001") as AudioClip);
		audioClipSoundMap.Add("So_Un_Pa_03_Deh_002", Resources.Load("Sound/fx/So_Un_Pa_03_Deh_002") as AudioClip);
		audioClipSoundMap.Add("So_Un_Pa_03_Deh_003", Resources.Load("Sound/fx/So_Un_Pa_03_Deh_003") as AudioClip);
		audioClipSoundMap.Add("So_Un_Pa_03_Deh_004", Resources.Load("Sound/fx/So_Un_Pa_03_Deh_004") as AudioClip);
		audioClipSoundMap.Add("So_Un_Pa_03_Deh_005", Resources.Load("Sound/fx/So_Un_Pa_03_Deh_005") as AudioClip);
		audioClipSoundMap.Add("So_Un_Pa_03_Deh_006", Resources.Load("Sound/fx/So_Un_Pa_03_Deh_006") as AudioClip);
		audioClipSoundMap.Add("So_Un_Pa_03_Deh_007", Resources.Load("Sound/fx/So_Un_Pa_03_Deh_007") as AudioClip);
		audioClipSoundMap.Add("So_Un_Pa_03_Deh_008", Resources.Load("Sound/fx/So_Un_Pa_03_Deh_008") as AudioClip);
		audioClipSoundMap.Add("So_Un_Pa_03_Deh_009", Resources.Load("Sound/fx/So_Un_Pa_03_Deh_009") as AudioClip);
		audioClipSoundMap.Add("So_Un_Pa_03_Deh_010", Resources.Load("Sound/fx/So_Un_Pa_03_Deh_010") as AudioClip);
		audioClipSoundMap.Add("So_Un_Pa_03_Deh_011", Resources.Load("Sound/fx/So_Un_Pa_03_Deh_011") as AudioClip);
		audioClipSoundMap.Add("So_Un_Pa_03_Deh_012", Resources.Load("Sound/fx/So_Un_Pa_03_Deh_012") as AudioClip);
		// 황제
		audioClipSoundMap.Add("So_Un_Lu_01_Deh_003", Resources.Load("Sound/fx/So_Un_Lu_01_Deh_003") as AudioClip);
		audioClipSoundMap.Add("So_Un_Lu_01_Deh_004", Resources.Load("Sound/fx/So_Un_Lu_01_Deh_004") as AudioClip);

		audioClipSoundMap.Add("So_Un_Lu_02_Deh_001", Resources.Load("Sound/fx/So_Un_Lu_02_Deh_001") as AudioClip);

		audioClipSoundMap.Add("So_Un_Lu_03_Deh_002", Resources.Load("Sound/fx/So_Un_Lu_03_Deh_002") as AudioClip);

		audioClipSoundMap.Add("So_Un_Lu_04_Deh_001", Resources.Load("Sound/fx/So_Un_Lu_04_Deh_001") as AudioClip);

		// 양치기
		audioClipSoundMap.Add("So_Un_Bo_Deh_001", Resources.Load("Sound/fx/So_Un_Bo_Deh_001") as AudioClip);
	}
	
	// Sound 객체 Instance
	void InstanceSoundMap(string SoundName, bool IsFX)
	{
		// Each call adds one more AudioSource component, so each name gets its own source.
		AudioSource audioSource = gameObject.AddComponent<AudioSource>();
		
		// The asset name doubles as the dictionary key, so callers pass the file name found under
		// Sound/fx.
		audioSource.clip = Resources.Load("Sound/fx/"+SoundName) as AudioClip;

		audioSource.volume = 1;
		
		// Throws if the same name is registered twice.
		audioSourceSoundMap.Add(SoundName, audioSource);
	}
	
	void Start()
	{
	}

	/// <summary>
	/// Checks run in a fixed order each frame: the pause flag first, then stopping when the sound
	/// option is off, then starting playback when the option is on but the source is not playing,
	/// and only when none of these apply, resetting the volume to masterVolume. So while the option
	/// is on and the flag is clear, a music source that is not playing is started again on the next
	/// frame.
	/// </summary>
	void Update()
    {
        if(IsBGMPause)
        {
            audioSource1.Pause();
        }
        else if(Manager_PlayerPrefs.Instance.OptionSound == false && audioSource1.isPlaying == true)
        {
            audioSource1.Stop();
        }
        else if (Manager_PlayerPrefs.Instance.OptionSound == true && audioSource1.isPlaying == false)
        {
            audioSource1.Play();
        }
        else
        {
            audioSource1.volume = masterVolume;
        }

	}

    /// <summary>
    /// Loads and caches the clip like PlayBGM, but only assigns it to the current music source,
    /// with no swap and no Play call; Update starts playback on a later frame when the sound option
    /// is on and the source is not playing. An unknown name returns with nothing changed.
    /// </summary>
    public void PlayBGMNoFade(string bgmName)
    {
        if (!audioClipMap.ContainsKey(bgmName))
        {
            AudioClip clip = Resources.Load("Sound/BGM/" + bgmName) as AudioClip;
            if (clip == null)
                return;
            audioClipMap.Add(bgmName, clip);
        }
        audioSource1.clip = audioClipMap[bgmName];
    }

	/// <summary>
	/// Stops the current source, swaps the two music sources and plays the new clip at masterVolume
	/// on the one that was idle, leaving the stopped source in audioSource2. If the clip cannot be
	/// loaded it returns after the stop, so the music stays stopped and the pause flag is left as
	/// it was.
	/// </summary>
	public void PlayBGM(string bgmName)
	{
		Instance.audioSource1.Stop();
		
		if(!audioClipMap.ContainsKey(bgmName))
        {
			AudioClip clip = Resources.Load("Sound/BGM/"+bgmName) as AudioClip;
            if(clip == null)
            return;
			audioClipMap.Add(bgmName, clip);
		}
		
		// Crossfade
		AudioSource tempSource = audioSource1;
		audioSource1 = audioSource2;
		audioSource2 = tempSource;
		
		audioSource1.clip = audioClipMap[bgmName];
        audioSource1.volume = masterVolume;
		audioSource1.Play();
		
		// Clearing the flag lets Update stop pausing the new track.
		IsBGMPause = false;
	}
	
	/// <summary>
	/// Plays a one-shot clip on the firing pool, moving to the next pool source on each call;
	/// unknown names are printed and skipped.
	/// </summary>
	public void FireEffectStart(string Effectname)
	{
		// 사운드 셋팅이 되어있지 않으면 리턴
		if(Manager_PlayerPrefs.Instance.OptionEffect == false)
			return;
		if(Effectname == "n/a")
			return;
		if(audioClipSoundMap.ContainsKey(Effectname))
		{
			// 발사음은 발사용 소스를 돌아가며 플레이
			m_AudioFireClipList[NowSoundClip].PlayOneShot(audioClipSoundMap[Effectname]);
			// Wraps the index around the pool: with MaxSoundClip 1, (0 + 1) % 1 = 0, so every call
			// uses source 0; with a pool of 3 the order would be 0, 1, 2, 0.
			NowSoundClip = (NowSoundClip + 1) % MaxSoundClip;
		}
		else
		{
			print("발사 사운드 로딩 실패 : " + Effectname);
		}
	}
	
	/// <summary>
	/// Plays a one-shot clip on the single shared source after setting that source's pitch from the
	/// difficulty, so sounds play faster and higher on harder settings.
	/// </summary>
	public void ElseEffectStart(string Effectname)
	{
		// 사운드 셋팅이 되어있지 않으면 리턴
		if(Manager_PlayerPrefs.Instance.OptionEffect == false)
			return;
		if(Effectname == "n/a")
			return;
		if(audioClipSoundMap.ContainsKey(Effectname))
		{
			// Easy plays at 1, normal at 1.15, hard at 1.3 and infinity at 1.35; any other value
			// leaves the pitch as last set.
			switch(Manager_PlayerPrefs.Instance.Difficulty)
			{
			case Manager_PlayerPrefs.DIFFICULTY.DIFFICULTY_EASY :
				m_AudioelseClip.pitch = 1f;
				break;
			case Manager_PlayerPrefs.DIFFICULTY.DIFFICULTY_NORMAL :
				m_AudioelseClip.pitch = 1.15f;
				break;
			case Manager_PlayerPrefs.DIFFICULTY.DIFFICULTY_HARD :
				m_AudioelseClip.pitch = 1.3f;
				break;
			case Manager_PlayerPrefs.DIFFICULTY.DIFFICULTY_INFINITY :
				m_AudioelseClip.pitch = 1.35f;
				break;
			}
			// 사운드 플레이
			m_AudioelseClip.PlayOneShot(audioClipSoundMap[Effectname]);
		}
		else
		{
			print("단일 사운드 로딩 실패 : " + Effectname);
		}
	}
	
	/// <summary>
	/// Plays one of the dedicated sources made by InstanceSoundMap; a call while that sound is
	/// still playing does nothing, so it is never stacked or restarted. Names registered only as
	/// clips are not found here and are printed.
	/// </summary>
	public void EffectSourceStart(string Effectname)
	{
		// 사운드 셋팅이 되어있지 않으면 리턴
		if(Manager_PlayerPrefs.Instance.OptionEffect == false)
			return;
		if(Effectname == "n/a")
			return;
		if(audioSourceSoundMap.ContainsKey(Effectname))
		{
			// 사운드 플레이
			if(audioSourceSoundMap[Effectname].isPlaying == false)
			{
				audioSourceSoundMap[Effectname].Play();
			}
		}
		else
		{
			print("반복 사운드 로딩 실패 : " + Effectname);
		}
	}
	
	// 사운드 OFF
	public void StopSound()
	{
		// Pauses rather than stops; because IsBGMPause is static and checked first in Update, the
		// music stays paused until PlayBGM clears the flag.
		IsBGMPause = true;
		audioSource1.Pause();
	}
}
