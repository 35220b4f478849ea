using System.Collections.Generic;

namespace Valvario.Cached
{
    /// <summary>
    /// Read cache of history blocks (HisData head and body bytes by file and offset), made by the HIS
    /// Service when its valvario.DHIS sets isBueffer: at most the given number of blocks, the oldest
    /// dropped first; a block leaves the cache when it is written.
    /// </summary>
    public class ValvarioCachedManage
    {
        private static ValvarioCachedManage cached;
        private readonly int size;
        private readonly Dictionary<long, byte[]> blocks = new Dictionary<long, byte[]>();
        private readonly Queue<long> order = new Queue<long>();

        private ValvarioCachedManage(int size) { this.size = size; }

        public static void CreateCachedManage(int size)
        {
            cached = size > 0 ? new ValvarioCachedManage(size) : null;
        }

        public static byte[] Get(int file, int offset)
        {
            byte[] block;
            return cached != null && cached.blocks.TryGetValue(Key(file, offset), out block) ? block : null;
        }

        public static void Set(int file, int offset, byte[] block)
        {
            if (cached == null) return;
            while (cached.blocks.Count >= cached.size)
                cached.blocks.Remove(cached.order.Dequeue());
            cached.blocks[Key(file, offset)] = block;
            cached.order.Enqueue(Key(file, offset));
        }

        public static void Remove(int file, int offset)
        {
            if (cached != null) cached.blocks.Remove(Key(file, offset));
        }

        private static long Key(int file, int offset) { return ((long)file << 32) | (uint)offset; }
    }
}
