/*
 * Names of analytics events as public static strings; each value is the same text as its field
 * name, so callers can use fields such as AnalyticsData.LEVEL_FAILED instead of repeating
 * literals.
 */
using UnityEngine;

public class AnalyticsData {
    public static string START_LEVEL = "START_LEVEL";
    public static string LEVEL_COMPLETE = "LEVEL_COMPLETE";
    public static string LEVEL_COMPLETE_FIRST_TIME = "LEVEL_COMPLETE_FIRST_TIME";
    public static string LEVEL_FAILED = "LEVEL_FAILED";
    public static string AD_SHOWED = "AD_SHOWED";
    public static string AD_FILED = "AD_FILED";
    public static string IN_APP_PURCHASE = "IN_APP_PURCHASE";
    public static string ACTIVATE_POWERUP = "ACTIVATE_POWERUP";
    public static string DEACTIVATE_POWERUP = "DEACTIVATE_POWERUP";
    public static string USE_POWERUP = "USE_POWERUP";
    public static string GET_ACHIEVEMENT = "GET_ACHIEVEMENT";
    public static string BONUS_SPIN = "BONUS_SPIN";
    public static string BONUS_SPIN_AGAIN = "BONUS_SPIN_AGAIN";
}
