/*
 * Base for per-game entities that keep their hot-update bundles current. Init(modules) sets Normal
 * and, only when Define.IsAsync holds, runs StartAsync. For each module, StartAsync merges the
 * remote Version.txt into remoteVersionConfig, reads the local copy, deletes unlisted files from
 * the module's hotfix folder, and queues the files that BundleHelper.IsNeedUpdate flags, adding
 * their sizes to TotalSize. DownloadAsync drains the queue with up to 20 concurrent requests,
 * while Progress turns finished and in-flight bytes into a percentage.
 */
using System;
using System.Collections.Generic;
using System.IO;
using ETModel;

namespace ETHotfix
{
    public abstract class GameEntityBase
    {
        /// <summary>
        /// Union of every module's remote file table; Progress reads the sizes of finished bundles
        /// from it.
        /// </summary>
        private VersionConfig remoteVersionConfig;

        /// <summary>
        /// Sum of Size over every queued bundle; Progress divides by it.
        /// </summary>
        public long TotalSize;

        private string[] downloadModules;

        /// <summary>
        /// Normal after Init, NeedDownload when StartAsync queues files, Downloading while
        /// DownloadAsync runs, then Normal again.
        /// </summary>
        EGameEntityState state;
        public EGameEntityState State => state;
        /// <summary>
        /// 进入房间
        /// </summary>
        public virtual void EnterRoom() { }
        /// <summary>
        /// Subclasses override this to pass their module list to Init(modules); the base body does
        /// nothing.
        /// </summary>
        public virtual async ETTask Init()
        {
	        
        }
        public virtual void EnterTableBigAward(SeatDetail seatDetail)
        {
        }

        protected async ETTask Init(params string[] downloadModules)
        {
            state = EGameEntityState.Normal;
            // Without Define.IsAsync no version check runs and the state stays Normal.
            if (Define.IsAsync)
            {
                this.downloadModules = downloadModules;
                await StartAsync();
            }
        }

        /// <summary>
        /// Queued bundle names; each serves as a FileInfoDict key, a URL suffix and a path under
        /// AppHotfixResPath.
        /// </summary>
        Queue<string> bundles = new Queue<string>();

        HashSet<string> downloadedBundles = new HashSet<string>();

        /// <summary>
        /// Holds bundles that have failed once in the current download run.
        /// </summary>
        HashSet<string> failedBundles = new HashSet<string>();

        /// <summary>
        /// Requests in flight; Progress adds their partial downloadedBytes.
        /// </summary>
        public List<UnityWebRequestAsync> webRequests = new List<UnityWebRequestAsync>();

        public async ETTask StartAsync()
        {
            this.remoteVersionConfig = null;
            this.bundles.Clear();

            for (int i = 0; i < this.downloadModules.Length; ++i)
            {
                string downloadModule = this.downloadModules[i];
            
                string versionUrl = "";
                VersionConfig tmpVersionConfig;
                {
                    using UnityWebRequestAsync webRequest = ETModel.ComponentFactory.Create<UnityWebRequestAsync>();
                    try
                    {
                        // Any failure fetching or parsing the remote version file is logged and
                        // rethrown with its URL, which ends StartAsync.
                        versionUrl = Path.Combine(GlobalConfigComponent.Instance.GlobalProto.GetUrl(), downloadModule, "Version.txt");
                        await webRequest.DownloadAsync(versionUrl);
                        tmpVersionConfig = JsonHelper.FromJson<VersionConfig>(webRequest.Request.downloadHandler.text);
                        // The first module's config becomes the merged table and later ones add to
                        // it; Dictionary.Add throws on a key already present, and the catch
                        // reports that as a URL error.
                        if (this.remoteVersionConfig == null)
                        {
                            this.remoteVersionConfig = tmpVersionConfig;
                        }
                        else
                        {
                            foreach (KeyValuePair<string, FileVersionInfo> keyValue in tmpVersionConfig.FileInfoDict)
                            {
                                this.remoteVersionConfig.FileInfoDict.Add(keyValue.Key, keyValue.Value);
                            }
                        }
                    }
                    catch (Exception e)
                    {
                        Log.Error($"url: {versionUrl}--{e}");
                        throw new Exception("url: " + versionUrl, e);
                    }
                }

                VersionConfig localVersonConfig;
                string versionPath = Path.Combine(PathHelper.AppResPath4Web, downloadModule, "Version.txt");
                using (UnityWebRequestAsync webRequest = ETModel.ComponentFactory.Create<UnityWebRequestAsync>())
                {
                    try
                    {
                        await webRequest.DownloadAsync(versionPath);
                        localVersonConfig = JsonHelper.FromJson<VersionConfig>(webRequest.Request.downloadHandler.text);
                    }
                    catch (Exception)
                    {
                        // A missing local version file is not fatal; an empty config is compared
                        // against instead.
                        Log.Info("streaming目录下没有该模块资源：" + downloadModule);
                        localVersonConfig = new VersionConfig();
                    }
                }
            
                DirectoryInfo directoryInfo = new DirectoryInfo(Path.Combine(PathHelper.AppHotfixResPath, downloadModule));
                // Deletes files in the module's hotfix folder that this module's remote table does
                // not list, keeping Version.txt; for module m, file a.bin survives only if the key
                // m/a.bin exists.
                if (directoryInfo.Exists)
                {
                    FileInfo[] fileInfos = directoryInfo.GetFiles();
                    foreach (FileInfo fileInfo in fileInfos)
                    {
                        if (tmpVersionConfig.FileInfoDict.ContainsKey(downloadModule + "/" + fileInfo.Name) ||
                            fileInfo.Name == "Version.txt" )
                        {
                            continue;
                        }
                        fileInfo.Delete();
                    }
                }
                else
                {
                    directoryInfo.Create();
                }
                // Only this module's remote entries are checked, and only against this module's
                // local config.
                foreach (FileVersionInfo fileVersionInfo in tmpVersionConfig.FileInfoDict.Values)
                {
                    if (!BundleHelper.IsNeedUpdate(localVersonConfig, fileVersionInfo))
                    {
                        continue;
                    }
                    this.bundles.Enqueue(fileVersionInfo.File);
                    this.TotalSize += fileVersionInfo.Size;
                }
            }

            if (this.bundles.Count > 0)
            {
                state = EGameEntityState.NeedDownload;
            }
        }

        public int Progress
        {
            get
            {
                // With nothing queued there is nothing to measure, and returning here also avoids
                // dividing by zero.
                if (this.TotalSize == 0)
                {
                    return 0;
                }

                // Finished bundles count their full remote Size and requests in flight count their
                // bytes so far. For example, TotalSize 1000, a finished 300-byte bundle and a
                // request at 150 bytes give (300 + 150) * 100 / 1000 = 45. The float result is
                // truncated, so 44.9 reports 44.
                long alreadyDownloadBytes = 0;
                foreach (string downloadedBundle in this.downloadedBundles)
                {
                    long size = this.remoteVersionConfig.FileInfoDict[downloadedBundle].Size;
                    alreadyDownloadBytes += size;
                }

                foreach (UnityWebRequestAsync webRequest in this.webRequests)
                {
                    alreadyDownloadBytes += (long)webRequest.Request.downloadedBytes;
                }

                return (int)(alreadyDownloadBytes * 100f / this.TotalSize);
            }
        }

        public async ETTask DownloadAsync()
        {
            state = EGameEntityState.Downloading;
            try
            {
                // Cleared per run so that Progress and the single retry start fresh.
                this.downloadedBundles.Clear();
                this.failedBundles.Clear();

                if (this.bundles.Count == 0)
                {
                    return;
                }

                int downloadingCount = 0;
                
                int maxCount = 20;
                while (true)
                {
                    // Each 10 ms pass lets running downloads advance and change downloadingCount
                    // before the exit check and the refill.
                    await TimerComponent.Instance.WaitAsync(10);

                    if (this.bundles.Count == 0 && downloadingCount == 0)
                    {
                        break;
                    }

                    // 最大协程数量
                    for (int i = downloadingCount; i < maxCount; ++i)
                    {
                        // Takes one bundle, writes its bytes under AppHotfixResPath with
                        // FileMode.Create so an older copy is overwritten, and marks it done.
                        // downloadingCount rises before the first await and falls after the
                        // request is disposed.
                        async void Download()
                        {
                            if (this.bundles.Count == 0)
                            {
                                return;
                            }

                            ++downloadingCount;

                            string downloading = this.bundles.Dequeue();
                            using (UnityWebRequestAsync webRequest = ETModel.ComponentFactory.Create<UnityWebRequestAsync>())
                            {
                                try
                                {
                                    this.webRequests.Add(webRequest);

                                    await webRequest.DownloadAsync(GlobalConfigComponent.Instance.GlobalProto.GetUrl() + downloading);

                                    byte[] data = webRequest.Request.downloadHandler.data;
                                    using (FileStream fs = new FileStream(Path.Combine(PathHelper.AppHotfixResPath, downloading), FileMode.Create))
                                    {
                                        fs.Write(data, 0, data.Length);
                                    }

                                    this.downloadedBundles.Add(downloading);
                                }
                                catch (Exception e)
                                {
                                    // Add succeeds only on the first failure, so a bundle is
                                    // requeued once and a second failure is only logged.
                                    if (this.failedBundles.Add(downloading))
                                    {
                                        this.bundles.Enqueue(downloading);
                                    }
                                    Log.Error($"download bundle error: {downloading}\n{e}");
                                }
                                finally
                                {
                                    // Removed whether the download succeeded or failed, so
                                    // Progress stops counting its partial bytes.
                                    this.webRequests.Remove(webRequest);
                                }
                            }

                            --downloadingCount;
                        }

                        Download();
                    }
                }
            }
            catch (Exception e)
            {
                // Errors are logged, and the state still returns to Normal below.
                Log.Error(e);
            }

            state = EGameEntityState.Normal;
        }
    }
}
