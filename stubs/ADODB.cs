// Stand-in for the ADODB interop assembly, which can't be had here: only the types and enum
// members that the library, the example and the tests use. Members start at 1, so that none is the
// value of a field that nobody set.
namespace ADODB {
    public enum EventReasonEnum {
        adRsnRequery                   = 1,
        adRsnMove,
    }

    public enum EventStatusEnum {
        adStatusOK                     = 1,
        adStatusCancel,
    }

    public enum ConnectModeEnum {
        adModeReadWrite                = 1,
    }

    public enum IsolationLevelEnum {
    }

    public enum LockTypeEnum {
        adLockReadOnly                 = 1,
        adLockOptimistic,
    }

    [System.Flags]
    public enum CursorOptionEnum {
        adMovePrevious                 = 1,
        adUpdate                       = 2,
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
