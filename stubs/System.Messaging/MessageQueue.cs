// Stand-in for MSMQ's System.Messaging (only the members Valvario calls): a queue is a folder under
// <program folder>/MSMQ/, a message is one file in it, taken in name (= send) order by one receiver.
using System.IO;
using System.Threading;
using System.Threading.Tasks;

namespace System.Messaging
{
    public delegate void ReceiveCompletedEventHandler(object sender, ReceiveCompletedEventArgs e);

    public class ReceiveCompletedEventArgs : EventArgs
    {
        public ReceiveCompletedEventArgs(IAsyncResult result) { AsyncResult = result; }
        public IAsyncResult AsyncResult { get; private set; }
    }

    public class MessageQueue : IDisposable
    {
        private static long sequence;
        private readonly string folder;
        private volatile bool closed;

        public MessageQueue(string path, bool sharedModeDenyReceive, bool enableCache)
        {
            folder = FolderOf(path);
            Formatter = new BinaryMessageFormatter();
        }

        public IMessageFormatter Formatter { get; set; }
        public event ReceiveCompletedEventHandler ReceiveCompleted;

        public static bool Exists(string path) { return Directory.Exists(FolderOf(path)); }

        public static MessageQueue Create(string path, bool transactional)
        {
            Directory.CreateDirectory(FolderOf(path));
            return new MessageQueue(path, false, true);
        }

        public void Send(object obj)
        {
            Message message = new Message(obj, Formatter);
            Formatter.Write(message, obj);
            string name = string.Format("{0:D19}-{1:D7}-{2:D9}", DateTime.UtcNow.Ticks,
                Diagnostics.Process.GetCurrentProcess().Id, Interlocked.Increment(ref sequence));
            string temp = IO.Path.Combine(folder, name + ".tmp");
            File.WriteAllBytes(temp, ((MemoryStream)message.BodyStream).ToArray());
            File.Move(temp, IO.Path.Combine(folder, name + ".msg"));
        }

        /// <summary>Waits in the background for the next message, then raises ReceiveCompleted.</summary>
        public IAsyncResult BeginReceive()
        {
            Task<Message> task = ReceiveAsync();
            task.ContinueWith(t =>
            {
                if (t.Status == TaskStatus.RanToCompletion && t.Result != null && ReceiveCompleted != null)
                    ReceiveCompleted(this, new ReceiveCompletedEventArgs(t));
            });
            return task;
        }

        public Message EndReceive(IAsyncResult asyncResult) { return ((Task<Message>)asyncResult).Result; }

        public void Close() { closed = true; }

        public void Dispose() { Close(); }

        private async Task<Message> ReceiveAsync()
        {
            while (!closed)
            {
                string[] files = Directory.Exists(folder) ? Directory.GetFiles(folder, "*.msg") : new string[0];
                Array.Sort(files, StringComparer.Ordinal);
                foreach (string file in files)
                {
                    string taken = file + ".rcv";
                    try { File.Move(file, taken); }
                    catch (IOException) { continue; } // another receiver took it
                    byte[] body = File.ReadAllBytes(taken);
                    File.Delete(taken);
                    return new Message { BodyStream = new MemoryStream(body), Formatter = Formatter };
                }
                await Task.Delay(50);
            }
            return null;
        }

        private static string FolderOf(string path)
        {
            char[] name = path.ToLowerInvariant().ToCharArray();
            for (int i = 0; i < name.Length; i++)
                if (!char.IsLetterOrDigit(name[i]) && name[i] != '.' && name[i] != '-') name[i] = '_';
            return IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "MSMQ", new string(name).TrimStart('.', '_'));
        }
    }
}
