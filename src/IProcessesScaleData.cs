/*
 * Adds to IProcessesData a scale type, sequence-number generation, and insertion of received data
 * with scale info.
 */
namespace DralaRex.Utility
{
    public interface IProcessesScaleData : IProcessesData
    {
        string ScaleType { get; }

        string GenerateSequenceNumber(IScaleDataStruct scaleData, ScaleInfo scaleInfo);
        bool InsertData(IStruct recvData, string sequenceNumber, ScaleInfo scaleInfo, ref string display);
    }
}
