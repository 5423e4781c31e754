/*
 * Turns a count into a numbered plural-form suffix on a resource key, chosen by culture code. The
 * static table PluralRulesByCulture maps culture strings such as "ru" or "ru-RU" to private rule
 * functions. Each rule turns a count into a small form index, from 0 up to 5 for the Arabic-style
 * formula. The static constructor fills the table before any member is first used.
 * PluralizeForCulture and PluralizeWithUnlockSuffix look up the culture and append the index to
 * the key, or return the key unchanged when the culture is unknown; PluralizeWithRule skips the
 * table and applies a rule the caller passes in.
 */
using System;
using System.Collections.Generic;

internal class PluralRules
{
	/// <summary>
	/// Lookups use Dictionary's default ordinal, case-sensitive comparer, so "en-us" or "EN" miss
	/// and fall back to the bare key. Language codes and language-region codes are separate
	/// entries, and nothing falls back from "de-BE" to "de". The field is public and writable, so
	/// code that adds entries to it or replaces it changes what both lookup methods return.
	/// </summary>
	public static Dictionary<string, Func<int, int>> PluralRulesByCulture;

	/// <summary>
	/// Two-form rule: only exactly 1 gets index 0, and every other count gets index 1, including 0
	/// and negative counts. For example, 0 gives 1, 1 gives 0, and 5 gives 1.
	/// </summary>
	private static int RuleGu(int count)
	{
		return (count != 1) ? 1 : 0;
	}

	private static int RuleEtEE(int count)
	{
		return (count != 1) ? 1 : 0;
	}

	private static int RuleEsDO(int count)
	{
		return (count != 1) ? 1 : 0;
	}

	private static int RuleEsCL(int count)
	{
		return (count != 1) ? 1 : 0;
	}

	/// <summary>
	/// Two forms chosen by the last digits. A count ending in 1 but not in 11 gets index 0, so 1,
	/// 21 and 101 give 0, while 11, 111, 2 and 0 give 1.
	/// </summary>
	private static int RuleIsIS(int count)
	{
		return (count % 10 != 1 || count % 100 == 11) ? 1 : 0;
	}

	/// <summary>
	/// Same six-way formula as ar. Only count 0 reaches index 0; 100 and 200 have remainder 0 but
	/// are caught later and go to index 5.
	/// </summary>
	private static int RuleArTN(int count)
	{
		return (count == 0) ? 0 : ((count == 1) ? 1 : ((count == 2) ? 2 : ((count % 100 >= 3 && count % 100 <= 10) ? 3 : ((count % 100 < 11) ? 5 : 4))));
	}

	private static int RuleAfZA(int count)
	{
		return (count != 1) ? 1 : 0;
	}

	private static int RuleEnPH(int count)
	{
		return (count != 1) ? 1 : 0;
	}

	private static int RuleSwKE(int count)
	{
		return (count != 1) ? 1 : 0;
	}

	/// <summary>
	/// Three forms from the last one and two digits. A count ending in 1 but not in 11 gets 0 (1,
	/// 21, 101). A count ending in 2 to 4 whose last two digits are not 12 to 14 gets 1 (2, 23,
	/// 104). Everything else gets 2 (0, 5, 11, 12, 14, 25). The count % 100 checks are what keep 11
	/// to 14 out of the first two forms.
	/// </summary>
	private static int RuleHrHR(int count)
	{
		return (count % 10 != 1 || count % 100 == 11) ? ((count % 10 >= 2 && count % 10 <= 4 && (count % 100 < 10 || count % 100 >= 20)) ? 1 : 2) : 0;
	}

	private static int RulePtPT(int count)
	{
		return (count != 1) ? 1 : 0;
	}

	private static int RuleKokIN(int count)
	{
		return (count != 1) ? 1 : 0;
	}

	private static int RuleBe(int count)
	{
		return (count % 10 != 1 || count % 100 == 11) ? ((count % 10 >= 2 && count % 10 <= 4 && (count % 100 < 10 || count % 100 >= 20)) ? 1 : 2) : 0;
	}

	/// <summary>
	/// Same three-way formula as hr-HR. In C#, % keeps the sign of the dividend, so negative counts
	/// such as -1 or -2 have negative remainders, fail both digit tests and land in index 2.
	/// </summary>
	private static int RuleRu(int count)
	{
		return (count % 10 != 1 || count % 100 == 11) ? ((count % 10 >= 2 && count % 10 <= 4 && (count % 100 < 10 || count % 100 >= 20)) ? 1 : 2) : 0;
	}

	private static int RuleDeDE(int count)
	{
		return (count != 1) ? 1 : 0;
	}

	/// <summary>
	/// Single form: every count, negative included, returns 0, so keys for this culture always end
	/// in "_0".
	/// </summary>
	private static int RuleJa(int count)
	{
		return 0;
	}

	private static int RuleFo(int count)
	{
		return (count != 1) ? 1 : 0;
	}

	/// <summary>
	/// Six forms. 0 gives 0, 1 gives 1, and 2 gives 2. Counts whose last two digits are 3 to 10
	/// give 3 (3, 10, 103). Last two digits 11 to 99 give 4 (11, 99, 111). The rest give 5: counts
	/// ending in 00, 01 or 02 other than 0, 1 and 2 themselves (100, 101, 202). The final count %
	/// 100 &lt; 11 test only sees remainders 0 to 2, 11 and above, or negatives, and negatives such
	/// as -5 also give 5.
	/// </summary>
	private static int RuleAr(int count)
	{
		return (count == 0) ? 0 : ((count == 1) ? 1 : ((count == 2) ? 2 : ((count % 100 >= 3 && count % 100 <= 10) ? 3 : ((count % 100 < 11) ? 5 : 4))));
	}

	private static int RuleArMA(int count)
	{
		return (count == 0) ? 0 : ((count == 1) ? 1 : ((count == 2) ? 2 : ((count % 100 >= 3 && count % 100 <= 10) ? 3 : ((count % 100 < 11) ? 5 : 4))));
	}

	private static int RuleNo(int count)
	{
		return (count != 1) ? 1 : 0;
	}

	/// <summary>
	/// Unlike the ru-style rule, index 0 goes to exactly 1 only, so 21 and 101 fall through to
	/// index 2. 22 gives 1, since its last digit is 2 and its last two digits are not 12 to 14. 12
	/// gives 2, and so does 5.
	/// </summary>
	private static int RulePlPL(int count)
	{
		return (count == 1) ? 0 : ((count % 10 >= 2 && count % 10 <= 4 && (count % 100 < 10 || count % 100 >= 20)) ? 1 : 2);
	}

	/// <summary>
	/// Tests a range of the whole count, not its digits: 1 gives 0, 2 to 4 give 1, and everything
	/// else gives 2, including 0, 22 and negatives.
	/// </summary>
	private static int RuleCsCZ(int count)
	{
		return (count == 1) ? 0 : ((count >= 2 && count <= 4) ? 1 : 2);
	}

	private static int RuleArKW(int count)
	{
		return (count == 0) ? 0 : ((count == 1) ? 1 : ((count == 2) ? 2 : ((count % 100 >= 3 && count % 100 <= 10) ? 3 : ((count % 100 < 11) ? 5 : 4))));
	}

	private static int RuleHuHU(int count)
	{
		return (count != 1) ? 1 : 0;
	}

	private static int RuleBg(int count)
	{
		return (count != 1) ? 1 : 0;
	}

	private static int RuleEnZA(int count)
	{
		return (count != 1) ? 1 : 0;
	}

	/// <summary>
	/// Single form, like ja: the count is ignored and the index is always 0.
	/// </summary>
	private static int RuleKa(int count)
	{
		return 0;
	}

	private static int RuleElGR(int count)
	{
		return (count != 1) ? 1 : 0;
	}

	private static int RuleEsMX(int count)
	{
		return (count != 1) ? 1 : 0;
	}

	private static int RuleItCH(int count)
	{
		return (count != 1) ? 1 : 0;
	}

	private static int RuleGuIN(int count)
	{
		return (count != 1) ? 1 : 0;
	}

	private static int RuleSqAL(int count)
	{
		return (count != 1) ? 1 : 0;
	}

	private static int RuleEsAR(int count)
	{
		return (count != 1) ? 1 : 0;
	}

	private static int RuleKn(int count)
	{
		return (count != 1) ? 1 : 0;
	}

	private static int RuleDe(int count)
	{
		return (count != 1) ? 1 : 0;
	}

	private static int RuleEsEC(int count)
	{
		return (count != 1) ? 1 : 0;
	}

	private static int RuleDaDK(int count)
	{
		return (count != 1) ? 1 : 0;
	}

	/// <summary>
	/// Same formula as pl-PL. Negative counts never equal 1 and have negative remainders, so they
	/// all give 2.
	/// </summary>
	private static int RulePl(int count)
	{
		return (count == 1) ? 0 : ((count % 10 >= 2 && count % 10 <= 4 && (count % 100 < 10 || count % 100 >= 20)) ? 1 : 2);
	}

	private static int RuleArJO(int count)
	{
		return (count == 0) ? 0 : ((count == 1) ? 1 : ((count == 2) ? 2 : ((count % 100 >= 3 && count % 100 <= 10) ? 3 : ((count % 100 < 11) ? 5 : 4))));
	}

	/// <summary>
	/// 1 gives 0. Count 0, or any count whose last two digits are 1 to 19, gives 1, so 5, 101 and
	/// 119 give 1. 20, 100 and 120 give 2. Only the exact value 1 yields 0, so 101 lands in index
	/// 1. A negative such as -5 has remainder -5, fails the &gt; 0 test and gives 2.
	/// </summary>
	private static int RuleRo(int count)
	{
		return (count == 1) ? 0 : ((count == 0 || (count % 100 > 0 && count % 100 < 20)) ? 1 : 2);
	}

	private static int RuleEsUY(int count)
	{
		return (count != 1) ? 1 : 0;
	}

	private static int RuleFi(int count)
	{
		return (count != 1) ? 1 : 0;
	}

	private static int RuleZhSG(int count)
	{
		return 0;
	}

	/// <summary>
	/// A count ending in 1 but not in 11 gives 0 (1, 21). A count whose last digit is 2 or more and
	/// whose last two digits are not 10 to 19 gives 1. Unlike the ru-style rule, there is no upper
	/// bound of 4 on that digit, so 22 and 29 both give 1. Everything else gives 2 (10, 11, 15, 20,
	/// 0).
	/// </summary>
	private static int RuleLtLT(int count)
	{
		return (count % 10 != 1 || count % 100 == 11) ? ((count % 10 >= 2 && (count % 100 < 10 || count % 100 >= 20)) ? 1 : 2) : 0;
	}

	private static int RuleEsPE(int count)
	{
		return (count != 1) ? 1 : 0;
	}

	private static int RuleEsHN(int count)
	{
		return (count != 1) ? 1 : 0;
	}

	private static int RuleSvFI(int count)
	{
		return (count != 1) ? 1 : 0;
	}

	/// <summary>
	/// Counts 0 and 1 share index 0, and only counts above 1 get index 1. This differs from pt,
	/// where 0 takes the plural index. Negative counts also give 0 here.
	/// </summary>
	private static int RulePtBR(int count)
	{
		return (count > 1) ? 1 : 0;
	}

	private static int RuleNlBE(int count)
	{
		return (count != 1) ? 1 : 0;
	}

	/// <summary>
	/// Looks up the culture, runs its rule and appends "_" and the index. For example, ("ru-RU",
	/// "item", 22) gives "item_1" and ("ar", "item", 100) gives "item_5". An unknown culture
	/// returns the key with no suffix, so a resource without a suffix is needed for that case. A
	/// null cultureCode makes ContainsKey throw ArgumentNullException. A null key concatenates as
	/// an empty string, giving for instance "_1" when the culture is found.
	/// </summary>
	public static string PluralizeForCulture(string cultureCode, string key, int count)
	{
		return PluralRules.PluralRulesByCulture.ContainsKey(cultureCode) ? (key + "_" + PluralRules.PluralRulesByCulture[cultureCode](count)) : key;
	}

	private static int RuleItIT(int count)
	{
		return (count != 1) ? 1 : 0;
	}

	private static int RuleZhTW(int count)
	{
		return 0;
	}

	private static int RuleEsNI(int count)
	{
		return (count != 1) ? 1 : 0;
	}

	private static int RuleIt(int count)
	{
		return (count != 1) ? 1 : 0;
	}

	private static int RuleCa(int count)
	{
		return (count != 1) ? 1 : 0;
	}

	private static int RuleArOM(int count)
	{
		return (count == 0) ? 0 : ((count == 1) ? 1 : ((count == 2) ? 2 : ((count % 100 >= 3 && count % 100 <= 10) ? 3 : ((count % 100 < 11) ? 5 : 4))));
	}

	private static int RuleCaES(int count)
	{
		return (count != 1) ? 1 : 0;
	}

	private static int RuleRuRU(int count)
	{
		return (count % 10 != 1 || count % 100 == 11) ? ((count % 10 >= 2 && count % 10 <= 4 && (count % 100 < 10 || count % 100 >= 20)) ? 1 : 2) : 0;
	}

	/// <summary>
	/// Single form: any count returns 0.
	/// </summary>
	private static int RuleZhHK(int count)
	{
		return 0;
	}

	private static int RuleEsES(int count)
	{
		return (count != 1) ? 1 : 0;
	}

	private static int RuleEnCA(int count)
	{
		return (count != 1) ? 1 : 0;
	}

	/// <summary>
	/// Runs once, before the first use of any static member, so the lookup methods see a filled
	/// table unless PluralRulesByCulture has been replaced. The table is built in a local variable
	/// and assigned to the field only at the end. If any Add fails, for instance because
	/// Dictionary.Add rejects a repeated culture string with ArgumentException, the field is never
	/// set and later use of the type throws TypeInitializationException.
	/// </summary>
	static PluralRules()
	{
		Dictionary<string, Func<int, int>> dictionary = new Dictionary<string, Func<int, int>>();
		// Language-only codes come first. Each later region code is its own key with its own
		// method, even where its formula matches its language's.
		dictionary.Add("ar", new Func<int, int>(PluralRules.RuleAr));
		dictionary.Add("bg", new Func<int, int>(PluralRules.RuleBg));
		dictionary.Add("ca", new Func<int, int>(PluralRules.RuleCa));
		// Matching is exact, so callers must pass "zh-CHS", and "zh-CHT" further down, spelled and
		// cased exactly as written here.
		dictionary.Add("zh-CHS", new Func<int, int>(PluralRules.RuleZhCHS));
		dictionary.Add("cs", new Func<int, int>(PluralRules.RuleCs));
		dictionary.Add("da", new Func<int, int>(PluralRules.RuleDa));
		dictionary.Add("de", new Func<int, int>(PluralRules.RuleDe));
		dictionary.Add("el", new Func<int, int>(PluralRules.RuleEl));
		dictionary.Add("en", new Func<int, int>(PluralRules.RuleEn));
		dictionary.Add("es", new Func<int, int>(PluralRules.RuleEs));
		dictionary.Add("fi", new Func<int, int>(PluralRules.RuleFi));
		dictionary.Add("fr", new Func<int, int>(PluralRules.RuleFr));
		dictionary.Add("he", new Func<int, int>(PluralRules.RuleHe));
		dictionary.Add("hu", new Func<int, int>(PluralRules.RuleHu));
		dictionary.Add("is", new Func<int, int>(PluralRules.RuleIs));
		dictionary.Add("it", new Func<int, int>(PluralRules.RuleIt));
		dictionary.Add("ja", new Func<int, int>(PluralRules.RuleJa));
		dictionary.Add("ko", new Func<int, int>(PluralRules.RuleKo));
		dictionary.Add("nl", new Func<int, int>(PluralRules.RuleNl));
		dictionary.Add("no", new Func<int, int>(PluralRules.RuleNo));
		dictionary.Add("pl", new Func<int, int>(PluralRules.RulePl));
		dictionary.Add("pt", new Func<int, int>(PluralRules.RulePt));
		dictionary.Add("ro", new Func<int, int>(PluralRules.RuleRo));
		dictionary.Add("ru", new Func<int, int>(PluralRules.RuleRu));
		dictionary.Add("hr", new Func<int, int>(PluralRules.RuleHr));
		dictionary.Add("sk", new Func<int, int>(PluralRules.RuleSk));
		dictionary.Add("sq", new Func<int, int>(PluralRules.RuleSq));
		dictionary.Add("sv", new Func<int, int>(PluralRules.RuleSv));
		dictionary.Add("th", new Func<int, int>(PluralRules.RuleTh));
		dictionary.Add("tr", new Func<int, int>(PluralRules.RuleTr));
		dictionary.Add("id", new Func<int, int>(PluralRules.RuleId));
		dictionary.Add("uk", new Func<int, int>(PluralRules.RuleUk));
		dictionary.Add("be", new Func<int, int>(PluralRules.RuleBe));
		dictionary.Add("sl", new Func<int, int>(PluralRules.RuleSl));
		dictionary.Add("et", new Func<int, int>(PluralRules.RuleEt));
		dictionary.Add("lv", new Func<int, int>(PluralRules.RuleLv));
		dictionary.Add("lt", new Func<int, int>(PluralRules.RuleLt));
		dictionary.Add("fa", new Func<int, int>(PluralRules.RuleFa));
		dictionary.Add("vi", new Func<int, int>(PluralRules.RuleVi));
		dictionary.Add("hy", new Func<int, int>(PluralRules.RuleHy));
		dictionary.Add("eu", new Func<int, int>(PluralRules.RuleEu));
		dictionary.Add("mk", new Func<int, int>(PluralRules.RuleMk));
		dictionary.Add("af", new Func<int, int>(PluralRules.RuleAf));
		dictionary.Add("ka", new Func<int, int>(PluralRules.RuleKa));
		dictionary.Add("fo", new Func<int, int>(PluralRules.RuleFo));
		dictionary.Add("hi", new Func<int, int>(PluralRules.RuleHi));
		dictionary.Add("sw", new Func<int, int>(PluralRules.RuleSw));
		dictionary.Add("gu", new Func<int, int>(PluralRules.RuleGu));
		dictionary.Add("ta", new Func<int, int>(PluralRules.RuleTa));
		dictionary.Add("te", new Func<int, int>(PluralRules.RuleTe));
		dictionary.Add("kn", new Func<int, int>(PluralRules.RuleKn));
		dictionary.Add("mr", new Func<int, int>(PluralRules.RuleMr));
		dictionary.Add("gl", new Func<int, int>(PluralRules.RuleGl));
		dictionary.Add("kok", new Func<int, int>(PluralRules.RuleKok));
		// Region entries start here. A region missing from this list does not fall back to its
		// language code; it gets the key with no suffix.
		dictionary.Add("ar-SA", new Func<int, int>(PluralRules.RuleArSA));
		dictionary.Add("bg-BG", new Func<int, int>(PluralRules.RuleBgBG));
		dictionary.Add("ca-ES", new Func<int, int>(PluralRules.RuleCaES));
		dictionary.Add("zh-TW", new Func<int, int>(PluralRules.RuleZhTW));
		dictionary.Add("cs-CZ", new Func<int, int>(PluralRules.RuleCsCZ));
		dictionary.Add("da-DK", new Func<int, int>(PluralRules.RuleDaDK));
		dictionary.Add("de-DE", new Func<int, int>(PluralRules.RuleDeDE));
		dictionary.Add("el-GR", new Func<int, int>(PluralRules.RuleElGR));
		dictionary.Add("en-US", new Func<int, int>(PluralRules.RuleEnUS));
		dictionary.Add("fi-FI", new Func<int, int>(PluralRules.RuleFiFI));
		dictionary.Add("fr-FR", new Func<int, int>(PluralRules.RuleFrFR));
		dictionary.Add("he-IL", new Func<int, int>(PluralRules.RuleHeIL));
		dictionary.Add("hu-HU", new Func<int, int>(PluralRules.RuleHuHU));
		dictionary.Add("is-IS", new Func<int, int>(PluralRules.RuleIsIS));
		dictionary.Add("it-IT", new Func<int, int>(PluralRules.RuleItIT));
		dictionary.Add("ja-JP", new Func<int, int>(PluralRules.RuleJaJP));
		dictionary.Add("ko-KR", new Func<int, int>(PluralRules.RuleKoKR));
		dictionary.Add("nl-NL", new Func<int, int>(PluralRules.RuleNlNL));
		dictionary.Add("nb-NO", new Func<int, int>(PluralRules.RuleNbNO));
		dictionary.Add("pl-PL", new Func<int, int>(PluralRules.RulePlPL));
		dictionary.Add("pt-BR", new Func<int, int>(PluralRules.RulePtBR));
		dictionary.Add("ro-RO", new Func<int, int>(PluralRules.RuleRoRO));
		dictionary.Add("ru-RU", new Func<int, int>(PluralRules.RuleRuRU));
		dictionary.Add("hr-HR", new Func<int, int>(PluralRules.RuleHrHR));
		dictionary.Add("sk-SK", new Func<int, int>(PluralRules.RuleSkSK));
		dictionary.Add("sq-AL", new Func<int, int>(PluralRules.RuleSqAL));
		dictionary.Add("sv-SE", new Func<int, int>(PluralRules.RuleSvSE));
		dictionary.Add("th-TH", new Func<int, int>(PluralRules.RuleThTH));
		dictionary.Add("tr-TR", new Func<int, int>(PluralRules.RuleTrTR));
		dictionary.Add("id-ID", new Func<int, int>(PluralRules.RuleIdID));
		dictionary.Add("uk-UA", new Func<int, int>(PluralRules.RuleUkUA));
		dictionary.Add("be-BY", new Func<int, int>(PluralRules.RuleBeBY));
		dictionary.Add("sl-SI", new Func<int, int>(PluralRules.RuleSlSI));
		dictionary.Add("et-EE", new Func<int, int>(PluralRules.RuleEtEE));
		dictionary.Add("lv-LV", new Func<int, int>(PluralRules.RuleLvLV));
		dictionary.Add("lt-LT", new Func<int, int>(PluralRules.RuleLtLT));
		dictionary.Add("fa-IR", new Func<int, int>(PluralRules.RuleFaIR));
		dictionary.Add("vi-VN", new Func<int, int>(PluralRules.RuleViVN));
		dictionary.Add("hy-AM", new Func<int, int>(PluralRules.RuleHyAM));
		dictionary.Add("eu-ES", new Func<int, int>(PluralRules.RuleEuES));
		dictionary.Add("mk-MK", new Func<int, int>(PluralRules.RuleMkMK));
		dictionary.Add("af-ZA", new Func<int, int>(PluralRules.RuleAfZA));
		dictionary.Add("ka-GE", new Func<int, int>(PluralRules.RuleKaGE));
		dictionary.Add("fo-FO", new Func<int, int>(PluralRules.RuleFoFO));
		dictionary.Add("hi-IN", new Func<int, int>(PluralRules.RuleHiIN));
		dictionary.Add("sw-KE", new Func<int, int>(PluralRules.RuleSwKE));
		dictionary.Add("gu-IN", new Func<int, int>(PluralRules.RuleGuIN));
		dictionary.Add("ta-IN", new Func<int, int>(PluralRules.RuleTaIN));
		dictionary.Add("te-IN", new Func<int, int>(PluralRules.RuleTeIN));
		dictionary.Add("kn-IN", new Func<int, int>(PluralRules.RuleKnIN));
		dictionary.Add("mr-IN", new Func<int, int>(PluralRules.RuleMrIN));
		dictionary.Add("gl-ES", new Func<int, int>(PluralRules.RuleGlES));
		dictionary.Add("kok-IN", new Func<int, int>(PluralRules.RuleKokIN));
		dictionary.Add("ar-IQ", new Func<int, int>(PluralRules.RuleArIQ));
		dictionary.Add("zh-CN", new Func<int, int>(PluralRules.RuleZhCN));
		dictionary.Add("de-CH", new Func<int, int>(PluralRules.RuleDeCH));
		dictionary.Add("en-GB", new Func<int, int>(PluralRules.RuleEnGB));
		dictionary.Add("es-MX", new Func<int, int>(PluralRules.RuleEsMX));
		dictionary.Add("fr-BE", new Func<int, int>(PluralRules.RuleFrBE));
		dictionary.Add("it-CH", new Func<int, int>(PluralRules.RuleItCH));
		dictionary.Add("nl-BE", new Func<int, int>(PluralRules.RuleNlBE));
		dictionary.Add("nn-NO", new Func<int, int>(PluralRules.RuleNnNO));
		dictionary.Add("pt-PT", new Func<int, int>(PluralRules.RulePtPT));
		dictionary.Add("sv-FI", new Func<int, int>(PluralRules.RuleSvFI));
		dictionary.Add("ar-EG", new Func<int, int>(PluralRules.RuleArEG));
		dictionary.Add("zh-HK", new Func<int, int>(PluralRules.RuleZhHK));
		dictionary.Add("de-AT", new Func<int, int>(PluralRules.RuleDeAT));
		dictionary.Add("en-AU", new Func<int, int>(PluralRules.RuleEnAU));
		dictionary.Add("es-ES", new Func<int, int>(PluralRules.RuleEsES));
		dictionary.Add("fr-CA", new Func<int, int>(PluralRules.RuleFrCA));
		dictionary.Add("ar-LY", new Func<int, int>(PluralRules.RuleArLY));
		dictionary.Add("zh-SG", new Func<int, int>(PluralRules.RuleZhSG));
		dictionary.Add("de-LU", new Func<int, int>(PluralRules.RuleDeLU));
		dictionary.Add("en-CA", new Func<int, int>(PluralRules.RuleEnCA));
		dictionary.Add("es-GT", new Func<int, int>(PluralRules.RuleEsGT));
		dictionary.Add("fr-CH", new Func<int, int>(PluralRules.RuleFrCH));
		dictionary.Add("ar-DZ", new Func<int, int>(PluralRules.RuleArDZ));
		dictionary.Add("zh-MO", new Func<int, int>(PluralRules.RuleZhMO));
		dictionary.Add("en-NZ", new Func<int, int>(PluralRules.RuleEnNZ));
		dictionary.Add("es-CR", new Func<int, int>(PluralRules.RuleEsCR));
		dictionary.Add("fr-LU", new Func<int, int>(PluralRules.RuleFrLU));
		dictionary.Add("ar-MA", new Func<int, int>(PluralRules.RuleArMA));
		dictionary.Add("en-IE", new Func<int, int>(PluralRules.RuleEnIE));
		dictionary.Add("es-PA", new Func<int, int>(PluralRules.RuleEsPA));
		dictionary.Add("ar-TN", new Func<int, int>(PluralRules.RuleArTN));
		dictionary.Add("en-ZA", new Func<int, int>(PluralRules.RuleEnZA));
		dictionary.Add("es-DO", new Func<int, int>(PluralRules.RuleEsDO));
		dictionary.Add("ar-OM", new Func<int, int>(PluralRules.RuleArOM));
		dictionary.Add("es-VE", new Func<int, int>(PluralRules.RuleEsVE));
		dictionary.Add("ar-YE", new Func<int, int>(PluralRules.RuleArYE));
		dictionary.Add("es-CO", new Func<int, int>(PluralRules.RuleEsCO));
		dictionary.Add("ar-SY", new Func<int, int>(PluralRules.RuleArSY));
		dictionary.Add("es-PE", new Func<int, int>(PluralRules.RuleEsPE));
		dictionary.Add("ar-JO", new Func<int, int>(PluralRules.RuleArJO));
		dictionary.Add("en-TT", new Func<int, int>(PluralRules.RuleEnTT));
		dictionary.Add("es-AR", new Func<int, int>(PluralRules.RuleEsAR));
		dictionary.Add("ar-LB", new Func<int, int>(PluralRules.RuleArLB));
		dictionary.Add("en-ZW", new Func<int, int>(PluralRules.RuleEnZW));
		dictionary.Add("es-EC", new Func<int, int>(PluralRules.RuleEsEC));
		dictionary.Add("ar-KW", new Func<int, int>(PluralRules.RuleArKW));
		dictionary.Add("en-PH", new Func<int, int>(PluralRules.RuleEnPH));
		dictionary.Add("es-CL", new Func<int, int>(PluralRules.RuleEsCL));
		dictionary.Add("ar-AE", new Func<int, int>(PluralRules.RuleArAE));
		dictionary.Add("es-UY", new Func<int, int>(PluralRules.RuleEsUY));
		dictionary.Add("ar-BH", new Func<int, int>(PluralRules.RuleArBH));
		dictionary.Add("es-PY", new Func<int, int>(PluralRules.RuleEsPY));
		dictionary.Add("ar-QA", new Func<int, int>(PluralRules.RuleArQA));
		dictionary.Add("es-BO", new Func<int, int>(PluralRules.RuleEsBO));
		dictionary.Add("es-SV", new Func<int, int>(PluralRules.RuleEsSV));
		dictionary.Add("es-HN", new Func<int, int>(PluralRules.RuleEsHN));
		dictionary.Add("es-NI", new Func<int, int>(PluralRules.RuleEsNI));
		dictionary.Add("es-PR", new Func<int, int>(PluralRules.RuleEsPR));
		dictionary.Add("zh-CHT", new Func<int, int>(PluralRules.RuleZhCHT));
		// ms is a bare language code with a single-form rule, so it always adds index 0.
		dictionary.Add("ms", new Func<int, int>(PluralRules.RuleMs));
		PluralRules.PluralRulesByCulture = dictionary;
	}

	/// <summary>
	/// Same six-way formula as ar: 3 and 10 give 3, 11 and 99 give 4, and 102 gives 5.
	/// </summary>
	private static int RuleArDZ(int count)
	{
		return (count == 0) ? 0 : ((count == 1) ? 1 : ((count == 2) ? 2 : ((count % 100 >= 3 && count % 100 <= 10) ? 3 : ((count % 100 < 11) ? 5 : 4))));
	}

	private static int RuleArIQ(int count)
	{
		return (count == 0) ? 0 : ((count == 1) ? 1 : ((count == 2) ? 2 : ((count % 100 >= 3 && count % 100 <= 10) ? 3 : ((count % 100 < 11) ? 5 : 4))));
	}

	private static int RuleKok(int count)
	{
		return (count != 1) ? 1 : 0;
	}

	private static int RuleHiIN(int count)
	{
		return (count != 1) ? 1 : 0;
	}

	private static int RuleVi(int count)
	{
		return 0;
	}

	private static int RuleEsCO(int count)
	{
		return (count != 1) ? 1 : 0;
	}

	/// <summary>
	/// Single form: the count is ignored.
	/// </summary>
	private static int RuleMs(int count)
	{
		return 0;
	}

	private static int RuleRoRO(int count)
	{
		return (count == 1) ? 0 : ((count == 0 || (count % 100 > 0 && count % 100 < 20)) ? 1 : 2);
	}

	private static int RuleFoFO(int count)
	{
		return (count != 1) ? 1 : 0;
	}

	private static int RuleZhCHS(int count)
	{
		return 0;
	}

	private static int RuleTe(int count)
	{
		return (count != 1) ? 1 : 0;
	}

	private static int RuleFaIR(int count)
	{
		return 0;
	}

	private static int RuleEsPR(int count)
	{
		return (count != 1) ? 1 : 0;
	}

	private static int RuleDeAT(int count)
	{
		return (count != 1) ? 1 : 0;
	}

	private static int RuleHu(int count)
	{
		return (count != 1) ? 1 : 0;
	}

	private static int RuleHi(int count)
	{
		return (count != 1) ? 1 : 0;
	}

	private static int RuleNl(int count)
	{
		return (count != 1) ? 1 : 0;
	}

	private static int RuleTaIN(int count)
	{
		return (count != 1) ? 1 : 0;
	}

	private static int RuleZhCHT(int count)
	{
		return 0;
	}

	private static int RuleEnUS(int count)
	{
		return (count != 1) ? 1 : 0;
	}

	/// <summary>
	/// Same formula as lt-LT. For example, 101 gives 0 and 111 gives 2, since the % 100 test
	/// excludes 11.
	/// </summary>
	private static int RuleLt(int count)
	{
		return (count % 10 != 1 || count % 100 == 11) ? ((count % 10 >= 2 && (count % 100 < 10 || count % 100 >= 20)) ? 1 : 2) : 0;
	}

	/// <summary>
	/// Counts 0 and 1 share index 0, and 2 and above give 1. A negative count also gives 0.
	/// </summary>
	private static int RuleFr(int count)
	{
		return (count > 1) ? 1 : 0;
	}

	private static int RuleFrBE(int count)
	{
		return (count > 1) ? 1 : 0;
	}

	private static int RuleFrCH(int count)
	{
		return (count > 1) ? 1 : 0;
	}

	/// <summary>
	/// Index by last two digits. A count ending in 01 gives 1, ending in 02 gives 2, and ending in
	/// 03 or 04 gives 3; anything else gives 0. So 1 and 101 give 1, 0 and 5 give 0, and 204 gives
	/// 3. Here index 0 is the catch-all form, the reverse of the count != 1 rules, where 0 means
	/// exactly one.
	/// </summary>
	private static int RuleSl(int count)
	{
		return (count % 100 == 1) ? 1 : ((count % 100 == 2) ? 2 : ((count % 100 == 3 || count % 100 == 4) ? 3 : 0));
	}

	/// <summary>
	/// Same three-way formula as ru. For example, 31 gives 0, 44 gives 1, and 111 gives 2.
	/// </summary>
	private static int RuleUk(int count)
	{
		return (count % 10 != 1 || count % 100 == 11) ? ((count % 10 >= 2 && count % 10 <= 4 && (count % 100 < 10 || count % 100 >= 20)) ? 1 : 2) : 0;
	}

	private static int RuleArEG(int count)
	{
		return (count == 0) ? 0 : ((count == 1) ? 1 : ((count == 2) ? 2 : ((count % 100 >= 3 && count % 100 <= 10) ? 3 : ((count % 100 < 11) ? 5 : 4))));
	}

	private static int RuleDa(int count)
	{
		return (count != 1) ? 1 : 0;
	}

	private static int RuleFrFR(int count)
	{
		return (count > 1) ? 1 : 0;
	}

	/// <summary>
	/// Same as cs-CZ. Only the whole count is tested, so 102 gives 2, not 1.
	/// </summary>
	private static int RuleCs(int count)
	{
		return (count == 1) ? 0 : ((count >= 2 && count <= 4) ? 1 : 2);
	}

	private static int RuleJaJP(int count)
	{
		return 0;
	}

	private static int RuleNbNO(int count)
	{
		return (count != 1) ? 1 : 0;
	}

	private static int RuleTr(int count)
	{
		return (count > 1) ? 1 : 0;
	}

	private static int RuleKnIN(int count)
	{
		return (count != 1) ? 1 : 0;
	}

	private static int RuleEsGT(int count)
	{
		return (count != 1) ? 1 : 0;
	}

	private static int RuleIdID(int count)
	{
		return 0;
	}

	private static int RuleMr(int count)
	{
		return (count != 1) ? 1 : 0;
	}

	/// <summary>
	/// The last digit decides, with count == 1 and count == 2 also checked. A count ending in 1
	/// gives 1 (1, 11, 21), ending in 2 gives 2 (2, 12), and anything else gives 0. Negative counts
	/// have negative remainders and are never equal to 1 or 2, so they all give 0.
	/// </summary>
	private static int RuleMkMK(int count)
	{
		return (count == 1 || count % 10 == 1) ? 1 : ((count == 2 || count % 10 == 2) ? 2 : 0);
	}

	private static int RuleBgBG(int count)
	{
		return (count != 1) ? 1 : 0;
	}

	private static int RuleArLB(int count)
	{
		return (count == 0) ? 0 : ((count == 1) ? 1 : ((count == 2) ? 2 : ((count % 100 >= 3 && count % 100 <= 10) ? 3 : ((count % 100 < 11) ? 5 : 4))));
	}

	private static int RuleEt(int count)
	{
		return (count != 1) ? 1 : 0;
	}

	private static int RuleEnAU(int count)
	{
		return (count != 1) ? 1 : 0;
	}

	private static int RuleEnZW(int count)
	{
		return (count != 1) ? 1 : 0;
	}

	private static int RuleEsVE(int count)
	{
		return (count != 1) ? 1 : 0;
	}

	private static int RuleHeIL(int count)
	{
		return (count != 1) ? 1 : 0;
	}

	private static int RuleEnTT(int count)
	{
		return (count != 1) ? 1 : 0;
	}

	private static int RuleThTH(int count)
	{
		return 0;
	}

	private static int RuleTeIN(int count)
	{
		return (count != 1) ? 1 : 0;
	}

	private static int RuleEl(int count)
	{
		return (count != 1) ? 1 : 0;
	}

	private static int RuleNlNL(int count)
	{
		return (count != 1) ? 1 : 0;
	}

	private static int RuleMrIN(int count)
	{
		return (count != 1) ? 1 : 0;
	}

	/// <summary>
	/// Single form: any count returns 0.
	/// </summary>
	private static int RuleKaGE(int count)
	{
		return 0;
	}

	private static int RuleNnNO(int count)
	{
		return (count != 1) ? 1 : 0;
	}

	/// <summary>
	/// Same last-two-digit formula as sl. For example, 303 gives 3 and 105 gives 0.
	/// </summary>
	private static int RuleSlSI(int count)
	{
		return (count % 100 == 1) ? 1 : ((count % 100 == 2) ? 2 : ((count % 100 == 3 || count % 100 == 4) ? 3 : 0));
	}

	private static int RuleId(int count)
	{
		return 0;
	}

	private static int RuleSvSE(int count)
	{
		return (count != 1) ? 1 : 0;
	}

	private static int RuleEnNZ(int count)
	{
		return (count != 1) ? 1 : 0;
	}

	private static int RuleZhMO(int count)
	{
		return 0;
	}

	private static int RuleDeCH(int count)
	{
		return (count != 1) ? 1 : 0;
	}

	private static int RuleSk(int count)
	{
		return (count == 1) ? 0 : ((count >= 2 && count <= 4) ? 1 : 2);
	}

	private static int RuleHr(int count)
	{
		return (count % 10 != 1 || count % 100 == 11) ? ((count % 10 >= 2 && count % 10 <= 4 && (count % 100 < 10 || count % 100 >= 20)) ? 1 : 2) : 0;
	}

	private static int RuleArLY(int count)
	{
		return (count == 0) ? 0 : ((count == 1) ? 1 : ((count == 2) ? 2 : ((count % 100 >= 3 && count % 100 <= 10) ? 3 : ((count % 100 < 11) ? 5 : 4))));
	}

	/// <summary>
	/// Same formula as is-IS. Note that index 0 here is the singular, and 0 itself gives 1.
	/// </summary>
	private static int RuleIs(int count)
	{
		return (count % 10 != 1 || count % 100 == 11) ? 1 : 0;
	}

	private static int RuleArQA(int count)
	{
		return (count == 0) ? 0 : ((count == 1) ? 1 : ((count == 2) ? 2 : ((count % 100 >= 3 && count % 100 <= 10) ? 3 : ((count % 100 < 11) ? 5 : 4))));
	}

	private static int RuleEsCR(int count)
	{
		return (count != 1) ? 1 : 0;
	}

	private static int RuleArBH(int count)
	{
		return (count == 0) ? 0 : ((count == 1) ? 1 : ((count == 2) ? 2 : ((count % 100 >= 3 && count % 100 <= 10) ? 3 : ((count % 100 < 11) ? 5 : 4))));
	}

	private static int RuleSv(int count)
	{
		return (count != 1) ? 1 : 0;
	}

	/// <summary>
	/// Same formula as mk-MK. 11 gives 1 and 12 gives 2, because only the last digit is tested.
	/// </summary>
	private static int RuleMk(int count)
	{
		return (count == 1 || count % 10 == 1) ? 1 : ((count == 2 || count % 10 == 2) ? 2 : 0);
	}

	private static int RuleDeLU(int count)
	{
		return (count != 1) ? 1 : 0;
	}

	private static int RuleGlES(int count)
	{
		return (count != 1) ? 1 : 0;
	}

	private static int RuleFrLU(int count)
	{
		return (count > 1) ? 1 : 0;
	}

	private static int RuleSq(int count)
	{
		return (count != 1) ? 1 : 0;
	}

	private static int RuleTh(int count)
	{
		return 0;
	}

	private static int RuleEsPY(int count)
	{
		return (count != 1) ? 1 : 0;
	}

	/// <summary>
	/// Same lookup and fallback as PluralizeForCulture, but the index is joined with the text
	/// "UnlockWork" instead of "_", with no separator. For example, ("en", "Reward", 3) gives
	/// "RewardUnlockWork1". An unknown culture again returns the key alone, and a null cultureCode
	/// throws.
	/// </summary>
	public static string PluralizeWithUnlockSuffix(string cultureCode, string key, int count)
	{
		return PluralRules.PluralRulesByCulture.ContainsKey(cultureCode) ? (key + "UnlockWork" + PluralRules.PluralRulesByCulture[cultureCode](count)) : key;
	}

	private static int RuleFa(int count)
	{
		return 0;
	}

	private static int RuleEsPA(int count)
	{
		return (count != 1) ? 1 : 0;
	}

	private static int RuleArAE(int count)
	{
		return (count == 0) ? 0 : ((count == 1) ? 1 : ((count == 2) ? 2 : ((count % 100 >= 3 && count % 100 <= 10) ? 3 : ((count % 100 < 11) ? 5 : 4))));
	}

	private static int RuleFrCA(int count)
	{
		return (count > 1) ? 1 : 0;
	}

	private static int RuleArSY(int count)
	{
		return (count == 0) ? 0 : ((count == 1) ? 1 : ((count == 2) ? 2 : ((count % 100 >= 3 && count % 100 <= 10) ? 3 : ((count % 100 < 11) ? 5 : 4))));
	}

	private static int RuleTa(int count)
	{
		return (count != 1) ? 1 : 0;
	}

	private static int RulePt(int count)
	{
		return (count != 1) ? 1 : 0;
	}

	private static int RuleHe(int count)
	{
		return (count != 1) ? 1 : 0;
	}

	private static int RuleUkUA(int count)
	{
		return (count % 10 != 1 || count % 100 == 11) ? ((count % 10 >= 2 && count % 10 <= 4 && (count % 100 < 10 || count % 100 >= 20)) ? 1 : 2) : 0;
	}

	private static int RuleHy(int count)
	{
		return (count != 1) ? 1 : 0;
	}

	private static int RuleBeBY(int count)
	{
		return (count % 10 != 1 || count % 100 == 11) ? ((count % 10 >= 2 && count % 10 <= 4 && (count % 100 < 10 || count % 100 >= 20)) ? 1 : 2) : 0;
	}

	private static int RuleAf(int count)
	{
		return (count != 1) ? 1 : 0;
	}

	private static int RuleEuES(int count)
	{
		return (count != 1) ? 1 : 0;
	}

	/// <summary>
	/// Single form: any count returns 0.
	/// </summary>
	private static int RuleViVN(int count)
	{
		return 0;
	}

	private static int RuleEu(int count)
	{
		return (count != 1) ? 1 : 0;
	}

	private static int RuleKoKR(int count)
	{
		return 0;
	}

	private static int RuleEn(int count)
	{
		return (count != 1) ? 1 : 0;
	}

	private static int RuleGl(int count)
	{
		return (count != 1) ? 1 : 0;
	}

	private static int RuleEsSV(int count)
	{
		return (count != 1) ? 1 : 0;
	}

	private static int RuleTrTR(int count)
	{
		return (count > 1) ? 1 : 0;
	}

	private static int RuleZhCN(int count)
	{
		return 0;
	}

	/// <summary>
	/// Three forms where zero has its own index. A count ending in 1 but not in 11 gives 0 (1, 21,
	/// 101). Exactly 0 gives 2. Every other count gives 1, including 11 and negative counts.
	/// </summary>
	private static int RuleLvLV(int count)
	{
		return (count % 10 == 1 && count % 100 != 11) ? 0 : ((count != 0) ? 1 : 2);
	}

	private static int RuleSkSK(int count)
	{
		// Same as cs-CZ: 1 gives 0, 2 to 4 give 1, and everything else gives 2.
		return (count == 1) ? 0 : ((count >= 2 && count <= 4) ? 1 : 2);
	}

	private static int RuleEs(int count)
	{
		return (count != 1) ? 1 : 0;
	}

	private static int RuleArYE(int count)
	{
		return (count == 0) ? 0 : ((count == 1) ? 1 : ((count == 2) ? 2 : ((count % 100 >= 3 && count % 100 <= 10) ? 3 : ((count % 100 < 11) ? 5 : 4))));
	}

	private static int RuleEnGB(int count)
	{
		return (count != 1) ? 1 : 0;
	}

	private static int RuleKo(int count)
	{
		return 0;
	}

	private static int RuleArSA(int count)
	{
		return (count == 0) ? 0 : ((count == 1) ? 1 : ((count == 2) ? 2 : ((count % 100 >= 3 && count % 100 <= 10) ? 3 : ((count % 100 < 11) ? 5 : 4))));
	}

	/// <summary>
	/// Same formula as lv-LV. 0 is tested after the ending-in-1 check, but 0 % 10 is 0, so it
	/// always reaches index 2.
	/// </summary>
	private static int RuleLv(int count)
	{
		return (count % 10 == 1 && count % 100 != 11) ? 0 : ((count != 0) ? 1 : 2);
	}

	/// <summary>
	/// Bypasses the culture table and applies the given rule directly, then always appends "_" and
	/// its result, so there is no fallback without a suffix. Callers can pass a value taken from
	/// PluralRulesByCulture or their own function. A null rule throws NullReferenceException when
	/// it is invoked.
	/// </summary>
	public static string PluralizeWithRule(string key, int count, Func<int, int> rule)
	{
		return key + "_" + rule(count);
	}

	private static int RuleFiFI(int count)
	{
		return (count != 1) ? 1 : 0;
	}

	private static int RuleSw(int count)
	{
		return (count != 1) ? 1 : 0;
	}

	private static int RuleEnIE(int count)
	{
		return (count != 1) ? 1 : 0;
	}

	private static int RuleHyAM(int count)
	{
		return (count != 1) ? 1 : 0;
	}

	/// <summary>
	/// Two-form rule like the other count != 1 entries: 1 gives 0, and everything else gives 1.
	/// </summary>
	private static int RuleEsBO(int count)
	{
		return (count != 1) ? 1 : 0;
	}
}
