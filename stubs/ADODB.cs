// Stand-in for the ADODB interop assembly, which can't be had here: only the types and enum
// members that the library, the example and the tests use. The numbers are ADO's own.
namespace ADODB {
    public enum EventReasonEnum {
        adRsnRequery                   = 7,
        adRsnMove                      = 10,
    }

    public enum EventStatusEnum {
        adStatusOK                     = 1,
        adStatusCancel                 = 4,
    }

    public enum ConnectModeEnum {
        adModeReadWrite                = 3,
    }

    public enum IsolationLevelEnum {
    }

    public enum LockTypeEnum {
        adLockReadOnly                 = 1,
        adLockOptimistic               = 3,
    }

    [System.Flags]
    public enum CursorOptionEnum {
        adMovePrevious                 = 0x200,
        adUpdate                       = 0x1008000,
    }

    /// <summary>
    /// A recordset that keeps only the source it was opened from: no provider runs here.
    /// </summary>
    public class Recordset {
        public string                  Source { get; private set; }

        public void Open(string source) {
            Source = source;
        }
    }

    /// <summary>
    /// Handed to the ...Complete events; the library only passes it on.
    /// </summary>
    public class Error {
    }
}
