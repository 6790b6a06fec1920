using System;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading;
using UnityEngine;
using Xunit;
using I = BELNERENInfocCalls;

public class AnalyticsTests
{
	/// <summary>
	/// Returns the digits that follow uptime=.
	/// </summary>
	static string Uptime(string line)
	{
		return Regex.Match(line, @"uptime=(\d+)").Groups[1].Value;
	}

	static string Field(string line, string key)
	{
		// The leading space stops a key from matching the end of a longer one, so Field(line,
		// "channel") skips child_channel; \S* takes the value up to the next space.
		return Regex.Match(line, " " + key + @"=(\S*)").Groups[1].Value;
	}

	/// <summary>
	/// Each entry pairs a call with its full expected line. Enum arguments appear by name in the
	/// line, and each interface-click helper fills one of action or setting_action while the other
	/// reads none.
	/// </summary>
	[Fact]
	public void EachHelperSendsItsEventWithItsFields()
	{
		(Action send, string line)[] events =
		{
			(I.ServiceActive, "dancingball_games_active uptime=T"),
			(() => I.LevelData(3, "Forest", "classic", 7, "red", "cap", 1200, 15, 2, 1, 4), "dancingball_games_levelnum uptime=T level=3 level_name=Forest level_mode=classic player_level=7 ball_name=red hat_name=cap score=1200 perfect_streaks=15 musics=2 revives=1 session=4"),
			(() => I.LevelComplete(3, "Forest", "classic", 7, 2, 1), "dancingball_games_complete uptime=T level=3 level_name=Forest level_mode=classic player_level=7 times=2 mission=1"),
			(() => I.LevelUnlock(4, "Desert", "dark", 7, I.LevelUnlockAction.unlock_temporary_click, I.LevelUnlockScene.dark_mode), "dancingball_games_unlock uptime=T level=4 level_name=Desert level_mode=dark player_level=7 action=unlock_temporary_click scene=dark_mode"),
			(() => I.GetLives(3, "Forest", 7, I.GetLivesSource.begin_level, I.GetLivesAction.watch_video_click), "dancingball_games_getlife uptime=T level=3 level_name=Forest player_level=7 source=begin_level action=watch_video_click"),
			(() => I.GetDiamonds(3, "Forest", 7, 50, I.GetDiamondsSource.skin_page, I.GetDiamondsAction.large_diamond_box_click), "dancingball_games_getdiamonds uptime=T level=3 level_name=Forest player_level=7 getnumber=50 source=skin_page action=large_diamond_box_click"),
			(() => I.SkinInterfaceData(3, "Forest", 7, "red", "cap", "5", "2"), "dancingball_games_skins uptime=T level=3 level_name=Forest player_level=7 ball_name=red hat_name=cap ball_number=5 hat_number=2"),
			(() => I.MissionsSystem(3, "Forest", 7, I.MissionsSystemScene.pause_scene, I.MissionsSystemComplete.complete_2, I.MissionsSystemAction.skip_mission), "dancingball_games_misson uptime=T level=3 level_name=Forest player_level=7 scene=pause_scene mission_complete=complete_2 action=skip_mission"),
			(() => I.Revive(3, "Forest", "classic", I.ReviveAction.continue_btn, 2), "dancingball_games_revive uptime=T level=3 level_name=Forest level_mode=classic action=continue_btn revive_time=2"),
			(() => I.Purchase(I.PurchaseItem.lives_inf, I.PurchaseAction.success, "ok", 1700000000, "tok", "sig"), "dancingball_games_purchase uptime=T item=lives_inf action=success remark=ok order_time=1700000000 order_token=tok order_signature=sig"),
			(() => I.Ads(I.AdsScene.revive, I.AdsType.reward_video, I.AdsAction.succes_show, true, 3, "r", 0), "dancingball_games_ads uptime=T scene=revive ad_type=reward_video action=succes_show commercial=True ad_times=3 remark=r errorcode=0"),
			(() => I.CurrencyCirculation(I.CurrencyCirculationAction.consume, 200, I.CurrencyCirculationProduceSource.none, I.CurrencyCirculationConsumeSource.purchase_hat), "dancingball_games_currencycirculation uptime=T action=consume number=200 produce_source=none consume_source=purchase_hat"),
			(I.InterfaceClickLevels, "dancingball_games_mainmenu uptime=T action=levels setting_action=none"),
			(I.InterfaceClickSkins, "dancingball_games_mainmenu uptime=T action=skins setting_action=none"),
			(I.InterfaceClickLives, "dancingball_games_mainmenu uptime=T action=lives setting_action=none"),
			(I.InterfaceClickDiamonds, "dancingball_games_mainmenu uptime=T action=diamonds setting_action=none"),
			(I.InterfaceClickMissions, "dancingball_games_mainmenu uptime=T action=missions setting_action=none"),
			(I.InterfaceClickSettings, "dancingball_games_mainmenu uptime=T action=setting setting_action=none"),
			(I.InterfaceClickRestorePurchase, "dancingball_games_mainmenu uptime=T action=none setting_action=restorePurchase"),
			(I.InterfaceClickMusic, "dancingball_games_mainmenu uptime=T action=none setting_action=music"),
			(I.InterfaceClickSounds, "dancingball_games_mainmenu uptime=T action=none setting_action=sounds"),
			(I.InterfaceClickLanguage, "dancingball_games_mainmenu uptime=T action=none setting_action=language"),
			(I.InterfaceClickLeaderboards, "dancingball_games_mainmenu uptime=T action=none setting_action=leaderboards"),
			(I.InterfaceClickTutorial, "dancingball_games_mainmenu uptime=T action=none setting_action=tutorial"),
		};
		foreach((Action send, string line) e in events)
		{
			// TrimEnd drops the trailing newline, which the expected lines do not have.
			string output = Output.Of(e.send).TrimEnd('\n');
			// Both bounds are read after the call, so the five-second slack absorbs the time the
			// call and the parse take.
			Assert.InRange(long.Parse(Uptime(output)), DateTimeOffset.UtcNow.ToUnixTimeSeconds() - 5, DateTimeOffset.UtcNow.ToUnixTimeSeconds());
			// Masking uptime lets the rest of the line be compared exactly.
			Assert.Equal(e.line, Regex.Replace(output, @"uptime=\d+", "uptime=T"));
		}
	}

	[Fact]
	public void FirstGameShowStartIsFirstPlayAndCloseTellsTheTimeSinceStart()
	{
		// A fresh install.
		PlayerPrefs.SetInt("FirstStartApp", 1);
		// Right after the key is set, the first start must report firstplay=1 and the next start
		// must report 0.
		Assert.Equal("1", Field(Output.Of(I.GameShowStart), "firstplay"));
		string start = Output.Of(I.GameShowStart);
		// A start reports survival_time=0.
		Assert.Equal("dancingball_games_gameshow uptime=" + Uptime(start) + " survival_time=0 type1=start firstplay=0\n", start);

		// After a 300 ms sleep, the close must report a survival_time between 0.3 and 3 seconds.
		Thread.Sleep(300);
		string close = Output.Of(I.GameShowClose);
		Assert.StartsWith("dancingball_games_gameshow uptime=", close);
		Assert.InRange(double.Parse(Field(close, "survival_time")), 0.3, 3);
		Assert.EndsWith(" type1=close firstplay=0\n", close);
	}

	[Fact]
	public void DancingBallPublicSendsTheSameInstallTimeEachCall()
	{
		// A fresh install.
		PlayerPrefs.SetInt("InfocFirstInstallTime", 0);
		string first = Output.Of(I.DancingBallPublic);
		string second = Output.Of(I.DancingBallPublic);
		// The keys must come in exactly this order, fifteen of them; the pattern needs a space
		// before each key, so the event name is not counted.
		Assert.Equal(new[] { "type", "channel", "x86", "child_channel", "pkg_name", "ver", "mcc", "language_setting", "country_setting", "brand", "model", "user_id", "mnc", "installtime", "osver" },
			Regex.Matches(first, @" (\w+)=").Select(m => m.Groups[1].Value));
		// The fixed prefix pins type, channel, x86 and child_channel to exact values.
		Assert.StartsWith("dancingball_games_public type=Android channel= x86=0 child_channel= pkg_name=", first);
		// installtime must be a current Unix time on the first call, and the second call must
		// repeat it rather than take a new time.
		Assert.InRange(long.Parse(Field(first, "installtime")), DateTimeOffset.UtcNow.ToUnixTimeSeconds() - 5, DateTimeOffset.UtcNow.ToUnixTimeSeconds());
		Assert.Equal(Field(first, "installtime"), Field(second, "installtime"));
	}

	[Fact]
	public void RetryCountGrowsPerLevelAndModeAndSessionIdIsKept()
	{
		// The starting counts are read first because the in-memory PlayerPrefs may already hold
		// values from other tests; only the differences are asserted.
		int classic = I.retryAmountForLevelID(31, "classic");
		int dark = I.retryAmountForLevelID(31, "dark");
		int other = I.retryAmountForLevelID(32, "classic");
		I.retryAmountIncreaseForLevelID(31, "classic");
		I.retryAmountIncreaseForLevelID(31, "classic");
		// Two increases add two for level 31 in classic mode only; level 31 in dark mode and level
		// 32 in classic mode keep their counts.
		Assert.Equal(classic + 2, I.retryAmountForLevelID(31, "classic"));
		Assert.Equal(dark, I.retryAmountForLevelID(31, "dark"));
		Assert.Equal(other, I.retryAmountForLevelID(32, "classic"));

		// The session id is a settable static that reads back the value written.
		I.infocSessionID = 42;
		Assert.Equal(42, I.infocSessionID);
	}
}
