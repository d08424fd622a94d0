// Stand-in for the host's EWS contract types (Ews.Common, Ews.Server.Contract), called members only.
namespace Ews.Common
{
    public enum EwsContainerTypeEnum
    {
        Folder,
    }

    public enum EwsValueTypeEnum
    {
        String,
    }

    public enum EwsValueWriteableEnum
    {
        ReadOnly,
    }

    public enum EwsValueForceableEnum
    {
        NotForceable,
    }

    public enum EwsValueStateEnum
    {
        Uncertain,
    }
}

namespace Ews.Server.Contract
{
    /// <summary>
    /// The EWS data exchange service contract. No SOAP is served by this stand-in.
    /// </summary>
    public interface IDataExchange
    {
    }
}
