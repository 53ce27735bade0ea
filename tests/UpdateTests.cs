using System;
using System.Diagnostics;
using System.IO;
using UnityEngine;
using Xunit;

/// <summary>Game update: newer files on the server, fetched into persistentDataPath and used from then on.</summary>
public class UpdateTests
{
    const string NEW_TIPS = "GAME_UPDATE_WATIING_TIPS;正在下载新资源, 请稍候";

    /// <summary>A copy of Assets/ whose version.txt makes the language config and the art list newer than the shipped ones.</summary>
    static string NewerAssets()
    {
        string root = Path.Combine(Game.Root, "Assets");
        string served = Path.Combine(Path.GetTempPath(), "game-served-" + Guid.NewGuid().ToString("N"));
        foreach (string file in Directory.GetFiles(root, "*", SearchOption.AllDirectories))
        {
            string copy = served + file.Substring(root.Length);
            Directory.CreateDirectory(Path.GetDirectoryName(copy));
            File.Copy(file, copy);
        }
        string language = Path.Combine(served, "Config", "language.txt");
        File.WriteAllText(language, File.ReadAllText(language).Replace("GAME_UPDATE_WATIING_TIPS;", NEW_TIPS + "\nOLD_WAITING_TIPS;"));
        File.AppendAllText(Path.Combine(served, "Art.txt"), "\n[texture]\nUpdatedTexture\n");
        File.WriteAllText(Path.Combine(served, "version.txt"), "10000\nConfig/language.txt 10001\nArt.txt 10001\n");
        return served;
    }

    static void Start(int port, string data)
    {
        ServerManager.isNet = true;
        Game.Start(port, data);
    }

    static string Text(string path)
    {
        return Player.Find(path).GetComponent<UILabel>().text;
    }

    /// <summary>A player past the first level whose second start finds the newer files: the login ends at the update offer.</summary>
    static string NewPlayerAtTheOffer(int port)
    {
        // The first start takes the shipped files as they are and records their version.
        string data = Path.Combine(Path.GetTempPath(), "game-test-" + Guid.NewGuid().ToString("N"));
        Start(port, data);
        Assert.False(AssetsUpdate.instance.isAssetsUpdate);
        Game.Click("guestBtn", 3);
        Game.Click("jumpBtn", 3);
        Game.Click("makegirlbuttongameObject", 5);
        Game.RunUntil(() => Game.Window(WindowType.sceneLevel) != null, 10);
        // Past the first level, so that the next login has no guide to run first.
        DataManager.instance.UpdateLevelInfo(SceneType.PASTORALISM, 1, 1, 1000, true);
        DataManager.instance.UpdatePlayerInfo(false);

        // The next start fetches the newer config at once and offers the rest after the login.
        Start(port, data);
        Assert.True(AssetsUpdate.instance.isAssetsUpdate);
        Game.Click("guestBtn", 3);
        Game.RunUntil(() => Game.Window(WindowType.tips) != null, 10);
        return data;
    }

    [Fact]
    public void NewerFilesAreOfferedWithTheirSizeFetchedWithProgressAndUsedFromThenOn()
    {
        int port;
        string served = NewerAssets();
        string size = (new FileInfo(Path.Combine(served, "Art.txt")).Length + 1023) / 1024 + "KB";
        using (Process server = Game.StartServer(out port, served))
        {
            try
            {
                string data = NewPlayerAtTheOffer(port);
                Assert.True(File.Exists(Path.Combine(data, "Config", "language.txt")));
                Assert.Equal("正在下载新资源, 请稍候", LanguageResources.get("GAME_UPDATE_WATIING_TIPS"));
                Assert.False(File.Exists(Path.Combine(data, "Art.txt")));
                Assert.Equal("发现新资源(" + size + "), 是否更新?", Text("Tips(Clone)/titleLabel"));

                // Yes: the update window shows the size and the progress, then offers the restart.
                UICamera.Click(Player.Find("Tips(Clone)/btnsSprite/btn3Sprite/Btn"));
                Assert.NotNull(Game.Window(WindowType.GameUpdate));
                Assert.Equal("资源大小: " + size, Text("GameUpdate(Clone)/packageLabel"));
                Assert.Equal("0%", Text("GameUpdate(Clone)/percent"));
                Assert.Equal("正在下载新资源, 请稍候", Text("GameUpdate(Clone)/tips"));
                Game.RunUntil(() => Game.Window(WindowType.GameUpdate) == null, 10);
                Assert.Equal("更新完成, 重新启动游戏", Text("Tips(Clone)/titleLabel"));
                Assert.True(File.Exists(Path.Combine(data, "Art.txt")));
                Assert.Equal(10001, PlayerPrefs.GetInt("versionId"));
                Assert.False(AssetsUpdate.instance.isAssetsUpdate);

                // The restart reads the fetched files.
                Game.Click("Tips(Clone)/btnsSprite/btn1Sprite/Btn", 1);
                Game.RunUntil(() => Game.Window(WindowType.login) != null, 60);
                Assert.True(AssetsData.textures.ContainsKey("UpdatedTexture"));
                Assert.False(AssetsUpdate.instance.isAssetsUpdate);
            }
            finally { server.Kill(); }
        }
    }

    [Fact]
    public void AFailedDownloadClosesTheWindowWithATipAndTheUpdateStaysOffered()
    {
        int port;
        Process server = Game.StartServer(out port, NewerAssets());
        try
        {
            string data = NewPlayerAtTheOffer(port);
            server.Kill();
            server.WaitForExit();
            Game.Click("Tips(Clone)/btnsSprite/btn3Sprite/Btn");
            // The download list is waited for until its time is out.
            Game.RunUntil(() => Game.Window(WindowType.GameUpdate) == null, 10);
            Assert.Equal("更新失败, 请检查网络", Text("Tips(Clone)/titleLabel"));
            Assert.True(AssetsUpdate.instance.isAssetsUpdate);
            Assert.False(File.Exists(Path.Combine(data, "Art.txt")));
            Assert.Equal(10000, PlayerPrefs.GetInt("versionId"));
        }
        finally { if (!server.HasExited) server.Kill(); }
    }
}
