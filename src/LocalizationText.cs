/*
 * Holds one static key-to-text dictionary for the whole game, filled in code for the language in
 * Curlanguage. InitText fills it. One GetLocalizeTextByKey overload falls back to a caller's
 * default, and the other falls back to an empty string. The fill runs only while the dictionary is
 * empty, so the first language loaded stays until the dictionary is cleared, and changing
 * Curlanguage later has no effect by itself.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
public class LocalizationText : MonoBehaviour {
    /// <summary>
    /// Being static, it is shared by every label and outlives scene loads within the process. Keys
    /// match exactly and case-sensitively, which is why pairs such as Yes and YES or Best Score and
    /// Best SCORE are separate entries.
    /// </summary>
    public static Dictionary<string, string> dictionary1 = new Dictionary<string, string>();

    /// <summary>
    /// Member order fixes the numeric values: Language_ZH is 0 and Language_EN is 1.
    /// </summary>
    public enum GameLanguage
    {
        Language_ZH,
        Language_EN
    };
    /// <summary>
    /// With no assignment it starts at the enum default, Language_ZH, so InitText fills the Chinese
    /// table unless something sets Curlanguage before the first label wakes.
    /// </summary>
    public static GameLanguage Curlanguage ;
    public static TextAsset[] languageFiles;
   
    public static void InitText()
    {
       
        // Each LangaugeLocalize.Awake calls this, so it runs many times. Only the first call, made
        // while the dictionary is empty, adds entries.
        PutValueInDictionary(Curlanguage);
    }
    /// <summary>
    /// Each branch fills the dictionary only while it is empty, so every label may call it.
    /// </summary>
    public static void PutValueInDictionary(GameLanguage lan)
    {
        // Logs on every call, including the repeated calls that add nothing.
        Debug.Log("dictionary.add");
        // Dictionary.Add throws ArgumentException on a duplicate key, so each key may appear only
        // once within a branch. The Count check is what keeps repeated calls from re-adding the
        // same keys and throwing.
        if (lan == GameLanguage.Language_ZH && dictionary1.Count == 0)
        {
            Debug.Log("language==" + lan);
            dictionary1.Add("STAGE", "关卡");
            dictionary1.Add("TWO PLAYER", "双人模式");
            dictionary1.Add("100 PIN", "100 瓶");
            dictionary1.Add("SHOP", "商店");
            dictionary1.Add("PROFILE", "成就");
            dictionary1.Add("Watchadtogetreward", "观看视频 \n获得钻石和金币!");
            dictionary1.Add("REWARD", "奖励");
            dictionary1.Add("TAP TO PLAY", "点击开始");
            dictionary1.Add("PLAYER1", "玩家1");
            dictionary1.Add("PLAYER2", "玩家2");
            dictionary1.Add("UserID", "用户名");
            dictionary1.Add("Description", "说明");
            dictionary1.Add("Yes", "是");
            dictionary1.Add("YES", "是");
            dictionary1.Add("No", "否");
            dictionary1.Add("NO", "否");
            dictionary1.Add("Player 1 Start", "玩家1 开始");
            dictionary1.Add("Player 2 Start", "玩家2 开始");
            dictionary1.Add("1 STAGE", "第一关");
            dictionary1.Add("Game Over", "游戏结束");
            dictionary1.Add("OK", "确定");
            dictionary1.Add("GET REWARD", "获得奖励");
            dictionary1.Add("Take", "收下");
            dictionary1.Add("Disconnected", "无法连接");
            dictionary1.Add("Power 1", "外观 1");
            dictionary1.Add("Power 2", "外观 2");
            dictionary1.Add("Power 3", "外观 3");
            dictionary1.Add("Power 4", "外观 4");
            dictionary1.Add("Power 5", "外观 5");
            dictionary1.Add("Power 6", "外观 6");
            dictionary1.Add("Power 7", "外观 7");
            dictionary1.Add("Power 8", "外观 8");
            dictionary1.Add("Power 9", "外观 9");
            dictionary1.Add("Power 10", "外观 10");
            dictionary1.Add("Owned", "获取");
            dictionary1.Add("Player 1", "玩家 1");
            dictionary1.Add("Player 2", "玩家 2");
            dictionary1.Add("BETTING MONEY", "赌资");
            dictionary1.Add("One Frame Chance?", "一次复活的机会?");
            dictionary1.Add("BUY", "购买");
            dictionary1.Add("world", "世界");
            dictionary1.Add("bowling", "保龄球");
            dictionary1.Add("MENU", "主菜单");
            dictionary1.Add("RETRY", "重试");
            dictionary1.Add("SOUND", "声音");
            // This key ends with a space, so a label must use 'RESUME ' with the space to match.
            // 'RESUME' without it misses and keeps its default.
            dictionary1.Add("RESUME ", "继续");
            dictionary1.Add("PAUSE", "暂停");
            dictionary1.Add("Quit", "退出");
            dictionary1.Add("Ver 1.0.0", "版本 1.0.0");
            dictionary1.Add("DIAMOND", "钻石");
            dictionary1.Add("GOLDS", "金币");
            dictionary1.Add("BALLS", "保龄球");
            dictionary1.Add("ITEMS", "道具");
            dictionary1.Add("Size Up", "变大球");
            dictionary1.Add("Last Stage", "最后一关");
            dictionary1.Add("0 Step", "0 步");
            dictionary1.Add("Total Get Star", "全明星赛");
            dictionary1.Add("Strike Count", "撞击数");
            dictionary1.Add("0 Count", "0计数");
            dictionary1.Add("Spare Count", "击中的数量");
            dictionary1.Add("Player Record", "玩家得分");
            dictionary1.Add("Record", "得分");
            dictionary1.Add("BONUS", "奖金");
            dictionary1.Add("BONUS STAGE", "关卡奖励");
            dictionary1.Add("MULTIPLAY", "多人游戏");
            dictionary1.Add("Total Score", "总分");
            dictionary1.Add("0 Score", "0 分");
            dictionary1.Add("Best", "最高");
            dictionary1.Add("Best Score", "最高分");
            dictionary1.Add("Best SCORE", "最高分");
            dictionary1.Add("Next", "下一关");
            dictionary1.Add("NEXT", "下一关");
            dictionary1.Add("PLAYER 1 WIN", "玩家 1 胜利");
            dictionary1.Add("ME", "自己");
            dictionary1.Add("CLEAR 70", "结算 70");
            dictionary1.Add("CLEAR", "结算");
            dictionary1.Add("100PIN BOWLING", "100瓶 保龄球");
            // The {0} placeholder is stored as is, and neither lookup formats it. For example,
            // string.Format on the stored value with 2 would give the player 2 text.
            dictionary1.Add("Player {0} Start", "玩家 {0} 开始");
            dictionary1.Add("PLAYER {0} WIN", "玩家 {0} 胜利");
            dictionary1.Add("DRAW", "平局");
        }
        // This is a separate table, not a fallback: it lists the same keys as the Chinese branch.
        // The two ifs are independent rather than else-if, but once either has run, the Count
        // check stops the other.
        if (lan == GameLanguage.Language_EN && dictionary1.Count == 0)
        {
            Debug.Log("language==" + lan);
            dictionary1.Add("ME", "ME");
            dictionary1.Add("STAGE", "STAGE");
            dictionary1.Add("TWO PLAYER", "TWO PLAYER");
            dictionary1.Add("100 PIN", "100 PIN");
            dictionary1.Add("SHOP", "SHOP");
            dictionary1.Add("PROFILE", "PROFILE");
            dictionary1.Add("Watchadtogetreward", "Watch ad to \nget reward!");
            dictionary1.Add("TAP TO PLAY", "TAP TO PLAY");
            dictionary1.Add("PLAYER1", "PLAYER1");
            dictionary1.Add("PLAYER2", "PLAYER2");
            dictionary1.Add("UserID", "UserID");
            dictionary1.Add("Description", "Description");
            dictionary1.Add("Yes", "Yes");
            dictionary1.Add("YES", "YES");
            dictionary1.Add("No", "No");
            dictionary1.Add("NO", "NO");
            dictionary1.Add("Player 1 Start", "Player 1 Start");
            dictionary1.Add("1 STAGE", "1 STAGE");
            dictionary1.Add("OK", "OK");
            dictionary1.Add("GET REWARD", "GET REWARD");
            dictionary1.Add("Take", "Take");
            dictionary1.Add("Disconnected", "Disconnected");
            dictionary1.Add("Power 1", "Power 1");
            dictionary1.Add("Power 2", "Power 2");
            dictionary1.Add("Power 3", "Power 3");
            dictionary1.Add("Power 4", "Power 4");
            dictionary1.Add("Power 5", "Power 5");
            dictionary1.Add("Power 6", "Power 6");
            dictionary1.Add("Power 7", "Power 7");
            dictionary1.Add("Power 8", "Power 8");
            dictionary1.Add("Power 9", "Power 9");
            dictionary1.Add("Power 10", "Power 10");
            dictionary1.Add("DRAW", "DRAW");
            dictionary1.Add("Owned", "Owned");
            dictionary1.Add("Size Up", "Size Up");
            dictionary1.Add("BETTING MONEY", "BETTING MONEY");
            dictionary1.Add("Game Over", "Game Over");
            dictionary1.Add("One Frame Chance?", "One Frame Chance?");
            dictionary1.Add("BUY", "BUY");
            dictionary1.Add("world", "world");
            dictionary1.Add("bowling", "bowling");
            dictionary1.Add("MENU", "MENU");
            dictionary1.Add("PAUSE", "PAUSE");
            dictionary1.Add("DIAMOND", "DIAMOND");
            dictionary1.Add("RESUME ", "RESUME ");
            dictionary1.Add("SOUND", "SOUND");
            dictionary1.Add("RETRY", "RETRY");
            dictionary1.Add("Quit", "Quit");
            dictionary1.Add("Ver 1.0.0", "Ver 1.0.0");
            dictionary1.Add("GOLDS", "GOLDS");
            dictionary1.Add("BALLS", "BALLS");
            dictionary1.Add("ITEMS", "ITEMS");
            dictionary1.Add("Last Stage", "Last Stage");
            dictionary1.Add("MULTIPLAY", "MULTIPLAY");
            dictionary1.Add("Player 2 Start", "Player 2 Start");
            dictionary1.Add("Record", "Record");
            // This key maps to an empty string. An empty stored value still counts as a hit, so a
            // label using it becomes blank rather than keeping its default.
            dictionary1.Add("0 Step", "");
            dictionary1.Add("Total Get Star", "Total Get Star");
            dictionary1.Add("Strike Count", "Strike Count");
            dictionary1.Add("0 Count", "0 Count");
            dictionary1.Add("Spare Count", "Spare Count");
            dictionary1.Add("Player Record", "Player Record");
            dictionary1.Add("Total Score", "Total Score");
            dictionary1.Add("0 Score", "0 Score");
            dictionary1.Add("Best Score", "Best Score");
            dictionary1.Add("Best SCORE", "Best SCORE");
            dictionary1.Add("Next", "Next");
            dictionary1.Add("NEXT", "NEXT");
            dictionary1.Add("Player 1", "Player 1");
            dictionary1.Add("Player 2", "Player 2");
            dictionary1.Add("Best", "Best");
            dictionary1.Add("PLAYER 1 WIN", "PLAYER 1 WIN");
            dictionary1.Add("CLEAR 70", "CLEAR 70");
            dictionary1.Add("CLEAR", "CLEAR");
            dictionary1.Add("BONUS", "BONUS");
            dictionary1.Add("BONUS STAGE", "BONUS STAGE");
            dictionary1.Add("100PIN BOWLING", "100PIN BOWLING");
            dictionary1.Add("REWARD", "REWARD");
            dictionary1.Add("Player {0} Start", "Player {0} Start");
            dictionary1.Add("PLAYER {0} WIN", "PLAYER {0} WIN");
        }
    }

    /// <summary>
    /// 获取多语言文本
    /// </summary>
    public static string GetLocalizeTextByKey(string key, string defValue)
    {
        // On a miss TryGetValue sets value to null, so the final return uses defValue directly
        // rather than value.
        string value = defValue;
        // A null or empty key skips the lookup, since TryGetValue throws on a null key. For
        // example, 'SHOP' returns the stored text, while 'Shop' misses and returns defValue.
        if (!string.IsNullOrEmpty(key) && dictionary1.TryGetValue(key, out value))
        {
            return value;
        }
        // Runs on every miss. The ContainsKey call is guarded by key != null for the same reason
        // as the lookup above.
        Debug.Log("33333333333" + (key != null && dictionary1.ContainsKey(key)));
        Debug.Log("44444" + key);
        Debug.Log("55555" + value);
        return defValue;
    }

    /// <summary>
    /// Unlike the other overload, a miss returns an empty string. Text that is already a stored
    /// value also passes through unchanged.
    /// </summary>
    public static string GetLocalizeTextByKey(string key)
	{
        string value = string.Empty;
        if (!string.IsNullOrEmpty(key))
        {
            if (dictionary1.TryGetValue(key, out value))
            {
                return value;
            }
            // ContainsValue scans every entry, so each miss costs one pass over the table. For
            // example, with English loaded, 'Watch ad to \nget reward!' is not a key but is a
            // value, so it comes back unchanged.
            if (dictionary1.ContainsValue(key))
            {
                return key;
            }
        }
        // A null or empty key, or one found neither as a key nor as a value, ends here.
        return string.Empty;
    }
 }
