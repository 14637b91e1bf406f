/*
 * Adds only a scale type string to the IProcessesData contract.
 */
namespace DralaRex.Utility
{
    public interface IProcessesScaleHeader : IProcessesData
    {
        string ScaleType { get; }

    }
}
