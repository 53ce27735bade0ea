/*
 * Decides which server files are newer than the local copies and downloads them. SetNewFiles
 * splits the newer files into config files and other assets and totals the asset size.
 * UpdateAssets runs DownloadFiles over the asset list and reports the outcome to the UI.
 * DownloadFiles gets one URL per key from ServerManager, fetches each file, writes it under
 * AssetsLoader.UpdatePath and removes the finished entries, so each list ends up holding only what
 * still needs downloading.
 */
using System.Collections;
using System.Collections.Generic;
using System.IO;
using UnityEngine;

/// <summary>
/// 资源更新
/// Holds what AssetsManager.CheckNewVersion found newer on the server and downloads it: the
/// server gives one URL per file key (HandlerDownloadFile), each file is fetched through WWW and
/// written under Application.persistentDataPath, where AssetsLoader prefers it to the shipped copy.
/// </summary>
public class AssetsUpdate : MonoBehaviour
{
    public static AssetsUpdate instance;

    /// <summary>
    /// 服务器文件列表中的一项
    /// </summary>
    public class FileInfo
    {
        public string key;
        public int version;
        //KB
        public int size;
    }

    /// <summary>
    /// 服务器文件列表 {"version":..,"files":[{"key":"Config/tips.txt","version":..,"size":..}]}
    /// </summary>
    public class FileList
    {
        public int version;
        public FileInfo[] files;
    }

    //有新资源等待玩家确认下载
    public bool isAssetsUpdate = false;
    //新资源大小 KB
    public int updateAssetsSize = 0;
    //服务器版本
    public int serverVersion;

    public List<FileInfo> configFiles = new List<FileInfo>();
    public List<FileInfo> assetsFiles = new List<FileInfo>();

    void Awake()
    {
        instance = this;
    }

    /// <summary>
    /// 记下比本地新的文件 配置文件马上更新 其它资源等玩家确认
    /// </summary>
    public void SetNewFiles(FileList fileList)
    {
        serverVersion = fileList.version;
        configFiles.Clear();
        assetsFiles.Clear();
        updateAssetsSize = 0;
        if (fileList.files != null)
        {
            foreach (FileInfo file in fileList.files)
            {
                // Only strictly newer files are kept: server version 3 against local 3 is skipped,
                // but against local 2 it is kept.
                if (file.version <= AssetsLoader.instance.GetLocalFileVersion(file.key))
                {
                    continue;
                }
                // Config files are kept apart and not counted in updateAssetsSize, so
                // isAssetsUpdate stays false when only config files changed.
                if (file.key.StartsWith("Config/"))
                {
                    configFiles.Add(file);
                }
                else
                {
                    assetsFiles.Add(file);
                    updateAssetsSize += file.size;
                }
            }
        }
        isAssetsUpdate = assetsFiles.Count > 0;
    }

    /// <summary>
    /// 下载新资源 进度通知界面 失败为-1
    /// </summary>
    public IEnumerator UpdateAssets()
    {
        yield return StartCoroutine(DownloadFiles(assetsFiles, true));
        // DownloadFiles removes every file it saved, so an empty list means every asset arrived;
        // only then is the server version stored under versionId (when it is positive) and 100
        // sent.
        if (assetsFiles.Count == 0)
        {
            isAssetsUpdate = false;
            updateAssetsSize = 0;
            if (serverVersion > 0)
            {
                PlayerPrefs.SetInt("versionId", serverVersion);
            }
            UIEvent.NotifyDownAssetsProcess(100);
        }
        else
        {
            UIEvent.NotifyDownAssetsProcess(-1);
        }
    }

    /// <summary>
    /// 下载文件 下载完的从列表里移除
    /// </summary>
    public IEnumerator DownloadFiles(List<FileInfo> files, bool notify)
    {
        if (files.Count == 0)
        {
            yield break;
        }
        string[] keys = new string[files.Count];
        for (int i = 0; i < keys.Length; i++)
        {
            keys[i] = files[i].key;
        }
        // Cleared first so URLs left over from an earlier request are not mixed with this one's.
        ServerManager.instance.handlerDownloadFile.downFileUrlMap.Clear();
        yield return StartCoroutine(ServerManager.instance.GetNewAssetsURL(keys));
        Dictionary<string, string> urls = ServerManager.instance.handlerDownloadFile.downFileUrlMap;
        int total = files.Count;
        int done = 0;
        // Iterates over a copy because saved files are removed from the list inside the loop; a
        // file with no URL or a failed download stays in the list.
        foreach (FileInfo file in files.ToArray())
        {
            string url;
            if (!urls.TryGetValue(file.key, out url))
            {
                continue;
            }
            WWW www = new WWW(url);
            yield return www;
            if (!string.IsNullOrEmpty(www.error))
            {
                Debug.LogError("download " + file.key + " : " + www.error);
                www.Dispose();
                continue;
            }
            string path = Path.Combine(AssetsLoader.UpdatePath, file.key);
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            File.WriteAllBytes(path, www.bytes);
            www.Dispose();
            // Each file's version is recorded right after the file is written, so a run that stops
            // midway has still recorded every file it wrote.
            AssetsLoader.instance.SaveLocalFileVersion(file.key, file.version);
            files.Remove(file);
            done++;
            // Progress is done*100/total with integer division, so 3 files give 33 and then 66;
            // the final 100 is left to UpdateAssets.
            if (notify && done < total)
            {
                UIEvent.NotifyDownAssetsProcess(done * 100 / total);
            }
        }
    }
}
