using System;

namespace Valvario.Compress
{
    /// <summary>A published file of the window designer, sent BinaryFormatter-serialised.</summary>
    [Serializable]
    public class Releaseformat
    {
        public string FileName;
        public byte[] FileBody;
        public DateTime ReleaseData;
        public string SavePath;
        public ReleaseType FileType;
        public string Version;
    }

    public enum ReleaseType
    {
        Relase,
        Thrend,
        Image
    }
}
