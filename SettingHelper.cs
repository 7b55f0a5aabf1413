/*
 * Reads JSON settings from config.dll in the working directory into the static
 * GlobleManager.Config, and writes a given ConfigModel back to the same file as JSON.
 */
using System.IO;

namespace PRIVOVIK.Manager
{
    public class GlobleManager
    {
        /// <summary>
        /// Stays null until InitLocalSetting has run.
        /// </summary>
        public static ConfigModel Config { get; set; }
   
    }

    public class SettingHelper
    {
        public static void InitLocalSetting()
        {

            var json = File.ReadAllText("./config.dll");
            var config = Newtonsoft.Json.JsonConvert.DeserializeObject<ConfigModel>(json);
            GlobleManager.Config = config;
        }

        public static void SaveLocalSetting(ConfigModel _config)
        {
            var path = "./config.dll";
            var configJson = Newtonsoft.Json.JsonConvert.SerializeObject(_config);
            // Replaces the whole file but leaves GlobleManager.Config unchanged.
            File.WriteAllText(path, configJson);
        }
    }
}
