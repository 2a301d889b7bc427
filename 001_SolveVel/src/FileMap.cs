/*
 * Wraps a named shared-memory region: Create opens the region under the given name or creates it
 * with the given size, MapView returns a stream over part of it, and Close disposes the region.
 */
using System.IO;
using MMF = System.IO.MemoryMappedFiles;

namespace SolveVel.FileMap
{
    internal enum MapProtection { PageReadWrite }

    internal enum MapAccess { FileMapAllAccess }

    /// <summary>
    /// Programlar arası paylaşılan, isimli bellek haritası
    /// </summary>
    internal class MemoryMappedFile
    {
        private readonly MMF.MemoryMappedFile harita;

        private MemoryMappedFile(MMF.MemoryMappedFile Harita)
        {
            harita = Harita;
        }

        internal static MemoryMappedFile Create(MapProtection Koruma, long Boyut, string Isim)
        {
            // Access is always read-write, whatever protection value is passed.
            return new MemoryMappedFile(MMF.MemoryMappedFile.CreateOrOpen(Isim, Boyut, MMF.MemoryMappedFileAccess.ReadWrite));
        }

        internal Stream MapView(MapAccess Erisim, long Baslangic, long Boyut)
        {
            return harita.CreateViewStream(Baslangic, Boyut, MMF.MemoryMappedFileAccess.ReadWrite);
        }

        internal void Close()
        {
            harita.Dispose();
        }
    }
}
