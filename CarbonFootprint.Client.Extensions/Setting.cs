/*
 * Holds the user name, password, base URL and data folder read from a JSON settings file.
 * Properties missing from the JSON keep the constructor defaults, so DataFolder falls back to the
 * application directory.
 */
using System;
using System.IO;
using Newtonsoft.Json;

namespace CarbonFootprint.Client.Extensions;

public class Setting
{
    public string UserName { get; set; }
    public string Password { get; set; }
    public string BaseUrl { get; set; }
    public string DataFolder { get; set; }

    public Setting()
    {
        UserName = string.Empty;
        Password = string.Empty;
        BaseUrl = string.Empty;
        DataFolder = AppDomain.CurrentDomain.BaseDirectory;
    }

    /// <summary>
    /// Returns null when the file does not exist or its content is the JSON literal null; malformed
    /// JSON throws.
    /// </summary>
    public static Setting? Deserialize(string appSettingFilePath = null)
    {
        if (appSettingFilePath == null)
        {
            appSettingFilePath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "appSettings.json");
        }

        if (!File.Exists(appSettingFilePath))
           return null;

        using (StreamReader r = new StreamReader(appSettingFilePath))
        {
            string json = r.ReadToEnd();
            Setting? setting = JsonConvert.DeserializeObject<Setting>(json);
            return setting;
        }
    }
    
}
