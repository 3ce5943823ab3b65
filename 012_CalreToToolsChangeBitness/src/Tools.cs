/*
 * Rewrites the Flags field of a .NET executable's CLI header in place, setting or clearing its
 * 32-bit bits. SetCorFlags walks the PE layout from the DOS header to the PE header, and from the
 * optional header to the CLR data directory. It then searches the section table to turn that RVA
 * into a file offset. The helpers seek the shared stream before each read, so every read is at an
 * absolute offset.
 */
using System;
using System.IO;
using System.Text;

namespace CalreTo.Tools.ChangeBitness
{
    internal static class Tools
    {
        /// <summary>
        /// Optional header magic values: 0x10B (267) for PE32 and 0x20B (523) for PE32+.
        /// </summary>
        private enum PE32_Format
        {
            PE32 = 267,
            PE32Plus = 523,
        }

        internal static bool SetCorFlags(string file, bool prefers32bit)
        {
            bool r = false;

            try
            {
                using (Stream s = File.Open(file, FileMode.Open, FileAccess.ReadWrite, FileShare.None))
                {
                    uint OriginalFlags = 0;
                    uint ActualFlags = 0;
                    uint CorFlagsOffset = 0;

                    BinaryReader binReader = new BinaryReader(s, Encoding.UTF8, true);
                    BinaryWriter binWriter = new BinaryWriter(s, Encoding.UTF8, true);

                    //	e_lfanew contains the offset of PE header 
                    uint lfanew = BinaryReader_ReadUInt32AtPos(binReader, 60);

                    //	 Standard fields 
                    uint PeHeaderStd = lfanew + 4;
                    //	 PE headers 
                    uint PeHeaders = PeHeaderStd + 20;

                    uint SectionsTableOffset = 0;

                    // COFF header fields: NumberOfSections is at +2 and SizeOfOptionalHeader at
                    // +16; the section table follows the optional header.
                    uint NumberOfSections = BinaryReader_ReadUInt16AtPos(binReader, PeHeaderStd + 2);
                    uint SizeOfOptionalHeader = BinaryReader_ReadUInt16AtPos(binReader, PeHeaderStd + 16);

                    PE32_Format e_format = (PE32_Format)BinaryReader_ReadUInt16AtPos(binReader, PeHeaders);
                    // Data directory 14, the CLR runtime header, is at 208 in a PE32 optional
                    // header (96 + 14 * 8) and at 224 in PE32+ (112 + 14 * 8). Any magic other
                    // than PE32 uses 224.
                    uint RVA = BinaryReader_ReadUInt32AtPos(binReader, PeHeaders + (PE32_Format.PE32 == e_format ? 208u : 224u));

                    SectionsTableOffset = PeHeaders + SizeOfOptionalHeader;

                    for (int Index = 0; Index < NumberOfSections; Index++)
                    {
                        // Each section header is 40 bytes: VirtualAddress at +12, SizeOfRawData at
                        // +16, PointerToRawData at +20.
                        uint SectionEntryBase = (uint)(SectionsTableOffset + Index * 40);

                        uint SectionVA = BinaryReader_ReadUInt32AtPos(binReader, SectionEntryBase + 12);
                        uint SectionRawSize = BinaryReader_ReadUInt32AtPos(binReader, SectionEntryBase + 16);

                        if (RVA >= SectionVA && RVA < SectionVA + SectionRawSize)
                        {
                            // The file offset is PointerToRawData + (RVA - VirtualAddress) + 16,
                            // where 16 is the offset of Flags in the CLI header. For example, raw
                            // 0x200, VA 0x2000 and RVA 0x2008 give 0x200 + 8 + 16 = 0x218.
                            CorFlagsOffset = BinaryReader_ReadUInt32AtPos(binReader, SectionEntryBase + 20) + (RVA - SectionVA) + 16;
                            break;
                        }
                    }

                    OriginalFlags = BinaryReader_ReadUInt32AtPos(binReader, CorFlagsOffset);

                    // 0x00000002 is 32BITREQUIRED and 0x00020000 is 32BITPREFERRED; both are
                    // cleared for 64-bit and both set otherwise. For example, 0x00000001 becomes
                    // 0x00020003 when preferring 32-bit.
                    ActualFlags = prefers32bit == false ? OriginalFlags & ~0x00020000u & ~0x00000002u : OriginalFlags | 0x00020000u | 0x00000002u;

                    // The file is written only when the flags change, but r is true either way.
                    if (OriginalFlags != ActualFlags)
                    {
                        s.Position = CorFlagsOffset;

                        binWriter.Write(ActualFlags);
                        binWriter.Flush();
                    }

                    r = true;
                }
            }
            catch (Exception e)
            {
                // Any open, seek or read-past-end error is printed here, and the method returns
                // false.
                Console.WriteLine("[Tools.SetCorFlags()]: Exception!\r\n-> " + e.Message);
            }

            return r;
        }

        private static UInt16 BinaryReader_ReadUInt16AtPos(BinaryReader br, long position)
        {
            br.BaseStream.Position = position;	// setzt die Position des BinaryReader anhand der in 'position' übergebenen Handle-Position (alle weiteren Read()-Methoden werden unabhängig von der FileStream-Position sofort ab der gesetzten Stelle ausgeführt).
            return br.ReadUInt16();
        }

        private static UInt32 BinaryReader_ReadUInt32AtPos(BinaryReader br, long position)
        {
            br.BaseStream.Position = position;	// setzt die Position des BinaryReader anhand der in 'position' übergebenen Handle-Position (alle weiteren Read()-Methoden werden unabhängig von der FileStream-Position sofort ab der gesetzten Stelle ausgeführt).
            return br.ReadUInt32();
        }
    }
}
