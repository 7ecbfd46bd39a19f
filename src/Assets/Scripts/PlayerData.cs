/*
 * Stores integers and strings in PlayerPrefs, passing both the key name and the value through
 * cSecurityManager.DES.Encrypt under SecurityKey, and decrypts them again on reads. Every value is
 * kept as a PlayerPrefs string, so GetInt and SetInt only convert at the edges.
 */
using UnityEngine;

public static class PlayerData
{
    public static string SecurityKey = "YOUR_SECURITY_KEY";
    public static int GetInt(string _key)
    {
        string key = cSecurityManager.DES.Encrypt(SecurityKey, _key);
        string val = PlayerPrefs.GetString(key);
        string realValString = cSecurityManager.DES.Decrypt(SecurityKey, val);
        // An empty decrypted string counts as a missing value and yields 0; any other text must
        // parse as an int, or int.Parse throws.
        if (realValString == string.Empty)
            return 0;
        return int.Parse(realValString);
    }
    public static string GetString(string _key)
    {
        string key = cSecurityManager.DES.Encrypt(SecurityKey, _key);
        string val = PlayerPrefs.GetString(key);
        string realVal = cSecurityManager.DES.Decrypt(SecurityKey, val);
        return realVal;
    }

    public static void SetInt(string _key, int _value)
    {
        string key = cSecurityManager.DES.Encrypt(SecurityKey, _key);
        string val = cSecurityManager.DES.Encrypt(SecurityKey, _value.ToString());
        PlayerPrefs.SetString(key, val);
    }
    public static void SetString(string _key, string _value)
    {
        string key = cSecurityManager.DES.Encrypt(SecurityKey, _key);
        string val = cSecurityManager.DES.Encrypt(SecurityKey, _value);
        PlayerPrefs.SetString(key, val);
    }   
}
