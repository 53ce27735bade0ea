// Part of the engine stand-in (UnityEngine): WWW, a real HTTP GET (or file:// read) run in the background.
using System;
using System.IO;
using System.Net;
using System.Text;
using System.Threading;

namespace UnityEngine
{
    public class WWW : IDisposable
    {
        readonly object gate = new object();
        HttpWebRequest request;
        byte[] data;
        string m_Error;
        volatile bool done;

        public string url { get; private set; }

        // Host side: how many requests are still in flight (a stepped clock can wait for them).
        public static int pending;

        public WWW(string url)
        {
            this.url = url;
            Interlocked.Increment(ref pending);
            Thread t = new Thread(Fetch) { IsBackground = true, Name = "WWW" };
            t.Start();
        }

        void Fetch()
        {
            try
            {
                if (url.StartsWith("file://", StringComparison.OrdinalIgnoreCase))
                {
                    data = File.ReadAllBytes(new Uri(url).LocalPath);
                    return;
                }
                HttpWebRequest req = (HttpWebRequest)WebRequest.Create(url);
                req.Method = "GET";
                lock (gate) { if (done) return; request = req; }
                using (HttpWebResponse resp = (HttpWebResponse)req.GetResponse())
                using (Stream s = resp.GetResponseStream())
                {
                    MemoryStream ms = new MemoryStream();
                    byte[] buf = new byte[16384];
                    int n;
                    while ((n = s.Read(buf, 0, buf.Length)) > 0) ms.Write(buf, 0, n);
                    data = ms.ToArray();
                }
            }
            catch (WebException e)
            {
                HttpWebResponse r = e.Response as HttpWebResponse;
                m_Error = r != null ? (int)r.StatusCode + " " + r.StatusDescription : e.Message;
            }
            catch (Exception e) { m_Error = e.Message; }
            finally { done = true; Interlocked.Decrement(ref pending); }
        }

        public bool isDone { get { return done; } }
        public string error { get { return done ? m_Error : null; } }
        public byte[] bytes { get { return done && data != null ? data : new byte[0]; } }
        public string text
        {
            get
            {
                byte[] b = bytes;
                int skip = b.Length >= 3 && b[0] == 0xEF && b[1] == 0xBB && b[2] == 0xBF ? 3 : 0;
                return Encoding.UTF8.GetString(b, skip, b.Length - skip);
            }
        }

        public void Dispose()
        {
            HttpWebRequest r;
            lock (gate) { r = request; request = null; if (!done) { m_Error = "aborted"; done = true; } }
            if (r != null) try { r.Abort(); } catch (Exception) { }
        }

    }
}
