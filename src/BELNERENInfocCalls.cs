/*
 * Each public event method fills a new Dictionary<string, string> with values turned to text and
 * passes it to BELNERENProvider.SendEvent under an event-name constant; all but DancingBallPublic
 * add an "uptime" field from getUnixTimestamp. Enum arguments go out by member name through
 * ToString(), such as "watch_video_click", not by number. GameShowStart and GameShowClose share
 * the static startTime and newUserFlag, so a close event carries a real duration only after a
 * start in the same run. The first-launch flag, first install time, per-level retry counts and
 * session ID persist across runs in PlayerPrefs through GameDataManager.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

/// <summary>
/// Static helpers that build one analytics event each as a string dictionary and pass it to
/// BELNERENProvider.SendEvent under one of the event names below.
/// </summary>
internal static class BELNERENInfocCalls
{
	#region EventName
	/// <summary>
	/// Each constant is the event name handed to SendEvent by one group of methods below, so
	/// changing a string changes the name under which that event is recorded.
	/// </summary>
	public const string DANCINGBALL_GAMES_ACTIVE       = "dancingball_games_active";
	public const string DANCINGBALL_GAMES_GAMESHOW      = "dancingball_games_gameshow";
	public const string DANCINGBALL_GAMES_PUBLIC        = "dancingball_games_public";
	public const string DANCINGBALL_GAMES_LEVELNUM      = "dancingball_games_levelnum";
	public const string DANCINGBALL_GAMES_COMPLETE      = "dancingball_games_complete";
	public const string DANCINGBALL_GAMES_UNLOCK        = "dancingball_games_unlock";
	public const string DANCINGBALL_GAMES_GETLIFE       = "dancingball_games_getlife";
	public const string DANCINGBALL_GAMES_GETDIAMONDS   = "dancingball_games_getdiamonds";
	public const string DANCINGBALL_GAMES_SKINS         = "dancingball_games_skins";
	public const string DANCINGBALL_GAMES_MISSON        = "dancingball_games_misson";
	public const string DANCINGBALL_GAMES_REVIVE        = "dancingball_games_revive";
	public const string DANCINGBALL_GAMES_PURCHASE      = "dancingball_games_purchase";
	public const string DANCINGBALL_GAMES_ADS		    = "dancingball_games_ads";
	public const string DANCINGBALL_GAMES_CURRENCYCIRCULATION = "dancingball_games_currencycirculation";
	public const string DANCINGBALL_GAMES_MAINMENU      = "dancingball_games_mainmenu";
	
	#endregion
	
	#region InfoValues
	//dancingball_games_gameshow
	public enum GameShowMode
	{
		/// <summary>
		/// Both members reach the event as their names in the "type1" field:
		/// GameShowMode.start.ToString() gives "start", so renaming a member changes the data sent
		/// while renumbering it changes nothing here.
		/// </summary>
		start = 1,
		close = 2,
	};
	//dancingball_games_getlife
	public enum GetLivesSource
	{
		main_page = 1,
		begin_level = 2,
	};
	public enum GetLivesAction
	{
		/// <summary>
		/// Sent as the "action" field of GetLives, so display_interface goes out as the text
		/// "display_interface".
		/// </summary>
		display_interface = 1,
		close_click = 2,
		watch_video_click = 3,
		pack_50_balls_click = 4,
		pack_infinite_click = 5,
	};

	
	//dancingball_games_getdiamonds
	public enum GetDiamondsSource
	{
		/// <summary>
		/// GetDiamonds sends one of these as "source" and one GetDiamondsAction as "action", both
		/// by member name.
		/// </summary>
		main_page = 1,
		lives_page = 2,
		mission_page = 3,
		skin_page = 4,
		result_page = 5,
	};
	public enum GetDiamondsAction
	{
		display_interface = 1,
		return_click = 2,
		small_diamond_box_click = 3,
		medium_diamond_box_click = 4,
		large_diamond_box_click = 5,
	};
	//dancingball_games_revive
	public enum ReviveAction
	{
		arrive_checkpoint = 1,          //到达紫点，弹出伪弹窗
		display_interface = 2,          //血量不为0，弹出弹窗
		/// <summary>
		/// Revive sends the chosen member by name under "action", next to the revive_time integer.
		/// </summary>
		close_btn = 3,
		continue_btn = 4,

	};
	//dancingball_games_misson
	public enum MissionsSystemScene
	{
		main_page = 1,
		result_page = 2,
		enter_at_result_page = 3,
		pause_scene = 4,              
	};
	public enum MissionsSystemComplete
	{
		/// <summary>
		/// MissionsSystem sends the member name, so complete_2 reaches the event as the text
		/// "complete_2", not "2".
		/// </summary>
		complete_0 = 0,
		complete_1 = 1,
		complete_2 = 2,
		complete_3 = 3,
		complete_4 = 4,
	};
	public enum MissionsSystemAction
	{
		display_interface = 1,
		collect_diamond = 2,
		skip_mission = 3,
		open_chest = 4,
	};
	
	//dancingball_games_unlock
	public enum LevelUnlockScene
	{
		/// <summary>
		/// Sent by name as the "scene" field of LevelUnlock.
		/// </summary>
		next_classical_mode = 1,
		dark_mode = 2,
	};
	public enum LevelUnlockAction
	{
		display_interface = 1,
		unlock_temporary_click = 2,   //上线时默认是未解锁显示临时解锁
		unlock_by_finish_level = 3,
	};
	
	//	dancingball_games_purchase
	public enum PurchaseItem
	{
		/// <summary>
		/// A zero-valued member such as empty is the enum's default, so an unassigned PurchaseItem
		/// variable sends "empty".
		/// </summary>
		empty = 0,
		lives_50 = 1,
		lives_inf = 2,
		small_diamond_pack = 3,
		medium_diamond_pack = 4,
		large_diamond_pack = 5,
		ball_skin = 6,   
		hat_skin = 7,
	};
	public enum PurchaseAction
	{
		display = 1,
		click = 2,
		success = 3,
		fail = 4,
	};

	//dancingball_games_ads
	public enum AdsScene
	{
		/// <summary>
		/// As with PurchaseItem, empty is the default value of this enum and of the two below.
		/// </summary>
		empty = 0,
		end_of_level = 1,
		temp_unlock_level = 2,
		get_free_hp = 3,
		revive = 4,
		skip_mission = 5,
	};
	public enum AdsType
	{
		empty = 0,
		interstitial = 1,
		reward_video = 2,
	};
	public enum AdsAction
	{
		empty = 0,
		ad_request = 1,//发送广告请求前触发；如果使用中介，则在Mediation.PreLoadAd()方法之前
		ad_available = 2,//广告请求发送成功且广告可用时（do_cache之前）
		succes_show = 3,//广告展示成功之后
		fail_show = 4,//开屏广告展示失败之后
		click_add = 5,
		belated_ads_scene = 6,//广告场景与触发时的场景不一样
	};
	
	//dancingball_games_currencycirculation
	public enum CurrencyCirculationAction
	{
		/// <summary>
		/// CurrencyCirculation always writes both produce_source and consume_source, so none gives
		/// the field that does not fit the action a value to send.
		/// </summary>
		none = 0,
		produce = 1,
		consume = 2,
	};
	public enum CurrencyCirculationProduceSource
	{
		none = 0,
		old_gamers = 1,
		level_achievement = 2,
		diamond_in_level = 3,
		mission_finish = 4,
		four_mission_finish = 5,
		diamond_packPurchase = 6,
	};
	public enum CurrencyCirculationConsumeSource
	{
		none = 0,
		purchase_ball = 1,
		purchase_hat = 2,
	};
	//dancingball_games_mainmenu
	public enum MainMenuAction
	{
		/// <summary>
		/// Each main-menu method sets one of the two fields to a real value and the other to none:
		/// the six top-level clicks fill "action" and the six settings clicks fill
		/// "setting_action".
		/// </summary>
		none = 0,
		levels = 1,
		skins = 2,
		lives = 3,
		diamonds = 4,
		missions = 5,
		setting = 6,
	};
	
	public enum MainMenuSettingsAction
	{
		none = 0,
		restorePurchase = 1,
		music = 2,
		sounds = 3,
		language = 4,
		leaderboards = 5,
		tutorial = 6,
	};



	#endregion 

	#region CMPFN

	/// <summary>
	/// Static, so one value is shared by every caller for the life of the process; each starts at
	/// main_page.
	/// </summary>
	public static GetLivesSource getLivesSource = GetLivesSource.main_page;
	public static GetDiamondsSource getDiamondsSource = GetDiamondsSource.main_page;
	public static MissionsSystemScene missionsSystemScene = MissionsSystemScene.main_page;
	
	/// <summary>
	/// Local start time of the current show, written by GameShowStart and read by GameShowClose;
	/// before any GameShowStart it holds default(DateTime), so GameShowStart has to run first.
	/// </summary>
	static DateTime startTime;
	//获取事件开始的时间戳
	private static int getUnixTimestamp()
	{
		// Whole seconds since the Unix epoch in UTC; the cast to int truncates, so 90.9 elapsed
		// seconds gives 90.
		return (int)(DateTime.UtcNow - epochStart).TotalSeconds;
	}
	
	/// <summary>
	/// Both sides of the subtraction in getUnixTimestamp are UTC values, so the result carries no
	/// local time-zone offset.
	/// </summary>
	static DateTime epochStart = new DateTime(1970, 1, 1, 0, 0, 0, System.DateTimeKind.Utc);

	public static void ServiceActive()
	{
		// Dictionary.Add throws ArgumentException on a repeated key, so each method here must add
		// every field name once.
		Dictionary<string, string> dic = new Dictionary<string, string>();
		dic.Add("uptime", getUnixTimestamp().ToString());
		BELNERENProvider.SendEvent(DANCINGBALL_GAMES_ACTIVE,dic);
	}




	/// <summary>
	/// Holds the first-play flag read by GameShowStart so GameShowClose reports the same value; it
	/// stays 0 until GameShowStart runs.
	/// </summary>
	static int newUserFlag;
	public static void GameShowStart()
	{
		startTime = DateTime.Now;
		
		// Reading before writing is what makes the flag work: the key defaults to 1 when absent,
		// so the first launch reads 1, then 0 is stored and every later launch reads 0. Swapping
		// the two lines would always report 0.
		newUserFlag = GameDataManager.PlayerPrefsGetInt("FirstStartApp", 1);
		GameDataManager.PlayerPrefsSetInt("FirstStartApp", 0);
		
		Dictionary<string, string> dic = new Dictionary<string, string>();
		dic.Add("uptime",getUnixTimestamp().ToString());
		// The start event always reports zero elapsed time; the real duration comes with the close
		// event.
		dic.Add("survival_time","0");
		dic.Add("type1", GameShowMode.start.ToString());
		dic.Add("firstplay", newUserFlag.ToString());
		
		BELNERENProvider.SendEvent(DANCINGBALL_GAMES_GAMESHOW,dic);
	}
	
	public static void GameShowClose()
	{
		// Elapsed local time since GameShowStart in fractional seconds; a start at 10:00:00 and a
		// close at 10:02:30.5 give "150.5".
		TimeSpan span = DateTime.Now-startTime;
		double second = span.TotalSeconds;
		Dictionary<string, string> dic = new Dictionary<string, string>();
		dic.Add("uptime", getUnixTimestamp().ToString());
		// InvariantCulture keeps the decimal point as "." on every device locale, so "150.5" never
		// becomes "150,5".
		dic.Add("survival_time", second.ToString(System.Globalization.CultureInfo.InvariantCulture));
		dic.Add("type1", GameShowMode.close.ToString());
		dic.Add("firstplay", newUserFlag.ToString());
		BELNERENProvider.SendEvent(DANCINGBALL_GAMES_GAMESHOW,dic);
	}
	
	
	/// <summary>
	/// Returns 0 when PROCESSOR_ARCHITECTURE is unset or empty or its first three characters are
	/// "x86", and 1 otherwise; "AMD64" gives 1 and "x86" gives 0.
	/// </summary>
	static int is64Bit()
	{
		string architecture = System.Environment.GetEnvironmentVariable("PROCESSOR_ARCHITECTURE");
		return string.IsNullOrEmpty(architecture) || architecture.Substring(0, 3) == "x86" ? 0 : 1;
	}

	public static void DancingBallPublic() 
	{
		//记录初次安装时间
		long infocFirstInstallTime = GameDataManager.PlayerPrefsGetInt("InfocFirstInstallTime", 0);
		// 0 marks a missing record: the first call stores the current timestamp and every later
		// call reuses it, so installtime stays fixed across launches.
		if(infocFirstInstallTime == 0)
		{
			infocFirstInstallTime = getUnixTimestamp();
			GameDataManager.PlayerPrefsSetInt("InfocFirstInstallTime", (int)infocFirstInstallTime);
		}
		
		Dictionary<string, string> dic = new Dictionary<string, string>();
		// type is fixed to "Android", and channel, child_channel and ver to constant text,
		// whatever platform runs the code.
		dic.Add("type",					"Android");          //PC, Android etc
		dic.Add("channel",				string.Empty);//version etc
		// The key says x86, but the value is is64Bit's result, so 1 means the architecture string
		// did not start with "x86".
		dic.Add("x86",					is64Bit().ToString());           //0 or 1
		dic.Add("child_channel",		string.Empty);  //empty
		dic.Add("pkg_name",				Application.identifier); //apk包名
		dic.Add("ver",					"0"); //版本号
		dic.Add("mcc",					PM.Utils.PMNativeUtils.GetMCC());
		dic.Add("language_setting",		Application.systemLanguage.ToString());  //文档
		dic.Add("country_setting",		PluginManager.GetDeviceLocalization());//国家设置 文档
		dic.Add("brand",				PluginManager.GetDeviceTypeString());//手机品牌
		dic.Add("model",				SystemInfo.deviceModel);//设备型号
		dic.Add("user_id",				PM.Utils.PMNativeUtils.GetAdvertisingId());//ADID
		dic.Add("mnc",					PM.Utils.PMNativeUtils.GetMNC());
		dic.Add("installtime",			infocFirstInstallTime.ToString());//首次安装时间
		dic.Add("osver",				SystemInfo.operatingSystem);//Android 5.0
		
		BELNERENProvider.SendEvent(DANCINGBALL_GAMES_PUBLIC, dic);
	}


	//进入关卡次数技巧：key-value pair: key = "levelRetryInfocCount" + levelID + gameMode

	public static int retryAmountForLevelID(int levelID, string gameMode)
	{
        // The key joins the prefix, levelID and gameMode, so level 12 in mode "dark" uses
        // "levelRetryInfocCount12dark"; a level never counted returns 0.
        return GameDataManager.PlayerPrefsGetInt("levelRetryInfocCount" + levelID+gameMode, 0);
	}

	public static void retryAmountIncreaseForLevelID(int levelID, string gameMode)
	{
        // Read-modify-write of the same key: a stored 3 becomes 4, and a missing key becomes 1.
        GameDataManager.PlayerPrefsSetInt("levelRetryInfocCount" + levelID + gameMode, retryAmountForLevelID(levelID, gameMode) + 1);
	}


    //infocSessionID
    public static int infocSessionID
	{
		// Every get reads PlayerPrefs and every set writes it, so the session ID persists across
		// launches and defaults to 0; nothing here advances it.
		get 
        { 
            return GameDataManager.PlayerPrefsGetInt("InfocSessionID", 0); 
        }
		set 
        { 
            GameDataManager.PlayerPrefsSetInt("InfocSessionID", value); 
        }
	}
	
	/// <summary>
	/// Twelve fields, numbers as decimal text and strings as passed; a null string is stored as a
	/// null value, since Dictionary allows null values and only rejects null keys.
	/// </summary>
	public static void LevelData(int level, string level_name, string level_mode, int player_level, string ball_name, string hat_name, int score, int perfect_streaks, int musics, int revives, int session)
	{
		Dictionary<string, string> dic = new Dictionary<string, string>();
		dic.Add("uptime",           getUnixTimestamp().ToString());
		dic.Add("level",            level.ToString());
		dic.Add("level_name",       level_name);
		dic.Add("level_mode",       level_mode);
		dic.Add("player_level",     player_level.ToString());
		dic.Add("ball_name",        ball_name);
		dic.Add("hat_name",         hat_name);
		dic.Add("score",            score.ToString());
		dic.Add("perfect_streaks",  perfect_streaks.ToString());
		dic.Add("musics",           musics.ToString());
		dic.Add("revives",          revives.ToString());
		dic.Add("session",          session.ToString());


		BELNERENProvider.SendEvent(DANCINGBALL_GAMES_LEVELNUM, dic);
	}
	
	/// <summary>
	/// The misson parameter goes out under the key "mission".
	/// </summary>
	public static void LevelComplete(int level, string level_name, string level_mode, int player_level, int times, int misson)
	{
		Dictionary<string, string> dic = new Dictionary<string, string>();
		dic.Add("uptime",       getUnixTimestamp().ToString());
		dic.Add("level",        level.ToString());
		dic.Add("level_name",   level_name);
		dic.Add("level_mode",   level_mode);
		dic.Add("player_level", player_level.ToString());
		dic.Add("times",        times.ToString());
		dic.Add("mission",      misson.ToString());
		
		BELNERENProvider.SendEvent(DANCINGBALL_GAMES_COMPLETE, dic);
	}
	
	/// <summary>
	/// action and scene are sent by member name, such as "unlock_by_finish_level" and "dark_mode".
	/// </summary>
	public static void LevelUnlock(int level, string level_name, string level_mode, int player_level, LevelUnlockAction action, LevelUnlockScene scene)
	{
		Dictionary<string, string> dic = new Dictionary<string, string>();
		dic.Add("uptime",       getUnixTimestamp().ToString());
		dic.Add("level",        level.ToString());
		dic.Add("level_name",   level_name);
		dic.Add("level_mode",   level_mode);
		dic.Add("player_level", player_level.ToString());
		dic.Add("action",       action.ToString());
		dic.Add("scene",        scene.ToString());
		
		BELNERENProvider.SendEvent(DANCINGBALL_GAMES_UNLOCK, dic);
	}
	
	
	
	/// <summary>
	/// Unlike the level events above, this one carries no level_mode.
	/// </summary>
	public static void GetLives(int level, string level_name, int player_level, GetLivesSource source, GetLivesAction action)
	{
		Dictionary<string, string> dic = new Dictionary<string, string>();
		dic.Add("uptime",       getUnixTimestamp().ToString());
		dic.Add("level",        level.ToString());
		dic.Add("level_name",   level_name);
		dic.Add("player_level", player_level.ToString());
		dic.Add("source",       source.ToString());
		dic.Add("action",       action.ToString());
		
		BELNERENProvider.SendEvent(DANCINGBALL_GAMES_GETLIFE, dic);
		
	}
	
	/// <summary>
	/// The diamond count is sent under the key "getnumber".
	/// </summary>
	public static void GetDiamonds(int level, string level_name, int player_level, int number, GetDiamondsSource source, GetDiamondsAction action)
	{
		Dictionary<string, string> dic = new Dictionary<string, string>();
		dic.Add("uptime",       getUnixTimestamp().ToString());
		dic.Add("level",        level.ToString());
		dic.Add("level_name",   level_name);
		dic.Add("player_level", player_level.ToString());
		dic.Add("getnumber",    number.ToString());
		dic.Add("source",       source.ToString());
		dic.Add("action",       action.ToString());
		
		BELNERENProvider.SendEvent(DANCINGBALL_GAMES_GETDIAMONDS, dic);
	}
	
	/// <summary>
	/// ball_number and hat_number are already strings and ToString() returns the same text, but a
	/// null one throws NullReferenceException, while a null ball_name is simply stored.
	/// </summary>
	public static void SkinInterfaceData(int level, string level_name, int player_level, string ball_name, string hat_name, string ball_number, string hat_number)
	{
		Dictionary<string, string> dic = new Dictionary<string, string>();
		dic.Add("uptime",       getUnixTimestamp().ToString());
		dic.Add("level",        level.ToString());
		dic.Add("level_name",   level_name);
		dic.Add("player_level", player_level.ToString());
		dic.Add("ball_name",    ball_name);
		dic.Add("hat_name",     hat_name);
		dic.Add("ball_number",  ball_number.ToString());
		dic.Add("hat_number",   hat_number.ToString());
		
		BELNERENProvider.SendEvent(DANCINGBALL_GAMES_SKINS, dic);
		
	}
	
	/// <summary>
	/// Three enum fields follow the level fields, each sent by member name.
	/// </summary>
	public static void MissionsSystem(int level, string level_name, int player_level, MissionsSystemScene scene, MissionsSystemComplete mission_complete, MissionsSystemAction action)
	{
		Dictionary<string, string> dic = new Dictionary<string, string>();
		dic.Add("uptime",           getUnixTimestamp().ToString());
		dic.Add("level",            level.ToString());
		dic.Add("level_name",       level_name);
		dic.Add("player_level",     player_level.ToString());
		dic.Add("scene",            scene.ToString());
		dic.Add("mission_complete", mission_complete.ToString());
		dic.Add("action",           action.ToString());
		
		BELNERENProvider.SendEvent(DANCINGBALL_GAMES_MISSON, dic);
	}
	
	
	/// <summary>
	/// Carries level_mode but no player_level, unlike LevelComplete.
	/// </summary>
	public static void Revive(int level, string level_name, string level_mode, ReviveAction action, int revive_time)
	{
		Dictionary<string, string> dic = new Dictionary<string, string>();
		dic.Add("uptime",       getUnixTimestamp().ToString());
		dic.Add("level",        level.ToString());
		dic.Add("level_name",   level_name);
		dic.Add("level_mode",   level_mode);
		dic.Add("action",       action.ToString());
		dic.Add("revive_time",  revive_time.ToString());

		BELNERENProvider.SendEvent(DANCINGBALL_GAMES_REVIVE, dic);
	}
	
	/// <summary>
	/// order_token and order_signature are added as given; order_time is an int sent as decimal
	/// text.
	/// </summary>
	public static void Purchase(PurchaseItem item, PurchaseAction action, string remark, int order_time, string order_token, string order_signature)
	{
		Dictionary<string, string> dic = new Dictionary<string, string>();
		dic.Add("uptime",           getUnixTimestamp().ToString());
		dic.Add("item",             item.ToString());
		dic.Add("action",           action.ToString());
		dic.Add("remark",           remark);
		dic.Add("order_time",       order_time.ToString());
		dic.Add("order_token",      order_token);
		dic.Add("order_signature",  order_signature);
		
		BELNERENProvider.SendEvent(DANCINGBALL_GAMES_PURCHASE, dic);
	}
	
	/// <summary>
	/// bool.ToString() gives "True" or "False" with a capital letter, so commercial is sent in that
	/// form; errorcode is decimal text, a negative code keeping its minus sign.
	/// </summary>
	public static void Ads(AdsScene scene, AdsType ad_type, AdsAction action, bool commercial, int ad_times, string remark, int errorcode)
	{
		Dictionary<string, string> dic = new Dictionary<string, string>();
		dic.Add("uptime",       getUnixTimestamp().ToString());
		dic.Add("scene",        scene.ToString());
		dic.Add("ad_type",      ad_type.ToString());
		dic.Add("action",       action.ToString());
		dic.Add("commercial",   commercial.ToString());
		dic.Add("ad_times",     ad_times.ToString());
		dic.Add("remark",       remark);
		dic.Add("errorcode",    errorcode.ToString());
		
		BELNERENProvider.SendEvent(DANCINGBALL_GAMES_ADS, dic);
	}
	
	/// <summary>
	/// Nothing here checks that the sources fit action: both source fields are sent whatever their
	/// values.
	/// </summary>
	public static void CurrencyCirculation(CurrencyCirculationAction action, int number, CurrencyCirculationProduceSource produce_source, CurrencyCirculationConsumeSource consume_source)
	{
		Dictionary<string, string> dic = new Dictionary<string, string>();
		dic.Add("uptime",           getUnixTimestamp().ToString());
		dic.Add("action",           action.ToString());
		dic.Add("number",           number.ToString());
		dic.Add("produce_source",   produce_source.ToString());
		dic.Add("consume_source",   consume_source.ToString());
		
		BELNERENProvider.SendEvent(DANCINGBALL_GAMES_CURRENCYCIRCULATION, dic);
	}
	
	//Main Menu
	
	public static void InterfaceClickLevels()
	{
		// The six top-level clicks differ only in their MainMenuAction value; each sends
		// setting_action "none".
		Dictionary<string, string> dic = new Dictionary<string, string>();
		dic.Add("uptime", getUnixTimestamp().ToString());
		dic.Add("action", MainMenuAction.levels.ToString());
		dic.Add("setting_action", MainMenuSettingsAction.none.ToString());
		
		BELNERENProvider.SendEvent(DANCINGBALL_GAMES_MAINMENU, dic);
	}

	public static void InterfaceClickSkins()
	{
		Dictionary<string, string> dic = new Dictionary<string, string>();
		dic.Add("uptime", getUnixTimestamp().ToString());
		dic.Add("action", MainMenuAction.skins.ToString());
		dic.Add("setting_action", MainMenuSettingsAction.none.ToString());
		
		BELNERENProvider.SendEvent(DANCINGBALL_GAMES_MAINMENU, dic);
	}
	
	public static void InterfaceClickLives()
	{
		Dictionary<string, string> dic = new Dictionary<string, string>();
		dic.Add("uptime", getUnixTimestamp().ToString());
		dic.Add("action", MainMenuAction.lives.ToString());
		dic.Add("setting_action", MainMenuSettingsAction.none.ToString());
		
		BELNERENProvider.SendEvent(DANCINGBALL_GAMES_MAINMENU, dic);
	}
	
	public static void InterfaceClickDiamonds()
	{
		Dictionary<string, string> dic = new Dictionary<string, string>();
		dic.Add("uptime", getUnixTimestamp().ToString());
		dic.Add("action", MainMenuAction.diamonds.ToString());
		dic.Add("setting_action", MainMenuSettingsAction.none.ToString());
		
		BELNERENProvider.SendEvent(DANCINGBALL_GAMES_MAINMENU, dic);
		
	}
	
	public static void InterfaceClickMissions()
	{
		Dictionary<string, string> dic = new Dictionary<string, string>();
		dic.Add("uptime", getUnixTimestamp().ToString());
		dic.Add("action", MainMenuAction.missions.ToString());
		dic.Add("setting_action", MainMenuSettingsAction.none.ToString());
		
		BELNERENProvider.SendEvent(DANCINGBALL_GAMES_MAINMENU, dic);
	}
	
	/// <summary>
	/// Opening settings is itself a top-level click: action "setting" with setting_action "none".
	/// </summary>
	public static void InterfaceClickSettings()
	{
		Dictionary<string, string> dic = new Dictionary<string, string>();
		dic.Add("uptime", getUnixTimestamp().ToString());
		dic.Add("action", MainMenuAction.setting.ToString());
		dic.Add("setting_action", MainMenuSettingsAction.none.ToString());
		
		BELNERENProvider.SendEvent(DANCINGBALL_GAMES_MAINMENU, dic);
	}

	
	/// <summary>
	/// From here each settings item sends action "none" and names itself in setting_action.
	/// </summary>
	public static void InterfaceClickRestorePurchase()
	{
		Dictionary<string, string> dic = new Dictionary<string, string>();
		dic.Add("uptime", getUnixTimestamp().ToString());
		dic.Add("action", MainMenuAction.none.ToString());
		dic.Add("setting_action", MainMenuSettingsAction.restorePurchase.ToString());
		
		BELNERENProvider.SendEvent(DANCINGBALL_GAMES_MAINMENU, dic);
	}
	
	public static void InterfaceClickMusic()
	{
		Dictionary<string, string> dic = new Dictionary<string, string>();
		dic.Add("uptime", getUnixTimestamp().ToString());
		dic.Add("action", MainMenuAction.none.ToString());
		dic.Add("setting_action", MainMenuSettingsAction.music.ToString());
		
		BELNERENProvider.SendEvent(DANCINGBALL_GAMES_MAINMENU, dic);
	}
	
	public static void InterfaceClickSounds()
	{
		Dictionary<string, string> dic = new Dictionary<string, string>();
		dic.Add("uptime", getUnixTimestamp().ToString());
		dic.Add("action", MainMenuAction.none.ToString());
		dic.Add("setting_action", MainMenuSettingsAction.sounds.ToString());
		
		BELNERENProvider.SendEvent(DANCINGBALL_GAMES_MAINMENU, dic);
	}
	
	public static void InterfaceClickLanguage()
	{
		Dictionary<string, string> dic = new Dictionary<string, string>();
		dic.Add("uptime", getUnixTimestamp().ToString());
		dic.Add("action", MainMenuAction.none.ToString());
		dic.Add("setting_action", MainMenuSettingsAction.language.ToString());
		
		BELNERENProvider.SendEvent(DANCINGBALL_GAMES_MAINMENU, dic);
	}
	
	public static void InterfaceClickLeaderboards()
	{
		Dictionary<string, string> dic = new Dictionary<string, string>();
		dic.Add("uptime", getUnixTimestamp().ToString());
		dic.Add("action", MainMenuAction.none.ToString());
		dic.Add("setting_action", MainMenuSettingsAction.leaderboards.ToString());
		
		BELNERENProvider.SendEvent(DANCINGBALL_GAMES_MAINMENU, dic);
	}
	
	public static void InterfaceClickTutorial()
	{
		Dictionary<string, string> dic = new Dictionary<string, string>();
		dic.Add("uptime", getUnixTimestamp().ToString());
		dic.Add("action", MainMenuAction.none.ToString());
		dic.Add("setting_action", MainMenuSettingsAction.tutorial.ToString());
		
		BELNERENProvider.SendEvent(DANCINGBALL_GAMES_MAINMENU, dic);
	}



	#endregion




	

}
