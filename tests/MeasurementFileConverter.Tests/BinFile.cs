using System;
using System.IO;
using System.Text;

namespace MeasurementFileConverter.Tests
{
    /// <summary>
    /// Writes measurement files in the RIFF layout that Share.GetShareChunkData and the readers
    /// read: RIFF, TYPE, CSET with its channel records, the type's settings chunks, then data.
    /// </summary>
    internal class BinFile
    {
        public const long StartTime = 1668262439000L; // 2022-11-12 14:13:59

        private readonly MemoryStream mStream = new MemoryStream();
        public readonly BinaryWriter W;

        public BinFile(string fileType, string unitType, int channels, long recordTime, short dataType = 0)
        {
            W = new BinaryWriter(mStream);
            Text("RIFF", 4); W.Write(0u); Text("SAA1", 4);
            Chunk("TYPE", () => { Text(fileType, 8, ' '); W.Write((ushort)1); W.Write(new byte[6]); });
            Chunk("CSET", () =>
            {
                Text("SA-A1", 12); W.Write((short)0); W.Write((ushort)59); W.Write(StartTime); W.Write(recordTime);
                W.Write((short)channels); W.Write((short)channels); W.Write((ushort)0); W.Write((short)6);
                Text("", 40); Text(unitType, 8); Text("12345678", 16);
                W.Write(new byte[] { 1, 2, 3, 4, 1, 0, 0, 0, 1, 0, 0, 0, 1, 0, 0, 0 });
                W.Write((short)0); W.Write((short)0); W.Write((short)0); W.Write(0); W.Write((short)0); W.Write(0); W.Write((short)0);
                W.Write(long.MinValue); W.Write(long.MinValue); W.Write(int.MinValue);
                W.Write((short)0); W.Write((short)0); W.Write((short)0); W.Write((short)0); W.Write((short)0); W.Write(0.0);
                W.Write(dataType); W.Write(new byte[10]);
                for (int i = 0; i < channels; i++)
                {
                    Text("Ch" + (i + 1), 40);
                    foreach (short value in new short[] { (short)(i + 1), 1, 1, 0, 6, 0, 0, 0, 0, 0 }) W.Write(value);
                    Text("Pa", 8); W.Write(1e-6); W.Write(1.0); W.Write(0.0); W.Write(2e-5);
                    W.Write((ushort)0); W.Write((ushort)0); W.Write(new byte[10]);
                }
            });
        }

        public void Text(string text, int length, char pad = '\0')
        {
            W.Write(Encoding.ASCII.GetBytes(text.PadRight(length, pad)));
        }

        public void Shorts(params int[] values)
        {
            foreach (int value in values) W.Write((short)value);
        }

        /// <summary>Writes the ID, the body and then the body's size into the size field.</summary>
        public void Chunk(string id, Action body)
        {
            Text(id, 4);
            long sizeAt = mStream.Position;
            W.Write(0u);
            body();
            long end = mStream.Position;
            mStream.Position = sizeAt;
            W.Write((uint)(end - sizeAt - 4));
            mStream.Position = end;
        }

        public string Save(string folder, string name)
        {
            string path = Path.Combine(folder, name);
            File.WriteAllBytes(path, mStream.ToArray());
            return path;
        }
    }
}
