/*
 * Keeps the game's user-interface text in the player's chosen language by wrapping the
 * SmartLocalization LanguageManager in a singleton component. Awake gets the manager, loads the
 * available cultures, subscribes to its OnChangeLanguage event and then applies the language
 * stored in PlayerData. Whenever the manager raises that event, RefreshText copies every localized
 * string into public static Text_ fields and announces RefreshLanguage on the EventBus, so screens
 * can redraw from those fields without calling the manager themselves. The public ChangeLanguage
 * overloads switch the manager, store and save the choice in PlayerData, and reload the item-name
 * config data. The two remaining methods report which languages the manager supports.
 */
using System.Collections.Generic;
using UnityEngine;
using DG.Tweening;

using SmartLocalization;


public class ApplicationLanguage : Singleton<ApplicationLanguage> {

	/// <summary>
	/// Set only in Awake; every other method reads through it, so calling ChangeLanguage,
	/// GetSupportLanguage or GetSizeLanguage before Awake has run would hit a null reference.
	/// </summary>
	LanguageManager m_LanguageManager;


    protected override void Awake(){
		// The base Awake is called before anything else so the Singleton base's own Awake work is
		// not lost by this override.
		base.Awake();
		
		// The returned manager is kept in the field; later calls all go through this reference
		// instead of asking the library again.
		m_LanguageManager = LanguageManager.InstanceAwake();
		
		// Cultures are loaded before any language is applied, so the code given to ChangeLanguage
		// below can be matched against the loaded list.
		m_LanguageManager.LoadAvailableCultures();
		
		// The handler is attached before the first ChangeLanguage call so that the startup switch
		// also fills the static Text_ fields; with these two steps swapped, the fields would stay
		// null until the player changed language.
		m_LanguageManager.OnChangeLanguage += OnChangeLanguage;
		
		// Startup calls the manager directly rather than this class's ChangeLanguage, so it does
		// not write PlayerData back or reload the item-name data; it only applies the saved code.
		m_LanguageManager.ChangeLanguage(PlayerData.Language);

		
	}
	
	/// <summary>
	/// Handler for the manager's event; it ignores the manager passed in and refreshes from
	/// m_LanguageManager.
	/// </summary>
	void OnChangeLanguage(LanguageManager languageManager){
		RefreshText();
		
	}
	/// <summary>
	/// The enum overload turns the language kind into a code with
	/// LanguageCodeConverter.GetLanguageCode and hands it to the string overload, so both entry
	/// points store, save and reload the same way.
	/// </summary>
	public void ChangeLanguage (LanguageCodeConverter.LanguageKind language){
		ChangeLanguage (LanguageCodeConverter.GetLanguageCode(language));
 	}
	
	public void ChangeLanguage (string language){
		
		// The manager is switched first, before the choice is stored, so PlayerData is written
		// only after the switch call has returned.
		m_LanguageManager.ChangeLanguage(language);
		// The new code is assigned and then saved at once; Awake reads PlayerData.Language on the
		// next launch, so skipping SaveLanguage would lose the choice after a restart.
		PlayerData.Language = language;
		PlayerData.SaveLanguage();
		
		// The item-name data is loaded and then read, in that order, on each change the user
		// makes; the startup path in Awake never calls these two.
		ItemNameConfigData.LoadItemDataXml();
		ItemNameConfigData.GetItemDataXmlData();
		
		
		
	} 

	/// <summary>
	/// Each Text_ field holds the text for the key with exactly the same name. Being static, they
	/// are null until RefreshText first runs and are overwritten on every language change, so
	/// readers should fetch them again after the RefreshLanguage event rather than keep copies.
	/// </summary>
	public static string Text_description_no_more_ads;

	public static string Text_description_no_more_park;

	public static string Text_description_discount_shop;

	public static string Text_description_earning_shop;

	public static string Text_description_earning_each_sec;

	public static string Text_label_language;

	public static string Text_label_music;

	public static string Text_label_restore_purchase;

	public static string Text_label_settings;

	public static string Text_label_sound;

	public static string Text_description_welcome_racer;

	public static string Text_description_racing;

	public static string Text_description_go_go;

	public static string Text_description_you_earned;

	public static string Text_label_get_double_reward;

	public static string Text_label_offline_earning;

	public static string Text_label_free;

	public static string Text_label_tap_to_close;

	public static string Text_label_wheel_lucky;

	public static string Text_label_speed;

	public static string Text_label_unlocked;

	public static string Text_label_earning;

	public static string Text_label_bonus_reward;

	public static string Text_description_add_seconds;

	public static string Text_description_speed_in;

	public static string Text_label_speed_up;

	public static string Text_label_watch_ads;

	public static string Text_label_shop;

	public static string Text_label_item;

	public static string Text_label_other;

	public static string Text_label_exchange;

	public static string Text_label_currency_exchange;

	public static string Text_label_min;

	public static string Text_label_max;

	public static string Text_label_diamond_shop;

	public static string Text_label_owned;

	public static string Text_description_mission_merge;

	public static string Text_description_mission_get_bonus;

	public static string Text_description_mission_own_item;

	public static string Text_description_wheel_lucky_times;

	public static string Text_work_item_count;

	public static string Text_label_super_merge;

	public static string Text_label_title_level_up;

	public static string Text_label_next_level_up;

	public static string Text_label_lv_productivity_up;

	public static string Text_label_need_material;

	public static string Text_label_product;

	public static string Text_label_buy;

	public static string Text_label_unlock;

	public static string Text_label_select_title;

	public static string Text_label_sell;

	public static string Text_label_each_min;

	public static string Text_label_power;

	/// <summary>
	/// The transport_up fields form a numbered series from 1 to 5, each filled from its own key in
	/// RefreshText.
	/// </summary>
	public static string Text_label_transport_up_1;

	public static string Text_label_transport_up_2;

	public static string Text_label_transport_up_3;

	public static string Text_label_transport_up_4;

	public static string Text_label_transport_up_5;

	public static string Text_label_transport_title;

	public static string Text_label_transport_des;

	public static string Text_label_per_minute;

	public static string Text_label_per_second;

	public static string Text_label_minut_per_second;

	public static string Text_label_level;

	public static string Text_label_market_title;

	public static string Text_label_market_max_cash;

	public static string Text_lvup_des;

	public static string Text_lvup_max_des;

	public static string Text_label_next_free;

	public static string Text_label_free_cash_desc;

	public static string Text_title_get_gold;

	public static string Text_title_get_cash;

	public static string Text_label_gain_increase;

	public static string Text_label_offline_title_1;

	public static string Text_label_offline_title_2;

	public static string Text_label_offline_time;

	public static string Text_label_offline_time_over;

	public static string Text_label_offline_ad;

	public static string Text_label_offline_total;

	public static string Text_label_offline_get_cash_1;

	public static string Text_label_offline_get_cash_2;

	public static string Text_label_offline_watch_ad;

	public static string Text_label_offline_ad_none;

	public static string Text_label_new_work;

	public static string Text_label_open;

	public static string Text_label_close;

	public static string Text_label_language_change;

	public static string Text_label_offline_title_3;

	public static string Text_label_offline_title_4;

	public static string Text_label_offline_title_5;

	public static string Text_label_unlock_title;

	public static string Text_label_left_adstime;

	/// <summary>
	/// One label per language offered in the settings screen; all six are refreshed along with the
	/// rest, so they follow the current language like any other text.
	/// </summary>
	public static string Text_label_language_cn;

	public static string Text_label_language_cht;

	public static string Text_label_language_ja;

	public static string Text_label_language_ko;

	public static string Text_label_language_de;

	public static string Text_label_language_en;

	/// <summary>
	/// Last field in the list; a new string needs a field here and a matching assignment in
	/// RefreshText, or it stays null.
	/// </summary>
	public static string Text_label_maxlevel;

	/// <summary>
	/// Rebuilds the whole string cache from the current language. Each assignment passes a key
	/// identical to the field's name, for example Text_label_shop is read with the key
	/// "Text_label_shop", so renaming a field without changing its key string (or the reverse)
	/// breaks only that one text. The assignments do not depend on each other, so their order is
	/// free, but the dispatch must stay last.
	/// </summary>
	void RefreshText(){
		
		Text_description_no_more_ads = m_LanguageManager.GetTextValue("Text_description_no_more_ads");
		Text_description_no_more_park = m_LanguageManager.GetTextValue("Text_description_no_more_park");
		Text_description_earning_shop = m_LanguageManager.GetTextValue("Text_description_earning_shop");
		Text_description_discount_shop = m_LanguageManager.GetTextValue("Text_description_discount_shop");
		Text_description_earning_each_sec = m_LanguageManager.GetTextValue("Text_description_earning_each_sec");
		Text_label_language = m_LanguageManager.GetTextValue("Text_label_language");
		Text_label_music = m_LanguageManager.GetTextValue("Text_label_music");
		Text_label_restore_purchase = m_LanguageManager.GetTextValue("Text_label_restore_purchase");
		Text_label_settings = m_LanguageManager.GetTextValue("Text_label_settings");
		Text_label_sound = m_LanguageManager.GetTextValue("Text_label_sound");
		Text_description_welcome_racer = m_LanguageManager.GetTextValue("Text_description_welcome_racer");
		Text_description_racing = m_LanguageManager.GetTextValue("Text_description_racing");
		Text_description_go_go = m_LanguageManager.GetTextValue("Text_description_go_go");
		Text_description_you_earned = m_LanguageManager.GetTextValue("Text_description_you_earned");
		Text_label_get_double_reward = m_LanguageManager.GetTextValue("Text_label_get_double_reward");
		Text_label_offline_earning = m_LanguageManager.GetTextValue("Text_label_offline_earning");
		Text_label_free = m_LanguageManager.GetTextValue("Text_label_free");
		Text_label_tap_to_close = m_LanguageManager.GetTextValue("Text_label_tap_to_close");
		Text_label_wheel_lucky = m_LanguageManager.GetTextValue("Text_label_wheel_lucky");
		Text_label_speed = m_LanguageManager.GetTextValue("Text_label_speed");
		Text_label_unlocked = m_LanguageManager.GetTextValue("Text_label_unlocked");
		Text_label_earning = m_LanguageManager.GetTextValue("Text_label_earning");
		Text_label_bonus_reward = m_LanguageManager.GetTextValue("Text_label_bonus_reward");
		Text_description_add_seconds = m_LanguageManager.GetTextValue("Text_description_add_seconds");
		Text_description_speed_in = m_LanguageManager.GetTextValue("Text_description_speed_in");
		Text_label_speed_up = m_LanguageManager.GetTextValue("Text_label_speed_up");
		Text_label_watch_ads = m_LanguageManager.GetTextValue("Text_label_watch_ads");
		Text_label_shop = m_LanguageManager.GetTextValue("Text_label_shop");
		Text_label_item = m_LanguageManager.GetTextValue("Text_label_item");
		Text_label_other = m_LanguageManager.GetTextValue("Text_label_other");
		Text_label_exchange = m_LanguageManager.GetTextValue("Text_label_exchange");
		Text_label_currency_exchange = m_LanguageManager.GetTextValue("Text_label_currency_exchange");
		Text_label_min = m_LanguageManager.GetTextValue("Text_label_min");
		Text_label_max = m_LanguageManager.GetTextValue("Text_label_max");
		Text_label_diamond_shop = m_LanguageManager.GetTextValue("Text_label_diamond_shop");
		Text_label_owned = m_LanguageManager.GetTextValue("Text_label_owned");
		Text_description_mission_merge = m_LanguageManager.GetTextValue("Text_description_mission_merge");
		Text_description_mission_get_bonus = m_LanguageManager.GetTextValue("Text_description_mission_get_bonus");
		Text_description_mission_own_item = m_LanguageManager.GetTextValue("Text_description_mission_own_item");
		Text_description_wheel_lucky_times = m_LanguageManager.GetTextValue("Text_description_wheel_lucky_times");
		Text_label_super_merge = m_LanguageManager.GetTextValue("Text_label_super_merge");
		Text_label_title_level_up = m_LanguageManager.GetTextValue("Text_label_title_level_up");
		Text_label_next_level_up = m_LanguageManager.GetTextValue("Text_label_next_level_up");
		Text_label_lv_productivity_up = m_LanguageManager.GetTextValue("Text_label_lv_productivity_up");
		Text_label_need_material = m_LanguageManager.GetTextValue("Text_label_need_material");
		Text_label_product = m_LanguageManager.GetTextValue("Text_label_product");
		Text_label_buy = m_LanguageManager.GetTextValue("Text_label_buy");
		Text_label_unlock = m_LanguageManager.GetTextValue("Text_label_unlock");
		Text_label_select_title = m_LanguageManager.GetTextValue("Text_label_select_title");
		Text_label_sell = m_LanguageManager.GetTextValue("Text_label_sell");
		Text_label_each_min = m_LanguageManager.GetTextValue("Text_label_each_min");
		Text_label_power = m_LanguageManager.GetTextValue("Text_label_power");
		Text_label_transport_up_1 = m_LanguageManager.GetTextValue("Text_label_transport_up_1");
		Text_label_transport_up_2 = m_LanguageManager.GetTextValue("Text_label_transport_up_2");
		Text_label_transport_up_3 = m_LanguageManager.GetTextValue("Text_label_transport_up_3");
		Text_label_transport_up_4 = m_LanguageManager.GetTextValue("Text_label_transport_up_4");
		Text_label_transport_up_5 = m_LanguageManager.GetTextValue("Text_label_transport_up_5");
		Text_label_transport_title = m_LanguageManager.GetTextValue("Text_label_transport_title");
		Text_label_transport_des = m_LanguageManager.GetTextValue("Text_label_transport_des");
		Text_label_per_minute = m_LanguageManager.GetTextValue("Text_label_per_minute");
		Text_label_per_second = m_LanguageManager.GetTextValue("Text_label_per_second");
		Text_label_minut_per_second = m_LanguageManager.GetTextValue("Text_label_minut_per_second");
		Text_label_level = m_LanguageManager.GetTextValue("Text_label_level");
		Text_label_market_title = m_LanguageManager.GetTextValue("Text_label_market_title");
		Text_label_market_max_cash = m_LanguageManager.GetTextValue("Text_label_market_max_cash");
		Text_lvup_max_des = m_LanguageManager.GetTextValue("Text_lvup_max_des");
		Text_lvup_des = m_LanguageManager.GetTextValue("Text_lvup_des");
		Text_label_next_free = m_LanguageManager.GetTextValue("Text_label_next_free");
		Text_label_free_cash_desc = m_LanguageManager.GetTextValue("Text_label_free_cash_desc");
		Text_title_get_cash = m_LanguageManager.GetTextValue("Text_title_get_cash");
		Text_title_get_gold = m_LanguageManager.GetTextValue("Text_title_get_gold");
		Text_label_gain_increase = m_LanguageManager.GetTextValue("Text_label_gain_increase");
		Text_label_offline_title_1 = m_LanguageManager.GetTextValue("Text_label_offline_title_1");
		Text_label_offline_title_2 = m_LanguageManager.GetTextValue("Text_label_offline_title_2");
		Text_label_offline_time = m_LanguageManager.GetTextValue("Text_label_offline_time");
		Text_label_offline_ad = m_LanguageManager.GetTextValue("Text_label_offline_ad");
		Text_label_offline_total = m_LanguageManager.GetTextValue("Text_label_offline_total");
		Text_label_offline_get_cash_1 = m_LanguageManager.GetTextValue("Text_label_offline_get_cash_1");
		Text_label_offline_get_cash_2 = m_LanguageManager.GetTextValue("Text_label_offline_get_cash_2");
		Text_label_offline_watch_ad = m_LanguageManager.GetTextValue("Text_label_offline_watch_ad");
		Text_label_offline_time_over = m_LanguageManager.GetTextValue("Text_label_offline_time_over");
		Text_label_offline_ad_none = m_LanguageManager.GetTextValue("Text_label_offline_ad_none");
		Text_work_item_count = m_LanguageManager.GetTextValue("Text_work_item_count");
		Text_label_new_work = m_LanguageManager.GetTextValue("Text_label_new_work");
		Text_label_open = m_LanguageManager.GetTextValue("Text_label_open");
		Text_label_close = m_LanguageManager.GetTextValue("Text_label_close");
		Text_label_language_change = m_LanguageManager.GetTextValue("Text_label_language_change");
		Text_label_offline_title_3 = m_LanguageManager.GetTextValue("Text_label_offline_title_3");
		Text_label_offline_title_4 = m_LanguageManager.GetTextValue("Text_label_offline_title_4");
		Text_label_offline_title_5 = m_LanguageManager.GetTextValue("Text_label_offline_title_5");
		Text_label_unlock_title = m_LanguageManager.GetTextValue("Text_label_unlock_title");
		Text_label_left_adstime = m_LanguageManager.GetTextValue("Text_label_left_adstime");
		Text_label_language_cn = m_LanguageManager.GetTextValue("Text_label_language_cn");
		Text_label_language_cht = m_LanguageManager.GetTextValue("Text_label_language_cht");
		Text_label_language_ja = m_LanguageManager.GetTextValue("Text_label_language_ja");
		Text_label_language_ko = m_LanguageManager.GetTextValue("Text_label_language_ko");
		Text_label_language_de = m_LanguageManager.GetTextValue("Text_label_language_de");
		Text_label_language_en = m_LanguageManager.GetTextValue("Text_label_language_en");
		Text_label_maxlevel = m_LanguageManager.GetTextValue("Text_label_maxlevel");
		
		// Dispatched only after every field has been reassigned, so listeners that redraw on
		// RefreshLanguage read a cache that is entirely in the new language; the sender is this
		// component and no payload is passed.
		EventBus.Dispatch(this, GameEvents.GameEventType.RefreshLanguage, null);
	}
	
	/// <summary>
	/// Passes the manager's list of supported cultures straight through to callers, for example a
	/// language picker.
	/// </summary>
	public List<SmartCultureInfo> GetSupportLanguage(){
		
		return m_LanguageManager.GetSupportedLanguages();
		
	} 
	
	/// <summary>
	/// Returns the manager's count of supported languages, which a caller can use together with
	/// GetSupportLanguage when laying out a selection list.
	/// </summary>
	public int GetSizeLanguage(){
		
		return m_LanguageManager.NumberOfSupportedLanguages;
		
	}
	
	
}
