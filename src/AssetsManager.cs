using System.Collections;
using LitJson;
using UnityEngine;

/// <summary>
/// 资源管理
/// The start-up steps on the assets: loading them (AssetsLoader), setting up the atlases, fonts
/// and prefabs in code (the init tools), and checking the server's file list for newer files
/// (AssetsUpdate).
/// </summary>
public class AssetsManager : MonoBehaviour
{
    public static AssetsManager instance;

    void Awake()
    {
        instance = this;
    }

    /// <summary>
    /// 版本 配置 占位资源
    /// </summary>
    public IEnumerator LoadingAssets()
    {
        yield return StartCoroutine(AssetsLoader.instance.LoadLocalVersionInfo());
        yield return StartCoroutine(AssetsLoader.instance.LoadConfigs());
        yield return StartCoroutine(AssetsLoader.instance.LoadArts());
    }

    /// <summary>
    /// 界面预设体
    /// </summary>
    public IEnumerator LoadingAssets2()
    {
        yield return StartCoroutine(AssetsLoader.instance.LoadUIPrefabs());
    }

    /// <summary>
    /// 物品预设体
    /// </summary>
    public IEnumerator LoadingAssets3()
    {
        yield return StartCoroutine(AssetsLoader.instance.LoadGoods());
    }

    /// <summary>
    /// 初始化资源 图集先于字体(字体用FontAtlas) 两者先于界面
    /// </summary>
    public IEnumerator InitAssets()
    {
        AtlasInitTool.startInit();
        yield return null;
        FontInitTool.startInit();
        yield return null;
        PrefabInitTool.startInit();
        yield return null;
        EffectInitTool.startInit();
    }

    /// <summary>
    /// 取服务器文件列表 与本地版本比较
    /// </summary>
    public IEnumerator CheckNewVersion(string url)
    {
        WWW www = new WWW(url);
        yield return www;
        if (!string.IsNullOrEmpty(www.error))
        {
            Debug.LogError("file list " + url + " : " + www.error);
        }
        else
        {
            AssetsUpdate.instance.SetNewFiles(JsonMapper.ToObject<AssetsUpdate.FileList>(www.text));
        }
        www.Dispose();
    }

    /// <summary>
    /// 更新配置文件 没有别的新资源时版本即为最新
    /// </summary>
    public IEnumerator ConfigUpdate()
    {
        AssetsUpdate update = AssetsUpdate.instance;
        yield return StartCoroutine(update.DownloadFiles(update.configFiles, false));
        if (update.configFiles.Count == 0 && !update.isAssetsUpdate && update.serverVersion > 0)
        {
            PlayerPrefs.SetInt("versionId", update.serverVersion);
        }
    }
}
