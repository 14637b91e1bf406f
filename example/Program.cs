/*
 * Turns ASCII scale frames of the form scale number, comma, weight into WeightData records and
 * stores them in in-memory tables. Main passes each command-line argument to
 * AsciiScale.ProcessesData. A frame that parses gets a sequence number from GenerateSequenceNumber
 * and goes to InsertData. MemoryDatabase then picks the table by the scale type that ProcessesData
 * wrote into ScaleInfo. MemoryTable keys rows by the sequence number, and Main prints the display
 * string set along the way.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Text;
using DralaRex.Utility;

namespace Example
{
    /// <summary>
    /// 一帧秤数据：秤号与重量
    /// </summary>
    public class WeightData : IScaleDataStruct
    {
        public string ScaleNo = "";
        public decimal Weight;
    }

    /// <summary>
    /// 处理 "秤号,重量" 形式的ASCII帧，例如 01,12.50
    /// </summary>
    public class AsciiScale : IProcessesScaleData
    {
        private readonly IDatabase database;
        /// <summary>
        /// Shared by every frame this instance numbers, whatever its scale number, so numbering
        /// never restarts per scale.
        /// </summary>
        private int count;

        public AsciiScale(IDatabase database) { this.database = database; }

        public string ScaleType => "ASCII";

        public bool ProcessesData(byte[] data, ref ScaleInfo scaleInfo, out IStruct dataStruct, out byte[] outdata)
        {
            // Set before parsing, so the caller's ScaleInfo carries the type even when the frame
            // is rejected.
            scaleInfo.ScaleType = ScaleType;
            var weightData = new WeightData();
            // Assigned before any check, so a rejected frame still yields a non-null WeightData
            // whose ScaleNo stays empty.
            dataStruct = weightData;
            var parts = Encoding.ASCII.GetString(data).Split(',');
            // Exactly one comma is required: "01,12.50" splits into "01" and "12.50" and parses to
            // 12.50, while "01;x" gives a single part and fails.
            bool ok = parts.Length == 2 && parts[0].Length > 0
                && decimal.TryParse(parts[1], NumberStyles.Number, CultureInfo.InvariantCulture, out weightData.Weight);
            if (ok) weightData.ScaleNo = parts[0];
            // The ACK or NAK reply always matches the return value.
            outdata = Encoding.ASCII.GetBytes(ok ? "ACK" : "NAK");
            return ok;
        }

        public bool SendData(IStruct dataStruct, int dataLength, out byte[] outdata)
        {
            // The buffer is always dataLength long. Shorter text leaves trailing zero bytes,
            // longer text is cut off, and input that is not WeightData returns false with an
            // all-zero buffer.
            outdata = new byte[dataLength];
            if (!(dataStruct is WeightData d)) return false;
            var text = Encoding.ASCII.GetBytes(d.ScaleNo + "," + d.Weight.ToString(CultureInfo.InvariantCulture));
            Array.Copy(text, outdata, Math.Min(text.Length, dataLength));
            return true;
        }

        /// <summary>
        /// The third call on an instance, for scale "01", yields "ASCII-01-0003", and numbers past
        /// 9999 just grow wider. The cast throws for anything that is not WeightData.
        /// </summary>
        public string GenerateSequenceNumber(IScaleDataStruct scaleData, ScaleInfo scaleInfo) =>
            $"{scaleInfo.ScaleType}-{((WeightData)scaleData).ScaleNo}-{++count:D4}";

        public bool InsertData(IStruct recvData, string sequenceNumber, ScaleInfo scaleInfo, ref string display) =>
            database.InsertData(recvData, sequenceNumber, scaleInfo.ScaleType, ref display);
    }

    /// <summary>
    /// 把数据交给秤类型相同的数据表
    /// </summary>
    public class MemoryDatabase : IDatabase
    {
        private readonly IDataTable[] tables;

        public MemoryDatabase(params IDataTable[] tables) { this.tables = tables; }

        public ConnectionState State => ConnectionState.Open;

        /// <summary>
        /// An unmatched scale type is reported through display and a false result rather than
        /// thrown.
        /// </summary>
        public bool InsertData(IStruct recvData, string sequenceNumber, string scaleType, ref string display)
        {
            // The first table whose ScaleType matches is used.
            var table = tables.FirstOrDefault(t => t.ScaleType == scaleType);
            if (table == null)
            {
                display = $"no table for scale type {scaleType}";
                return false;
            }
            return table.InsertData(recvData, sequenceNumber, ref display);
        }
    }

    /// <summary>
    /// 数据行保存在内存中的数据表
    /// </summary>
    public class MemoryTable : IDataTable
    {
        public MemoryTable(string tableName, string scaleType) { TableName = tableName; ScaleType = scaleType; }

        public string TableName { get; }
        public string ScaleType { get; }
        public Dictionary<string, IStruct> Rows { get; } = new Dictionary<string, IStruct>();

        public bool InsertData(IStruct recvData, string sequenceNumber, ref string display)
        {
            // Add throws if the sequence number is already present.
            Rows.Add(sequenceNumber, recvData);
            display = $"{TableName}: inserted {sequenceNumber}";
            return true;
        }
    }

    public static class Program
    {
        public static void Main(string[] args)
        {
            // The single table's type matches the "ASCII" that ProcessesData assigns, so every
            // parsed frame finds it.
            IProcessesScaleData scale = new AsciiScale(new MemoryDatabase(new MemoryTable("WeightTable", "ASCII")));
            foreach (var frame in args)
            {
                var scaleInfo = new ScaleInfo();
                string display = "";
                // The reply bytes are discarded and the insert result is not checked, so display
                // shows either the table's message or the missing-table message.
                if (scale.ProcessesData(Encoding.ASCII.GetBytes(frame), ref scaleInfo, out var data, out _))
                    scale.InsertData(data, scale.GenerateSequenceNumber((IScaleDataStruct)data, scaleInfo), scaleInfo, ref display);
                else
                    display = $"bad frame: {frame}";
                Console.WriteLine(display);
            }
        }
    }
}
