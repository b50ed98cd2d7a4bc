/*
 * Adapts the ADO Data Control's COM event interface to .NET events on an AxAdodc control. Each COM
 * callback on AxAdodcEventMulticaster packs its arguments into a matching event class and passes
 * it to the parent control's matching RaiseOn method, with the parent as sender. For arguments the
 * COM caller passes as out or ref, the callback then copies the value left in the event object
 * back into the parameter, so values changed during the raise call reach the caller. Callbacks
 * with no out or ref arguments, such as the mouse events, read nothing back.
 */
namespace AxMSAdodcLib {
    using System.Runtime.InteropServices;
    using System.Windows.Forms;

    /// <include file='doc\AxAdodc.uex' path='docs/doc[@for="DAdodcEvents_WillMoveEvent"]/*' />
    public class DAdodcEvents_WillMoveEvent {
        public ADODB.EventReasonEnum          adReason;
        /// <summary>
        /// Not set by the constructor, so it starts at the default value of its enum type. The
        /// multicaster returns whatever value it holds after the raise call as the out status.
        /// </summary>
        public ADODB.EventStatusEnum          adStatus;
        public ADODB.Recordset                pRecordset;
        /// <summary>
        /// Takes only the caller's input values; adStatus is excluded because the callback receives
        /// it as an out parameter with no incoming value.
        /// </summary>
        public DAdodcEvents_WillMoveEvent (
            ADODB.EventReasonEnum          adReason,
            ADODB.Recordset                pRecordset
        ) {
            this.adReason = adReason;
            this.pRecordset = pRecordset;
        }
    }
    /// <summary>
    /// The multicaster always passes its parent control as sender, so handlers receive the control
    /// rather than the multicaster.
    /// </summary>
    public delegate void DAdodcEvents_WillMoveEventHandler(object sender, DAdodcEvents_WillMoveEvent e);
    /// <include file='doc\AxAdodc.uex' path='docs/doc[@for="DAdodcEvents_MoveCompleteEvent"]/*' />
    public class DAdodcEvents_MoveCompleteEvent {
        public ADODB.EventReasonEnum          adReason;
        /// <summary>
        /// Passed through from the COM caller as received and never copied back, so replacing it on
        /// the event has no effect on the caller.
        /// </summary>
        public ADODB.Error                    pError;
        public ADODB.EventStatusEnum          adStatus;
        public ADODB.Recordset                pRecordset;
        public DAdodcEvents_MoveCompleteEvent (
            ADODB.EventReasonEnum          adReason,
            ADODB.Error                    pError    ,
            ADODB.Recordset                pRecordset
        ) {
            this.adReason = adReason;
            this.pError = pError;
            this.pRecordset = pRecordset;
        }
    }
    public delegate void DAdodcEvents_MoveCompleteEventHandler(object sender, DAdodcEvents_MoveCompleteEvent e);
    /// <include file='doc\AxAdodc.uex' path='docs/doc[@for="DAdodcEvents_WillChangeFieldEvent"]/*' />
    public class DAdodcEvents_WillChangeFieldEvent {
        /// <summary>
        /// Stored as given; nothing here checks it against the contents of fields.
        /// </summary>
        public int                            cFields;
        /// <summary>
        /// Typed as object because the COM caller supplies it untyped; the callback takes it by ref
        /// and copies this field back, so assigning a new object here changes what the caller
        /// receives.
        /// </summary>
        public object                         fields;
        /// <summary>
        /// Starts at the enum default; read back as the out status after the raise call.
        /// </summary>
        public ADODB.EventStatusEnum          adStatus;
        public ADODB.Recordset                pRecordset;
        public DAdodcEvents_WillChangeFieldEvent (
            int                            cFields,
            object                         fields ,
            ADODB.Recordset                pRecordset
        ) {
            this.cFields = cFields;
            this.fields = fields;
            this.pRecordset = pRecordset;
        }
    }
    public delegate void DAdodcEvents_WillChangeFieldEventHandler(object sender, DAdodcEvents_WillChangeFieldEvent e);
    /// <include file='doc\AxAdodc.uex' path='docs/doc[@for="DAdodcEvents_FieldChangeCompleteEvent"]/*' />
    public class DAdodcEvents_FieldChangeCompleteEvent {
        public int                            cFields;
        /// <summary>
        /// Copied back to the caller's ref argument after the raise call, as in the will-change
        /// event.
        /// </summary>
        public object                         fields;
        /// <summary>
        /// Input only; the callback does not copy it back.
        /// </summary>
        public ADODB.Error                    pError;
        public ADODB.EventStatusEnum          adStatus;
        public ADODB.Recordset                pRecordset;
        public DAdodcEvents_FieldChangeCompleteEvent (
            int                            cFields,
            object                         fields ,
            ADODB.Error                    pError ,
            ADODB.Recordset                pRecordset
        ) {
            this.cFields = cFields;
            this.fields = fields;
            this.pError = pError;
            this.pRecordset = pRecordset;
        }
    }
    public delegate void DAdodcEvents_FieldChangeCompleteEventHandler(object sender, DAdodcEvents_FieldChangeCompleteEvent e);
    /// <include file='doc\AxAdodc.uex' path='docs/doc[@for="DAdodcEvents_WillChangeRecordEvent"]/*' />
    public class DAdodcEvents_WillChangeRecordEvent {
        public ADODB.EventReasonEnum          adReason;
        /// <summary>
        /// Record count as passed by the COM caller; input only, not copied back.
        /// </summary>
        public int                            cRecords;
        public ADODB.EventStatusEnum          adStatus;
        public ADODB.Recordset                pRecordset;
        public DAdodcEvents_WillChangeRecordEvent (
            ADODB.EventReasonEnum          adReason,
            int                            cRecords,
            ADODB.Recordset                pRecordset
        ) {
            this.adReason = adReason;
            this.cRecords = cRecords;
            this.pRecordset = pRecordset;
        }
    }
    public delegate void DAdodcEvents_WillChangeRecordEventHandler(object sender, DAdodcEvents_WillChangeRecordEvent e);
    /// <include file='doc\AxAdodc.uex' path='docs/doc[@for="DAdodcEvents_RecordChangeCompleteEvent"]/*' />
    public class DAdodcEvents_RecordChangeCompleteEvent {
        public ADODB.EventReasonEnum          adReason;
        public int                            cRecords;
        public ADODB.Error                    pError;
        /// <summary>
        /// Starts at the enum default and is the only field of this event returned to the caller.
        /// </summary>
        public ADODB.EventStatusEnum          adStatus;
        public ADODB.Recordset                pRecordset;
        public DAdodcEvents_RecordChangeCompleteEvent (
            ADODB.EventReasonEnum          adReason ,
            int                            cRecords ,
            ADODB.Error                    pError   ,
            ADODB.Recordset                pRecordset
        ) {
            this.adReason = adReason;
            this.cRecords = cRecords;
            this.pError = pError;
            this.pRecordset = pRecordset;
        }
    }
    public delegate void DAdodcEvents_RecordChangeCompleteEventHandler(object sender, DAdodcEvents_RecordChangeCompleteEvent e);
    /// <include file='doc\AxAdodc.uex' path='docs/doc[@for="DAdodcEvents_WillChangeRecordsetEvent"]/*' />
    public class DAdodcEvents_WillChangeRecordsetEvent {
        public ADODB.EventReasonEnum          adReason;
        /// <summary>
        /// Returned to the caller as the out status; every other field is input only.
        /// </summary>
        public ADODB.EventStatusEnum          adStatus;
        public ADODB.Recordset                pRecordset;
        public DAdodcEvents_WillChangeRecordsetEvent (
            ADODB.EventReasonEnum          adReason,
            ADODB.Recordset                pRecordset
        ) {
            this.adReason = adReason;
            this.pRecordset = pRecordset;
        }
    }
    public delegate void DAdodcEvents_WillChangeRecordsetEventHandler(object sender, DAdodcEvents_WillChangeRecordsetEvent e);
    /// <include file='doc\AxAdodc.uex' path='docs/doc[@for="DAdodcEvents_RecordsetChangeCompleteEvent"]/*' />
    public class DAdodcEvents_RecordsetChangeCompleteEvent {
        public ADODB.EventReasonEnum          adReason;
        public ADODB.Error                    pError;
        /// <summary>
        /// Returned to the caller as the out status; adReason, pError and pRecordset are not copied
        /// back.
        /// </summary>
        public ADODB.EventStatusEnum          adStatus;
        public ADODB.Recordset                pRecordset;
        public DAdodcEvents_RecordsetChangeCompleteEvent (
            ADODB.EventReasonEnum          adReason,
            ADODB.Error                    pError    ,
            ADODB.Recordset                pRecordset
        ) {
            this.adReason = adReason;
            this.pError = pError;
            this.pRecordset = pRecordset;
        }
    }
    public delegate void DAdodcEvents_RecordsetChangeCompleteEventHandler(object sender, DAdodcEvents_RecordsetChangeCompleteEvent e);
    /// <include file='doc\AxAdodc.uex' path='docs/doc[@for="DAdodcEvents_EndOfRecordsetEvent"]/*' />
    public class DAdodcEvents_EndOfRecordsetEvent {
        /// <summary>
        /// In and out: it starts with the caller's value and is copied back after the raise call.
        /// For example, if the caller passes false and the field is set to true during the raise,
        /// the caller's ref argument ends as true.
        /// </summary>
        public bool                           fMoreData;
        /// <summary>
        /// Returned as the out status alongside fMoreData.
        /// </summary>
        public ADODB.EventStatusEnum          adStatus;
        public ADODB.Recordset                pRecordset;
        public DAdodcEvents_EndOfRecordsetEvent (
            bool                           fMoreData,
            ADODB.Recordset                pRecordset
        ) {
            this.fMoreData = fMoreData;
            this.pRecordset = pRecordset;
        }
    }
    public delegate void DAdodcEvents_EndOfRecordsetEventHandler(object sender, DAdodcEvents_EndOfRecordsetEvent e);
    /// <include file='doc\AxAdodc.uex' path='docs/doc[@for="DAdodcEvents_ErrorEvent"]/*' />
    public class DAdodcEvents_ErrorEvent {
        /// <summary>
        /// Of this event's fields, only description and fCancelDisplay are copied back to the
        /// caller; errorNumber, scode, source, helpFile and helpContext are input only. This event
        /// has no adStatus field.
        /// </summary>
        public int               errorNumber;
        /// <summary>
        /// Copied back to the caller's ref argument, so replacing the text during the raise call
        /// changes the description the caller receives.
        /// </summary>
        public string            description;
        public int               scode;
        public string            source;
        public string            helpFile;
        public int               helpContext;
        /// <summary>
        /// Copied back to the caller's ref argument after the raise call; it starts with the
        /// caller's value, not a fixed default.
        /// </summary>
        public bool              fCancelDisplay;
        public DAdodcEvents_ErrorEvent (
            int               errorNumber,
            string            description,
            int               scode,
            string            source,
            string            helpFile,
            int               helpContext,
            bool              fCancelDisplay
        ) {
            this.errorNumber = errorNumber;
            this.description = description;
            this.scode = scode;
            this.source = source;
            this.helpFile = helpFile;
            this.helpContext = helpContext;
            this.fCancelDisplay = fCancelDisplay;
        }
    }
    public delegate void DAdodcEvents_ErrorEventHandler(object sender, DAdodcEvents_ErrorEvent e);
    /// <include file='doc\AxAdodc.uex' path='docs/doc[@for="DAdodcEvents_MouseDownEvent"]/*' />
    public class DAdodcEvents_MouseDownEvent {
        /// <summary>
        /// Values are stored exactly as received, with no unit or coordinate conversion here; none
        /// of the mouse event fields is read back by the multicaster.
        /// </summary>
        public short             button;
        public short             shift;
        public int               x;
        public int               y;
        public DAdodcEvents_MouseDownEvent (
            short             button,
            short             shift,
            int               x,
            int               y
        ) {
            this.button = button;
            this.shift = shift;
            this.x = x;
            this.y = y;
        }
    }
    public delegate void DAdodcEvents_MouseDownEventHandler(object sender, DAdodcEvents_MouseDownEvent e);
    /// <include file='doc\AxAdodc.uex' path='docs/doc[@for="DAdodcEvents_MouseMoveEvent"]/*' />
    public class DAdodcEvents_MouseMoveEvent {
        /// <summary>
        /// Same layout as the mouse-down event; values are stored unconverted and never returned to
        /// the caller.
        /// </summary>
        public short             button;
        public short             shift;
        public int               x;
        public int               y;
        public DAdodcEvents_MouseMoveEvent (
            short             button,
            short             shift,
            int               x,
            int               y
        ) {
            this.button = button;
            this.shift = shift;
            this.x = x;
            this.y = y;
        }
    }
    public delegate void DAdodcEvents_MouseMoveEventHandler(object sender, DAdodcEvents_MouseMoveEvent e);
    /// <include file='doc\AxAdodc.uex' path='docs/doc[@for="DAdodcEvents_MouseUpEvent"]/*' />
    public class DAdodcEvents_MouseUpEvent {
        /// <summary>
        /// Same layout as the mouse-down event; values are stored unconverted and never returned to
        /// the caller.
        /// </summary>
        public short             button;
        public short             shift;
        public int               x;
        public int               y;
        public DAdodcEvents_MouseUpEvent (
            short             button,
            short             shift,
            int               x,
            int               y
        ) {
            this.button = button;
            this.shift = shift;
            this.x = x;
            this.y = y;
        }
    }
    public delegate void DAdodcEvents_MouseUpEventHandler(object sender, DAdodcEvents_MouseUpEvent e);
    /// <include file='doc\AxAdodc.uex' path='docs/doc[@for="AxAdodcEventMulticaster"]/*' />
    [ClassInterface(ClassInterfaceType.None)]
    public class AxAdodcEventMulticaster : MSAdodcLib.DAdodcEvents {
        /// <summary>
        /// The owning control, set once by the constructor and never reassigned. Every callback
        /// forwards through it and also passes it as the event sender.
        /// </summary>
        AxAdodc parent;
        
        /// <summary>
        /// The parent must be supplied here because each callback calls a RaiseOn method on it.
        /// </summary>
        public AxAdodcEventMulticaster (
            AxAdodc                     parent
        ) {
            this.parent = parent;
        }
		
    	/// <include file='doc\AxAdodc.uex' path='docs/doc[@for="AxAdodcEventMulticaster.WillMove"]/*' />
        public virtual void WillMove (
            ADODB.EventReasonEnum        adReason                       ,
            out ADODB.EventStatusEnum    adStatus                       ,
            ADODB.Recordset              pRecordset
        ) {
            // Each state-event callback follows the same three steps: wrap the inputs, raise
            // through the parent, then copy out or ref values back from the event object.
            DAdodcEvents_WillMoveEvent e = new DAdodcEvents_WillMoveEvent(adReason, pRecordset);
            parent.RaiseOnWillMove(parent, e);
            // Assigning the out parameter is required before returning; taking it from e returns
            // any status left there during the raise call. If the raise call throws, nothing is
            // copied back and the exception propagates to the COM caller.
            adStatus = e.adStatus;
        }
        /// <include file='doc\AxAdodc.uex' path='docs/doc[@for="AxAdodcEventMulticaster.MoveComplete"]/*' />
        public virtual void MoveComplete (
            ADODB.EventReasonEnum          adReason                    ,
            ADODB.Error                    pError                      ,
            out ADODB.EventStatusEnum      adStatus                    ,
            ADODB.Recordset                pRecordset
        ) {
            DAdodcEvents_MoveCompleteEvent e = new DAdodcEvents_MoveCompleteEvent(adReason, pError, pRecordset);
            parent.RaiseOnMoveComplete(parent, e);
            // Only the status is returned; adReason, pError and pRecordset on e are not read back.
            adStatus = e.adStatus;
        }
        /// <include file='doc\AxAdodc.uex' path='docs/doc[@for="AxAdodcEventMulticaster.WillChangeField"]/*' />
        public virtual void WillChangeField (
            int                            cFields                     ,
            ref object                     fields                      ,
            out ADODB.EventStatusEnum      adStatus                    ,
            ADODB.Recordset                pRecordset
        ) {
            DAdodcEvents_WillChangeFieldEvent e = new DAdodcEvents_WillChangeFieldEvent(cFields, fields, pRecordset);
            parent.RaiseOnWillChangeField(parent, e);
            // Writing e.fields back to the ref parameter lets a replacement object reach the
            // caller; if nothing changed it, the caller gets the same reference it passed.
            fields = e.fields;
            // The two copies are independent, so their order does not change the result.
            adStatus = e.adStatus;
        }
        /// <include file='doc\AxAdodc.uex' path='docs/doc[@for="AxAdodcEventMulticaster.FieldChangeComplete"]/*' />
        public virtual void FieldChangeComplete (
            int                          cFields                      ,
            ref object                   fields                       ,
            ADODB.Error                  pError                       ,
            out ADODB.EventStatusEnum    adStatus                     ,
            ADODB.Recordset              pRecordset
        ) {
            DAdodcEvents_FieldChangeCompleteEvent e = new DAdodcEvents_FieldChangeCompleteEvent(cFields, fields, pError, pRecordset);
            parent.RaiseOnFieldChangeComplete(parent, e);
            // Same copy-back as the will-change callback; pError is not returned.
            fields = e.fields;
            adStatus = e.adStatus;
        }
        /// <include file='doc\AxAdodc.uex' path='docs/doc[@for="AxAdodcEventMulticaster.WillChangeRecord"]/*' />
        public virtual void WillChangeRecord (
            ADODB.EventReasonEnum        adReason                     ,
            int                          cRecords                     ,
            out ADODB.EventStatusEnum    adStatus                     ,
            ADODB.Recordset              pRecordset
        ) {
            DAdodcEvents_WillChangeRecordEvent e = new DAdodcEvents_WillChangeRecordEvent(adReason, cRecords, pRecordset);
            parent.RaiseOnWillChangeRecord(parent, e);
            // cRecords is input only, so only the status is returned.
            adStatus = e.adStatus;
        }
        /// <include file='doc\AxAdodc.uex' path='docs/doc[@for="AxAdodcEventMulticaster.RecordChangeComplete"]/*' />
        public virtual void RecordChangeComplete (
            ADODB.EventReasonEnum          adReason                   ,
            int                            cRecords                   ,
            ADODB.Error                    pError                     ,
            out ADODB.EventStatusEnum      adStatus                   ,
            ADODB.Recordset                pRecordset
        ) {
            DAdodcEvents_RecordChangeCompleteEvent e = new DAdodcEvents_RecordChangeCompleteEvent(adReason, cRecords, pError, pRecordset);
            parent.RaiseOnRecordChangeComplete(parent, e);
            // Only the status is returned; the record count and error stay as the caller passed
            // them.
            adStatus = e.adStatus;
        }
        /// <include file='doc\AxAdodc.uex' path='docs/doc[@for="AxAdodcEventMulticaster.WillChangeRecordset"]/*' />
        public virtual void WillChangeRecordset (
            ADODB.EventReasonEnum          adReason                   ,
            out ADODB.EventStatusEnum      adStatus                   ,
            ADODB.Recordset                pRecordset
        ) {
            DAdodcEvents_WillChangeRecordsetEvent e = new DAdodcEvents_WillChangeRecordsetEvent(adReason, pRecordset);
            parent.RaiseOnWillChangeRecordset(parent, e);
            // Only the status is returned to the caller.
            adStatus = e.adStatus;
        }
        /// <include file='doc\AxAdodc.uex' path='docs/doc[@for="AxAdodcEventMulticaster.RecordsetChangeComplete"]/*' />
        public virtual void RecordsetChangeComplete (
            ADODB.EventReasonEnum          adReason                   ,
            ADODB.Error                    pError                     ,
            out ADODB.EventStatusEnum      adStatus                   ,
            ADODB.Recordset                pRecordset
        ) {
            DAdodcEvents_RecordsetChangeCompleteEvent e = new DAdodcEvents_RecordsetChangeCompleteEvent(adReason, pError, pRecordset);
            parent.RaiseOnRecordsetChangeComplete(parent, e);
            // Only the status is returned; pError on e is not read back.
            adStatus = e.adStatus;
        }
        /// <include file='doc\AxAdodc.uex' path='docs/doc[@for="AxAdodcEventMulticaster.EndOfRecordset"]/*' />
        public virtual void EndOfRecordset (
            ref bool                       fMoreData                  ,
            out ADODB.EventStatusEnum      adStatus                   ,
            ADODB.Recordset                pRecordset
        ) {
            DAdodcEvents_EndOfRecordsetEvent e = new DAdodcEvents_EndOfRecordsetEvent(fMoreData, pRecordset);
            parent.RaiseOnEndOfRecordset(parent, e);
            // Both fMoreData and the status flow back to the caller after the raise call.
            fMoreData = e.fMoreData;
            adStatus = e.adStatus;
        }
        /// <include file='doc\AxAdodc.uex' path='docs/doc[@for="AxAdodcEventMulticaster.Error"]/*' />
        public virtual void Error (
            int                       errorNumber              ,
            ref string                description              ,
            int                       scode                    ,
            string                    source                   ,
            string                    helpFile                 ,
            int                       helpContext              ,
            ref bool                  fCancelDisplay
        ) {
            DAdodcEvents_ErrorEvent e = new DAdodcEvents_ErrorEvent(errorNumber, description, scode, source, helpFile, helpContext, fCancelDisplay);
            // Unlike the state-event callbacks, this one has no status to return; only the two ref
            // parameters are updated.
            parent.RaiseOnError(parent, e);
            description = e.description;
            // Any other field changed on e during the raise call is discarded.
            fCancelDisplay = e.fCancelDisplay;
        }
        /// <include file='doc\AxAdodc.uex' path='docs/doc[@for="AxAdodcEventMulticaster.MouseDown"]/*' />
        public virtual void MouseDown ( 
            short                 button,
            short                 shift,
            int                   x, 
            int                   y
        ) {
            DAdodcEvents_MouseDownEvent e = new DAdodcEvents_MouseDownEvent(button, shift, x, y);
            // No out or ref parameters, so nothing is read back from e; changes made to it during
            // the raise call are lost.
            parent.RaiseOnMouseDownEvent(parent, e);
        }
        /// <include file='doc\AxAdodc.uex' path='docs/doc[@for="AxAdodcEventMulticaster.MouseMove"]/*' />
        public virtual void MouseMove ( 
            short                 button,
            short                 shift,
            int                   x, 
            int                   y
        ) {
            DAdodcEvents_MouseMoveEvent e = new DAdodcEvents_MouseMoveEvent(button, shift, x, y);
            // Forwards the unconverted values and returns nothing to the caller.
            parent.RaiseOnMouseMoveEvent(parent, e);
        }
        /// <include file='doc\AxAdodc.uex' path='docs/doc[@for="AxAdodcEventMulticaster.MouseUp"]/*' />
        public virtual void MouseUp ( 
            short                 button,
            short                 shift,
            int                   x, 
            int                   y
        ) {
            DAdodcEvents_MouseUpEvent e = new DAdodcEvents_MouseUpEvent(button, shift, x, y);
            // Forwards the unconverted values and returns nothing to the caller.
            parent.RaiseOnMouseUpEvent(parent, e);
        }
    }
}
