// Stand-in for the ActiveX control that AxAdodc wraps, which AxHost can't create here (no COM
// under Mono). It keeps each property as set; Refresh, FireErrorInfo and AboutBox work in plain
// code, and its events go to the sink handed to Advise, as the control's connection point would.
using System;

namespace MSAdodcLib {
    public class Adodc : IAdodc {
        const int E_FAIL = unchecked((int)0x80004005);

        DAdodcEvents sink;

        public string                    ConnectionString  { get; set; }
        public string                    OLEDBString       { get; set; }
        public string                    OLEDBFile         { get; set; }
        public string                    DataSourceName    { get; set; }
        public string                    OtherAttributes   { get; set; }
        public ConnectStringTypeEnum     ConnectStringType { get; set; }
        public string                    UserName          { get; set; }
        public string                    Password          { get; set; }
        public ADODB.ConnectModeEnum     Mode              { get; set; }
        public CursorLocationEnum        CursorLocation    { get; set; }
        public ADODB.IsolationLevelEnum  IsolationLevel    { get; set; }
        public int                       ConnectionTimeout { get; set; }
        public int                       CommandTimeout    { get; set; }
        public string                    RecordSource      { get; set; }
        public CursorTypeEnum            CursorType        { get; set; }
        public ADODB.LockTypeEnum        LockType          { get; set; }
        public CommandTypeEnum           CommandType       { get; set; }
        public int                       CacheSize         { get; set; }
        public int                       MaxRecords        { get; set; }
        public BOFActionEnum             BOFAction         { get; set; }
        public EOFActionEnum             EOFAction         { get; set; }
        public string                    Caption           { get; set; }
        public AppearanceEnum            Appearance        { get; set; }
        public uint                      BackColor         { get; set; }
        public uint                      ForeColor         { get; set; }
        public OrientationEnum           Orientation       { get; set; }
        public ADODB.Recordset           Recordset         { get; set; }
        public stdole.IFontDisp          Font              { get; set; }
        public bool                      Enabled           { get; set; }

        /// <summary>
        /// No moving back on a forward-only cursor, no updating on a read-only lock.
        /// </summary>
        public ADODB.CursorOptionEnum CursorOptions {
            get {
                ADODB.CursorOptionEnum options = 0;
                if (CursorType != CursorTypeEnum.adOpenForwardOnly) options |= ADODB.CursorOptionEnum.adMovePrevious;
                if (LockType != ADODB.LockTypeEnum.adLockReadOnly) options |= ADODB.CursorOptionEnum.adUpdate;
                return options;
            }
        }

        /// <summary>
        /// Takes the sink that the events go to, as the control's connection point does.
        /// </summary>
        public void Advise(DAdodcEvents sink) {
            this.sink = sink;
        }

        /// <summary>
        /// Requeries: opens a new recordset from RecordSource unless WillChangeRecordset is cancelled.
        /// </summary>
        public void Refresh() {
            if (string.IsNullOrEmpty(RecordSource)) {
                RaiseError(E_FAIL, "No record source was given.", E_FAIL);
                return;
            }
            ADODB.EventStatusEnum adStatus = ADODB.EventStatusEnum.adStatusOK;
            if (sink != null) sink.WillChangeRecordset(ADODB.EventReasonEnum.adRsnRequery, out adStatus, Recordset);
            if (adStatus == ADODB.EventStatusEnum.adStatusCancel) return;
            ADODB.Recordset recordset = new ADODB.Recordset();
            recordset.Open(RecordSource);
            Recordset = recordset;
            if (sink != null) sink.RecordsetChangeComplete(ADODB.EventReasonEnum.adRsnRequery, null, out adStatus, recordset);
        }

        public void FireErrorInfo(int sc, object pUnknown) {
            Exception exception = pUnknown as Exception;
            RaiseError(sc, exception != null ? exception.Message : "Error " + sc, sc);
        }

        /// <summary>
        /// Writes to standard output in place of the About dialog.
        /// </summary>
        public void AboutBox() {
            Console.WriteLine("Adodc stand-in: " + Caption);
        }

        /// <summary>
        /// Raises Error, then writes the description to standard error in place of the control's
        /// message box, unless a handler set fCancelDisplay.
        /// </summary>
        void RaiseError(int errorNumber, string description, int scode) {
            bool fCancelDisplay = false;
            if (sink != null) sink.Error(errorNumber, ref description, scode, "Adodc", "", 0, ref fCancelDisplay);
            if (!fCancelDisplay) Console.Error.WriteLine(description);
        }
    }
}
