// Stand-in for UnityEngine.Networking.UnityWebRequest and its download handlers (Unity engine): a GET
// of a local file (a path or a file:// address) or of an http(s) address on this machine
// (127.0.0.1, localhost). Any other host is not called: the request ends with an error, as it would
// without a network.
using System;
using System.IO;
using System.Net.Http;
using System.Threading.Tasks;

namespace UnityEngine.Networking
{
    public partial class UnityWebRequest : IDisposable
    {
        /// <summary>
        /// An http(s) request here fails after 30 seconds, whereas a Unity request's timeout
        /// defaults to 0, which means no limit.
        /// </summary>
        private static readonly HttpClient client = new HttpClient { Timeout = TimeSpan.FromSeconds(30) };
        private Task<byte[]> fetch;
        private UnityWebRequestAsyncOperation operation;
        private bool aborted;

        public UnityWebRequest(string url, DownloadHandler downloadHandler)
        {
            this.url = url;
            this.downloadHandler = downloadHandler;
        }

        public string url { get; }

        public DownloadHandler downloadHandler { get; }

        /// <summary>Null until the request fails; then why.</summary>
        public string error { get; private set; }

        public bool isDone { get; private set; }

        public ulong downloadedBytes => (ulong)(this.downloadHandler.data?.Length ?? 0);

        public static UnityWebRequest Get(string uri)
        {
            return new UnityWebRequest(uri, new DownloadHandler());
        }

        public UnityWebRequestAsyncOperation SendWebRequest()
        {
            if (this.fetch == null)
            {
                this.operation = new UnityWebRequestAsyncOperation();
                this.fetch = Fetch(this.url);
                FrameUpdater.Add(this.Poll);
            }
            return this.operation;
        }

        public void Abort()
        {
            // Unity halts a running request as soon as it can, but this stub only sets a flag, so
            // the request still waits for its fetch to finish and only then ends with the error
            // "Request aborted".
            this.aborted = true;
        }

        public void Dispose()
        {
            this.aborted = true;
        }

        private static Task<byte[]> Fetch(string url)
        {
            if (!Uri.TryCreate(url, UriKind.Absolute, out Uri uri) || uri.IsFile)
            {
                string path = uri != null && uri.IsFile ? uri.LocalPath : Uri.UnescapeDataString(url);
                return Task.Run(() => File.ReadAllBytes(path));
            }
            if ((uri.Scheme == "http" || uri.Scheme == "https") && (uri.IsLoopback || uri.Host == "127.0.0.1"))
            {
                return client.GetByteArrayAsync(uri);
            }
            return Task.FromException<byte[]>(new HttpRequestException("Cannot resolve destination host"));
        }

        /// <summary>Once the fetch has ended, hands its result to the handler and ends the request; false then.</summary>
        private bool Poll()
        {
            if (!this.fetch.IsCompleted)
            {
                return true;
            }
            if (this.aborted)
            {
                this.error = "Request aborted";
            }
            else if (this.fetch.IsFaulted)
            {
                Exception e = this.fetch.Exception.GetBaseException();
                this.error = e is FileNotFoundException || e is DirectoryNotFoundException ? "Cannot connect to destination host" : e.Message;
            }
            else
            {
                this.downloadHandler.Receive(this.fetch.Result);
            }
            this.isDone = true;
            this.operation.Finish();
            return false;
        }
    }

    public partial class UnityWebRequestAsyncOperation : AsyncOperation
    {
    }

    public partial class DownloadHandler
    {
        public byte[] data { get; private set; }

        public string text => this.data == null ? null : System.Text.Encoding.UTF8.GetString(this.data);

        internal virtual void Receive(byte[] received)
        {
            this.data = received;
        }
    }

    public partial class DownloadHandlerTexture : DownloadHandler
    {
        public Texture2D texture { get; private set; }

        internal override void Receive(byte[] received)
        {
            base.Receive(received);
            this.texture = new Texture2D(2, 2);
            this.texture.LoadImage(received);
        }
    }

    public static partial class UnityWebRequestTexture
    {
        public static UnityWebRequest GetTexture(string uri)
        {
            return new UnityWebRequest(uri, new DownloadHandlerTexture());
        }
    }
}
