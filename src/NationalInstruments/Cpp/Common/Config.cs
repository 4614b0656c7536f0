namespace NationalInstruments.Cpp.Common
{
    /// <summary>
    /// Base of the configuration settings of each C++ participant.
    /// </summary>
    internal class Config
    {
        protected Config()
        {
        }
    }
}
