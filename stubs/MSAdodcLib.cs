// Stand-in for the MSAdodcLib interop assembly, which can't be had here: the control's interface
// as AxAdodc calls it, its event interface as AxAdodcEventMulticaster implements it, and the enum
// members that the library, the example and the tests use. Nothing here goes through COM.
namespace MSAdodcLib {
    public enum ConnectStringTypeEnum {
    }

    public enum CursorLocationEnum {
    }

    public enum CursorTypeEnum {
        adOpenForwardOnly,
        /// <summary>
        /// adOpenStatic is 1 here, but ADO's CursorTypeEnum gives a static cursor 3, with 1 and 2
        /// for keyset and dynamic.
        /// </summary>
        adOpenStatic,
    }

    public enum CommandTypeEnum {
    }

    public enum BOFActionEnum {
    }

    public enum EOFActionEnum {
    }

    public enum AppearanceEnum {
        ad3D                           = 1,
    }

    public enum OrientationEnum {
        adVertical                     = 1,
    }

    public interface IAdodc {
        string                         ConnectionString  { get; set; }
        string                         OLEDBString       { get; set; }
        string                         OLEDBFile         { get; set; }
        string                         DataSourceName    { get; set; }
        string                         OtherAttributes   { get; set; }
        ConnectStringTypeEnum          ConnectStringType { get; set; }
        string                         UserName          { get; set; }
        string                         Password          { get; set; }
        ADODB.ConnectModeEnum          Mode              { get; set; }
        CursorLocationEnum             CursorLocation    { get; set; }
        ADODB.IsolationLevelEnum       IsolationLevel    { get; set; }
        int                            ConnectionTimeout { get; set; }
        int                            CommandTimeout    { get; set; }
        string                         RecordSource      { get; set; }
        CursorTypeEnum                 CursorType        { get; set; }
        ADODB.LockTypeEnum             LockType          { get; set; }
        CommandTypeEnum                CommandType       { get; set; }
        ADODB.CursorOptionEnum         CursorOptions     { get; }
        int                            CacheSize         { get; set; }
        int                            MaxRecords        { get; set; }
        BOFActionEnum                  BOFAction         { get; set; }
        EOFActionEnum                  EOFAction         { get; set; }
        string                         Caption           { get; set; }
        AppearanceEnum                 Appearance        { get; set; }
        uint                           BackColor         { get; set; }
        uint                           ForeColor         { get; set; }
        OrientationEnum                Orientation       { get; set; }
        ADODB.Recordset                Recordset         { get; set; }
        stdole.IFontDisp               Font              { get; set; }
        bool                           Enabled           { get; set; }
        void Refresh();
        void AboutBox();
        void FireErrorInfo(int sc, object pUnknown);
    }

    public interface DAdodcEvents {
        void WillMove(ADODB.EventReasonEnum adReason, out ADODB.EventStatusEnum adStatus, ADODB.Recordset pRecordset);
        void MoveComplete(ADODB.EventReasonEnum adReason, ADODB.Error pError, out ADODB.EventStatusEnum adStatus, ADODB.Recordset pRecordset);
        void WillChangeField(int cFields, ref object fields, out ADODB.EventStatusEnum adStatus, ADODB.Recordset pRecordset);
        void FieldChangeComplete(int cFields, ref object fields, ADODB.Error pError, out ADODB.EventStatusEnum adStatus, ADODB.Recordset pRecordset);
        void WillChangeRecord(ADODB.EventReasonEnum adReason, int cRecords, out ADODB.EventStatusEnum adStatus, ADODB.Recordset pRecordset);
        void RecordChangeComplete(ADODB.EventReasonEnum adReason, int cRecords, ADODB.Error pError, out ADODB.EventStatusEnum adStatus, ADODB.Recordset pRecordset);
        void WillChangeRecordset(ADODB.EventReasonEnum adReason, out ADODB.EventStatusEnum adStatus, ADODB.Recordset pRecordset);
        void RecordsetChangeComplete(ADODB.EventReasonEnum adReason, ADODB.Error pError, out ADODB.EventStatusEnum adStatus, ADODB.Recordset pRecordset);
        void EndOfRecordset(ref bool fMoreData, out ADODB.EventStatusEnum adStatus, ADODB.Recordset pRecordset);
        void Error(int errorNumber, ref string description, int scode, string source, string helpFile, int helpContext, ref bool fCancelDisplay);
        void MouseDown(short button, short shift, int x, int y);
        void MouseMove(short button, short shift, int x, int y);
        void MouseUp(short button, short shift, int x, int y);
    }
}
