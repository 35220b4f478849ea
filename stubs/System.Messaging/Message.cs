// Stand-in for MSMQ's System.Messaging (only the members Valvario calls): a message body and the
// formatter that turns it into bytes (BinaryFormatter, as MSMQ's BinaryMessageFormatter).
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;

namespace System.Messaging
{
    public interface IMessageFormatter
    {
        object Read(Message message);
        void Write(Message message, object obj);
    }

    public class BinaryMessageFormatter : IMessageFormatter
    {
        public object Read(Message message)
        {
            message.BodyStream.Position = 0;
            return new BinaryFormatter().Deserialize(message.BodyStream);
        }

        public void Write(Message message, object obj)
        {
            MemoryStream stream = new MemoryStream();
            new BinaryFormatter().Serialize(stream, obj);
            message.BodyStream = stream;
        }
    }

    public class Message
    {
        private object body;

        public Message() { }

        public Message(object body, IMessageFormatter formatter)
        {
            this.body = body;
            Formatter = formatter;
        }

        public IMessageFormatter Formatter { get; set; }
        public Stream BodyStream { get; set; }

        public object Body
        {
            get { return body ?? (BodyStream == null ? null : body = Formatter.Read(this)); }
        }
    }
}
