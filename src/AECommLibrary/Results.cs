using System;

namespace AECommLibrary
{
    /// <summary>
    /// Communication errors that Execute and Connect return. They are negative so that they
    /// never meet a CSR (0 to 255) that the unit answered.
    /// </summary>
    public enum CommError
    {
        None = 0,
        NotConnected = -1,
        ConnectFailed = -2,
        Timeout = -3,
        BadChecksum = -4,
        BadReply = -5,
        LinkLost = -6
    }

    /// <summary>
    /// Results of Execute under the names that the device classes compare with; success is 0.
    /// </summary>
    public static class ResponseStatus
    {
        public const int OKAY = 0;
    }

    /// <summary> See <see cref="ResponseStatus"/>. </summary>
    public static class CommErrors
    {
        public const int NONE = 0;
        public const int Success = 0;
    }

    /// <summary> See <see cref="ResponseStatus"/>. </summary>
    public static class CommErrorCodes
    {
        public const int OK = 0;
    }

    /// <summary> See <see cref="ResponseStatus"/>. </summary>
    public static class ErrorCodes
    {
        public const int OK = 0;
        public const int NoErrors = 0;
        public const int ERR_NONE = 0;
        public const int ERROR_NONE = 0;
        public const int OP_OK = 0;

        /// <summary> A failure with no more exact cause. </summary>
        public const int UNSPECIFIED_ERROR = 1;
    }

    /// <summary> See <see cref="ResponseStatus"/>. </summary>
    public static class ErrorCode
    {
        public const int Result_OK = 0;
        public const int No_Error = 0;
        public const int ERR_NO_ERROR = 0;

        /// <summary> A failure with no more exact cause. </summary>
        public const int Error = 1;
    }

    /// <summary> See <see cref="ResponseStatus"/>. </summary>
    public static class ERROR_CODE
    {
        public const int SUCCESS = 0;

        /// <summary> No reply came in time. </summary>
        public const int TIMEOUT = (int)CommError.Timeout;

        /// <summary> The CSR of a command that the unit does not know. </summary>
        public const int COMMAND_NOT_IMPLEMENTED = 99;
    }

    /// <summary> Names of the library's definitions. </summary>
    public static class AEDefines
    {
        /// <summary> See <see cref="ResponseStatus"/>. </summary>
        public enum ExecutionResult
        {
            AEErrNone = 0
        }
    }

    /// <summary> See <see cref="ResponseStatus"/>. </summary>
    public enum AEResults
    {
        AE_RESULT_OK = 0
    }

    /// <summary> See <see cref="ResponseStatus"/>. </summary>
    public enum ExitCode
    {
        EXIT_CODE_SUCCESS = 0
    }

    /// <summary> See <see cref="ResponseStatus"/>. </summary>
    public enum ComLayerError
    {
        None = 0
    }
}
