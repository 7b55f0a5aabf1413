/*
 * Tests that SettingHelper loads and saves settings through the current directory, which is why
 * each test first switches folders. Loading puts the result in GlobleManager.Config, and the
 * asserts read it from there after the old folder has been restored.
 */
using System;
using System.IO;
using PRIVOVIK.Manager;
using Xunit;

public class SettingTests
{
    static void InFolder(string folder, Action action)
    {
        var old = Directory.GetCurrentDirectory();
        Directory.SetCurrentDirectory(folder);
        // The old folder is restored in finally, so a failing action does not leave the process in
        // another directory.
        try { action(); }
        finally { Directory.SetCurrentDirectory(old); }
    }

    static void InFreshFolder(Action action)
    {
        // A new temporary folder holds no settings file, and it is deleted with everything saved
        // into it.
        var folder = Directory.CreateTempSubdirectory().FullName;
        try { InFolder(folder, action); }
        finally { Directory.Delete(folder, true); }
    }

    [Fact]
    public void LoadsShippedDefaults()
    {
        // The build output folder supplies the settings whose default values are asserted below.
        InFolder(AppContext.BaseDirectory, SettingHelper.InitLocalSetting);
        var config = GlobleManager.Config;
        Assert.Equal(30, config.Framerate);
        Assert.Equal(8000, config.Bitrate);
        Assert.Equal(1, config.AnchorPoint);
        Assert.False(config.IsAudioEnabled);
        Assert.Null(config.InputVolume);
    }

    [Fact]
    public void SavedSettingsLoadBack()
    {
        InFreshFolder(() =>
        {
            SettingHelper.SaveLocalSetting(new ConfigModel
            {
                IsCaptureCam = true,
                Framerate = 60,
                AnchorPoint = 4,
                OutputVolume = "Speakers",
            });
            // Loading has to run inside the action, because the folder is deleted as soon as the
            // action returns.
            SettingHelper.InitLocalSetting();
        });
        var config = GlobleManager.Config;
        Assert.True(config.IsCaptureCam);
        Assert.Equal(60, config.Framerate);
        Assert.Equal(4, config.AnchorPoint);
        Assert.Equal("Speakers", config.OutputVolume);
    }

    [Fact]
    public void MissingFileThrows()
    {
        // An empty folder has no settings file, so loading throws instead of falling back to
        // defaults.
        InFreshFolder(() => Assert.Throws<FileNotFoundException>(SettingHelper.InitLocalSetting));
    }
}
