/*
 * Hosts a COM ActiveX control, created from the class id given to the AxHost base, as a Windows
 * Forms control and exposes its properties, methods and events as .NET members. Nearly every
 * property and method forwards straight to the ocx interface field and throws
 * InvalidActiveXStateException while that field is null. BackColor, ForeColor, Font and Enabled
 * instead keep a base Control value and forward to the control only when ocx exists. The AxHost
 * lifecycle overrides tie it together: AttachInterfaces casts the created control into ocx,
 * CreateSink builds an AxAdodcEventMulticaster and binds it to the control's DAdodcEvents
 * connection point, and DetachSink breaks that binding. Events reach subscribers through the
 * internal RaiseOn methods, each of which invokes exactly one public event.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Drawing;
using System.Windows.Forms;
using AxHost = System.Windows.Forms.AxHost;

namespace AxMSAdodcLib
{
#pragma warning disable 108
	/// <summary>
	/// The class id here and the string passed to the base constructor are the same GUID, written
	/// without braces in the latter. AxHost uses that string to create the control, so changing one
	/// without the other makes the attribute and the hosted control disagree.
	/// DesignTimeVisible(true) lets the designer show the control on its surface.
	/// </summary>
	[System.ComponentModel.DesignTimeVisible(true), AxHost.ClsidAttribute("{67397aa3-7fb1-11d0-b148-00a0c922e820}")] 
	public class AxAdodc : AxHost
	{
		/// <summary>
		/// Only records the class id and the about-box hook; ocx is filled in later by
		/// AttachInterfaces, not here.
		/// </summary>
		public AxAdodc() : 
			base("67397aa3-7fb1-11d0-b148-00a0c922e820")
		{
			// Registers AboutBox as the handler AxHost invokes for its about-box request. Because
			// AboutBox checks ocx, that request throws InvalidActiveXStateException if it arrives
			// before the control is attached.
			SetAboutBoxDelegate( new AboutBoxDelegate(AboutBox) );
		}

		/// <summary>
		/// This is the pattern shared by the forwarded properties. The DispId matches the member's
		/// dispatch id on the COM interface, Hidden keeps the designer from writing a statement for
		/// the property into generated code, and both accessors check ocx before touching it.
		/// Values pass through unconverted.
		/// </summary>
		[DispId(1), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)] 
		public virtual string ConnectionString
		{
			get
			{
				// ocx is null until AttachInterfaces has stored the control, and it stays null if
				// that cast failed. The exception names the property and whether a get or a set
				// was attempted, and nothing reaches the control.
				if (this.ocx == null)
				{
					throw new AxHost.InvalidActiveXStateException("ConnectionString", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
				}
				return ocx.ConnectionString;
			}
			set
			{
				if (this.ocx == null)
				{
					throw new AxHost.InvalidActiveXStateException("ConnectionString", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
				}
				ocx.ConnectionString = value;

			}
		}

		/// <summary>
		/// BrowsableAttribute(false) also hides this property from the property grid. The same
		/// applies to OLEDBFile, DataSourceName, OtherAttributes, ConnectStringType,
		/// IsolationLevel, CursorOptions and Recordset.
		/// </summary>
		[DispId(2), BrowsableAttribute(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)] 
		public virtual string OLEDBString
		{
			get
			{
				if (this.ocx == null)
				{
					throw new AxHost.InvalidActiveXStateException("OLEDBString", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
				}
				return ocx.OLEDBString;
			}
			set
			{
				if (this.ocx == null)
				{
					throw new AxHost.InvalidActiveXStateException("OLEDBString", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
				}
				ocx.OLEDBString = value;

			}
		}

		[BrowsableAttribute(false), DispId(3), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)] 
		public virtual string OLEDBFile
		{
			get
			{
				if (this.ocx == null)
				{
					throw new AxHost.InvalidActiveXStateException("OLEDBFile", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
				}
				return ocx.OLEDBFile;
			}
			set
			{
				if (this.ocx == null)
				{
					throw new AxHost.InvalidActiveXStateException("OLEDBFile", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
				}
				ocx.OLEDBFile = value;

			}
		}

		[BrowsableAttribute(false), DispId(4), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)] 
		public virtual string DataSourceName
		{
			get
			{
				if (this.ocx == null)
				{
					throw new AxHost.InvalidActiveXStateException("DataSourceName", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
				}
				return ocx.DataSourceName;
			}
			set
			{
				if (this.ocx == null)
				{
					throw new AxHost.InvalidActiveXStateException("DataSourceName", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
				}
				ocx.DataSourceName = value;

			}
		}

		[BrowsableAttribute(false), DispId(5), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)] 
		public virtual string OtherAttributes
		{
			get
			{
				if (this.ocx == null)
				{
					throw new AxHost.InvalidActiveXStateException("OtherAttributes", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
				}
				return ocx.OtherAttributes;
			}
			set
			{
				if (this.ocx == null)
				{
					throw new AxHost.InvalidActiveXStateException("OtherAttributes", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
				}
				ocx.OtherAttributes = value;

			}
		}

		[DispId(6), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), BrowsableAttribute(false)] 
		public virtual MSAdodcLib.ConnectStringTypeEnum ConnectStringType
		{
			get
			{
				if (this.ocx == null)
				{
					throw new AxHost.InvalidActiveXStateException("ConnectStringType", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
				}
				return ocx.ConnectStringType;
			}
			set
			{
				if (this.ocx == null)
				{
					throw new AxHost.InvalidActiveXStateException("ConnectStringType", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
				}
				ocx.ConnectStringType = value;

			}
		}

		[DispId(7), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)] 
		public virtual string UserName
		{
			get
			{
				if (this.ocx == null)
				{
					throw new AxHost.InvalidActiveXStateException("UserName", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
				}
				return ocx.UserName;
			}
			set
			{
				if (this.ocx == null)
				{
					throw new AxHost.InvalidActiveXStateException("UserName", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
				}
				ocx.UserName = value;

			}
		}

		/// <summary>
		/// The password string is handed to the control and read back as is; no masking or checking
		/// happens in this wrapper.
		/// </summary>
		[DispId(8), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)] 
		public virtual string Password
		{
			get
			{
				if (this.ocx == null)
				{
					throw new AxHost.InvalidActiveXStateException("Password", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
				}
				return ocx.Password;
			}
			set
			{
				if (this.ocx == null)
				{
					throw new AxHost.InvalidActiveXStateException("Password", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
				}
				ocx.Password = value;

			}
		}

		[DispId(9), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)] 
		public virtual ADODB.ConnectModeEnum Mode
		{
			get
			{
				if (this.ocx == null)
				{
					throw new AxHost.InvalidActiveXStateException("Mode", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
				}
				return ocx.Mode;
			}
			set
			{
				if (this.ocx == null)
				{
					throw new AxHost.InvalidActiveXStateException("Mode", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
				}
				ocx.Mode = value;

			}
		}

		[DispId(10), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)] 
		public virtual MSAdodcLib.CursorLocationEnum CursorLocation
		{
			get
			{
				if (this.ocx == null)
				{
					throw new AxHost.InvalidActiveXStateException("CursorLocation", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
				}
				return ocx.CursorLocation;
			}
			set
			{
				if (this.ocx == null)
				{
					throw new AxHost.InvalidActiveXStateException("CursorLocation", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
				}
				ocx.CursorLocation = value;

			}
		}

		[DispId(11), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), BrowsableAttribute(false)] 
		public virtual ADODB.IsolationLevelEnum IsolationLevel
		{
			get
			{
				if (this.ocx == null)
				{
					throw new AxHost.InvalidActiveXStateException("IsolationLevel", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
				}
				return ocx.IsolationLevel;
			}
			set
			{
				if (this.ocx == null)
				{
					throw new AxHost.InvalidActiveXStateException("IsolationLevel", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
				}
				ocx.IsolationLevel = value;

			}
		}

		/// <summary>
		/// The timeout is forwarded without any range check, so zero or negative values reach the
		/// control and its own rules decide what they mean.
		/// </summary>
		[DispId(12), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)] 
		public virtual int ConnectionTimeout
		{
			get
			{
				if (this.ocx == null)
				{
					throw new AxHost.InvalidActiveXStateException("ConnectionTimeout", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
				}
				return ocx.ConnectionTimeout;
			}
			set
			{
				if (this.ocx == null)
				{
					throw new AxHost.InvalidActiveXStateException("ConnectionTimeout", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
				}
				ocx.ConnectionTimeout = value;

			}
		}

		[DispId(13), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)] 
		public virtual int CommandTimeout
		{
			get
			{
				if (this.ocx == null)
				{
					throw new AxHost.InvalidActiveXStateException("CommandTimeout", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
				}
				return ocx.CommandTimeout;
			}
			set
			{
				if (this.ocx == null)
				{
					throw new AxHost.InvalidActiveXStateException("CommandTimeout", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
				}
				ocx.CommandTimeout = value;

			}
		}

		[DispId(14), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)] 
		public virtual string RecordSource
		{
			get
			{
				if (this.ocx == null)
				{
					throw new AxHost.InvalidActiveXStateException("RecordSource", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
				}
				return ocx.RecordSource;
			}
			set
			{
				if (this.ocx == null)
				{
					throw new AxHost.InvalidActiveXStateException("RecordSource", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
				}
				ocx.RecordSource = value;

			}
		}

		/// <summary>
		/// Any value of the enum type is passed on, including integers cast to it that name no
		/// member; nothing here rejects them.
		/// </summary>
		[DispId(15), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)] 
		public virtual MSAdodcLib.CursorTypeEnum CursorType
		{
			get
			{
				if (this.ocx == null)
				{
					throw new AxHost.InvalidActiveXStateException("CursorType", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
				}
				return ocx.CursorType;
			}
			set
			{
				if (this.ocx == null)
				{
					throw new AxHost.InvalidActiveXStateException("CursorType", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
				}
				ocx.CursorType = value;

			}
		}

		[DispId(16), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)] 
		public virtual ADODB.LockTypeEnum LockType
		{
			get
			{
				if (this.ocx == null)
				{
					throw new AxHost.InvalidActiveXStateException("LockType", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
				}
				return ocx.LockType;
			}
			set
			{
				if (this.ocx == null)
				{
					throw new AxHost.InvalidActiveXStateException("LockType", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
				}
				ocx.LockType = value;

			}
		}

		[DispId(17), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)] 
		public virtual MSAdodcLib.CommandTypeEnum CommandType
		{
			get
			{
				if (this.ocx == null)
				{
					throw new AxHost.InvalidActiveXStateException("CommandType", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
				}
				return ocx.CommandType;
			}
			set
			{
				if (this.ocx == null)
				{
					throw new AxHost.InvalidActiveXStateException("CommandType", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
				}
				ocx.CommandType = value;

			}
		}

		/// <summary>
		/// Read-only: there is no setter, so assigning CursorOptions does not compile, and the
		/// getter still throws while ocx is null.
		/// </summary>
		[DispId(18), BrowsableAttribute(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)] 
		public virtual ADODB.CursorOptionEnum CursorOptions
		{
			get
			{
				if (this.ocx == null)
				{
					throw new AxHost.InvalidActiveXStateException("CursorOptions", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
				}
				return ocx.CursorOptions;
			}
		}

		[DispId(19), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)] 
		public virtual int CacheSize
		{
			get
			{
				if (this.ocx == null)
				{
					throw new AxHost.InvalidActiveXStateException("CacheSize", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
				}
				return ocx.CacheSize;
			}
			// Forwarded without a range check, like the timeouts; zero or negative sizes are left
			// to the control.
			set
			{
				if (this.ocx == null)
				{
					throw new AxHost.InvalidActiveXStateException("CacheSize", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
				}
				ocx.CacheSize = value;

			}
		}

		[DispId(20), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)] 
		public virtual int MaxRecords
		{
			get
			{
				if (this.ocx == null)
				{
					throw new AxHost.InvalidActiveXStateException("MaxRecords", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
				}
				return ocx.MaxRecords;
			}
			set
			{
				if (this.ocx == null)
				{
					throw new AxHost.InvalidActiveXStateException("MaxRecords", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
				}
				// Forwarded as given; this wrapper does not interpret zero or negative record
				// limits.
				ocx.MaxRecords = value;

			}
		}

		[DispId(21), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)] 
		public virtual MSAdodcLib.BOFActionEnum BOFAction
		{
			get
			{
				if (this.ocx == null)
				{
					throw new AxHost.InvalidActiveXStateException("BOFAction", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
				}
				return ocx.BOFAction;
			}
			set
			{
				if (this.ocx == null)
				{
					throw new AxHost.InvalidActiveXStateException("BOFAction", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
				}
				ocx.BOFAction = value;

			}
		}

		[DispId(22), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)] 
		public virtual MSAdodcLib.EOFActionEnum EOFAction
		{
			get
			{
				if (this.ocx == null)
				{
					throw new AxHost.InvalidActiveXStateException("EOFAction", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
				}
				return ocx.EOFAction;
			}
			set
			{
				if (this.ocx == null)
				{
					throw new AxHost.InvalidActiveXStateException("EOFAction", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
				}
				ocx.EOFAction = value;

			}
		}

		/// <summary>
		/// Negative dispatch ids such as -518 here are OLE stock property ids. Caption and
		/// Appearance therefore map to the control's standard caption and appearance properties
		/// rather than to its own numbered ones.
		/// </summary>
		[DispId(-518), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)] 
		public virtual string Caption
		{
			get
			{
				if (this.ocx == null)
				{
					throw new AxHost.InvalidActiveXStateException("Caption", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
				}
				return ocx.Caption;
			}
			set
			{
				if (this.ocx == null)
				{
					throw new AxHost.InvalidActiveXStateException("Caption", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
				}
				ocx.Caption = value;

			}
		}

		[DispId(-520), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)] 
		public virtual MSAdodcLib.AppearanceEnum Appearance
		{
			get
			{
				if (this.ocx == null)
				{
					throw new AxHost.InvalidActiveXStateException("Appearance", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
				}
				return ocx.Appearance;
			}
			set
			{
				if (this.ocx == null)
				{
					throw new AxHost.InvalidActiveXStateException("Appearance", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
				}
				ocx.Appearance = value;

			}
		}

		/// <summary>
		/// Overrides Control.BackColor. ComAliasName records that the COM side holds the colour as
		/// an unsigned OLE colour, which the two accessors convert with GetColorFromOleColor and
		/// GetOleColorFromColor.
		/// </summary>
		[DispId(-501), Browsable(true), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), ComAliasName("System.UInt32")] 
		public override System.Drawing.Color BackColor
		{
			get
		    {
				// Unlike the forwarded properties, this getter never throws. Without ocx, or while
				// PropsValid reports the properties unusable, it returns the value kept by the
				// base Control, which is what the setter stored first.
				if (this.ocx != null && this.PropsValid())
				{
				    return AxHost.GetColorFromOleColor(ocx.BackColor);
				}
				else
				{
				    return base.BackColor;
				}
			}
			set
			{
				// The base value is stored first, so a colour set before the control exists is
				// still kept and returned by the getter. It is only forwarded to the control when
				// ocx is already attached.
				base.BackColor = value;

				if (this.ocx != null)
				{
					// GetOleColorFromColor turns the Color into the OLE colour value the control's
					// property takes.
					ocx.BackColor = AxHost.GetOleColorFromColor(value);

				}
			}
		}

		[DispId(-513), Browsable(true), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), ComAliasName("System.UInt32")] 
		public override System.Drawing.Color ForeColor
		{
			get
		    {
				if (this.ocx != null && this.PropsValid())
				{
				    return AxHost.GetColorFromOleColor(ocx.ForeColor);
				}
				else
				{
				    return base.ForeColor;
				}
			}
			// Same order as BackColor: base first, then the converted colour to the control if ocx
			// is attached.
			set
			{
				base.ForeColor = value;

				if (this.ocx != null)
				{
					ocx.ForeColor = AxHost.GetOleColorFromColor(value);

				}
			}
		}

		[DispId(23), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)] 
		public virtual MSAdodcLib.OrientationEnum Orientation
		{
			get
			{
				if (this.ocx == null)
				{
					throw new AxHost.InvalidActiveXStateException("Orientation", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
				}
				return ocx.Orientation;
			}
			set
			{
				if (this.ocx == null)
				{
					throw new AxHost.InvalidActiveXStateException("Orientation", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
				}
				ocx.Orientation = value;

			}
		}

		/// <summary>
		/// Hands out the control's ADODB Recordset object itself rather than a wrapper, and a set
		/// passes the given object straight to the control.
		/// </summary>
		[DispId(24), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), BrowsableAttribute(false)] 
		public virtual ADODB.Recordset Recordset
		{
			get
			{
				if (this.ocx == null)
				{
					throw new AxHost.InvalidActiveXStateException("Recordset", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
				}
				return ocx.Recordset;
			}
			set
			{
				if (this.ocx == null)
				{
					throw new AxHost.InvalidActiveXStateException("Recordset", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
				}
				ocx.Recordset = value;

			}
		}

		/// <summary>
		/// The COM side exposes the font as stdole.IFontDisp. GetFontFromIFont and GetIFontFromFont
		/// translate between that and System.Drawing.Font, and the setter's cast requires the
		/// converted object to implement IFontDisp.
		/// </summary>
		[DispId(-512), Browsable(true), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), ComAliasName("stdole.IFontDisp")] 
		public override System.Drawing.Font Font
		{
			get
		    {
				if (this.ocx != null && this.PropsValid())
                {
	            	return AxHost.GetFontFromIFont(ocx.Font);
				}
                else
				{
				    return base.Font;
				}
			}
			set
			{
				base.Font = value;

				if (this.ocx != null)
				{
					ocx.Font = (stdole.IFontDisp)AxHost.GetIFontFromFont(value);

				}
			}
		}

		/// <summary>
		/// Enabled needs no conversion but follows the same fallback as BackColor. The getter
		/// returns the base value without a valid attached control, and the setter stores the base
		/// value before forwarding.
		/// </summary>
		[DispId(-514), Browsable(true), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)] 
		public override bool Enabled
		{
			get
		    {
				if (this.ocx != null && this.PropsValid())
                {
	            	return ocx.Enabled;
				}
                else
				{
				    return base.Enabled;
				}
			}
			set
			{
				base.Enabled = value;

				if (this.ocx != null)
				{
					ocx.Enabled = value;

				}
			}
		}

		/// <summary>
		/// One event per DAdodcEvents notification. Within this class, the matching internal
		/// RaiseOn method is the only place that invokes each one.
		/// </summary>
		public event DAdodcEvents_WillMoveEventHandler WillMove;
		public event DAdodcEvents_MoveCompleteEventHandler MoveComplete;
		public event DAdodcEvents_WillChangeFieldEventHandler WillChangeField;
		public event DAdodcEvents_FieldChangeCompleteEventHandler FieldChangeComplete;
		public event DAdodcEvents_WillChangeRecordEventHandler WillChangeRecord;
		public event DAdodcEvents_RecordChangeCompleteEventHandler RecordChangeComplete;
		public event DAdodcEvents_WillChangeRecordsetEventHandler WillChangeRecordset;
		public event DAdodcEvents_RecordsetChangeCompleteEventHandler RecordsetChangeComplete;
		public event DAdodcEvents_EndOfRecordsetEventHandler EndOfRecordset;
		public event DAdodcEvents_ErrorEventHandler Error;
		/// <summary>
		/// The Event suffix keeps these separate from Control's own MouseDown, MouseMove and
		/// MouseUp events, which this class does not raise.
		/// </summary>
		public event DAdodcEvents_MouseDownEventHandler MouseDownEvent;
		public event DAdodcEvents_MouseMoveEventHandler MouseMoveEvent;
		public event DAdodcEvents_MouseUpEventHandler MouseUpEvent;

		/// <summary>
		/// Forwards to the control's Refresh; when ocx is missing, the guard reports MethodInvoke
		/// rather than a property access.
		/// </summary>
		public virtual void Refresh()
		{
			if (this.ocx == null)
			{
				throw new AxHost.InvalidActiveXStateException("Refresh", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
			}
			ocx.Refresh();
		}

		/// <summary>
		/// Also reached through the about-box delegate registered in the constructor, so both paths
		/// share this null check.
		/// </summary>
		public virtual void AboutBox()
		{
			if (this.ocx == null)
			{
				throw new AxHost.InvalidActiveXStateException("AboutBox", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
			}
			ocx.AboutBox();
		}

		/// <summary>
		/// Passes the status code and the object to the control unchanged; this wrapper neither
		/// checks sc nor inspects pUnknown.
		/// </summary>
		public virtual void FireErrorInfo(int sc, object pUnknown)
		{
			if (this.ocx == null)
			{
				throw new AxHost.InvalidActiveXStateException("FireErrorInfo", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
			}
			ocx.FireErrorInfo(sc, pUnknown);
		}

		#region Implementation

		/// <summary>
		/// The typed COM interface every forwarded member uses. It is assigned only in
		/// AttachInterfaces and never cleared in this class.
		/// </summary>
		MSAdodcLib.IAdodc ocx = null;

		/// <summary>
		/// eventMulticaster is assigned before the connection is attempted. If the
		/// ConnectionPointCookie constructor throws, the multicaster exists but cookie stays null,
		/// and the empty catch lets the host run without its events connected.
		/// </summary>
		protected override void CreateSink()
		{
			// Create the event hooks.
			try
			{
				this.eventMulticaster = new AxAdodcEventMulticaster(this);
				// The cookie connects the multicaster as a sink to the control's connection point
				// for the DAdodcEvents interface, using this.ocx as the source, so ocx must
				// already be attached when this runs.
				cookie = new AxHost.ConnectionPointCookie(this.ocx, this.eventMulticaster, typeof(MSAdodcLib.DAdodcEvents));

			}
			catch (Exception )
			{
			}
		}

		/// <summary>
		/// If CreateSink never produced a cookie, calling Disconnect on null throws and the catch
		/// absorbs it, so detaching is silent either way. cookie is not reset afterwards.
		/// </summary>
		protected override void DetachSink()
		{
			// Remove the event sink.
			try
			{
				cookie.Disconnect();
			}
			catch (Exception )
			{
			}
		}

		/// <summary>
		/// GetOcx returns the created control as an object, and the cast to IAdodc throws if it
		/// lacks that interface. The empty catch then leaves ocx null, so forwarded members throw
		/// InvalidActiveXStateException while the colour, font and Enabled getters fall back to
		/// base values.
		/// </summary>
		protected override void AttachInterfaces()
		{
			try
			{
				this.ocx = (MSAdodcLib.IAdodc) this.GetOcx(); 
			}
			catch (Exception )
			{
			}
		}

		/// <summary>
		/// Both are set only in CreateSink. If the connection fails, cookie stays null.
		/// </summary>
		AxAdodcEventMulticaster eventMulticaster = null;
		/// <summary>
		/// Holds the only reference this class keeps to the event connection; DetachSink uses it to
		/// disconnect.
		/// </summary>
		System.Windows.Forms.AxHost.ConnectionPointCookie cookie = null;



		/// <summary>
		/// Each RaiseOn method passes sender and the event object to the subscribers unchanged and
		/// does nothing when no handler is attached. All handlers share one event object, so a
		/// field set by one handler is visible to the next.
		/// </summary>
		internal void RaiseOnWillMove(object sender, DAdodcEvents_WillMoveEvent e)
		{
			if (this.WillMove != null) this.WillMove(sender, e);
		}

		internal void RaiseOnMoveComplete(object sender, DAdodcEvents_MoveCompleteEvent e)
		{
			if (this.MoveComplete != null) this.MoveComplete(sender, e);
		}

		internal void RaiseOnWillChangeField(object sender, DAdodcEvents_WillChangeFieldEvent e)
		{
			if (this.WillChangeField != null) this.WillChangeField(sender, e);
		}

		internal void RaiseOnFieldChangeComplete(object sender, DAdodcEvents_FieldChangeCompleteEvent e)
		{
			if (this.FieldChangeComplete != null) this.FieldChangeComplete(sender, e);
		}

		internal void RaiseOnWillChangeRecord(object sender, DAdodcEvents_WillChangeRecordEvent e)
		{
			if (this.WillChangeRecord != null) this.WillChangeRecord(sender, e);
		}

		internal void RaiseOnRecordChangeComplete(object sender, DAdodcEvents_RecordChangeCompleteEvent e)
		{
			if (this.RecordChangeComplete != null) this.RecordChangeComplete(sender, e);
		}

		internal void RaiseOnWillChangeRecordset(object sender, DAdodcEvents_WillChangeRecordsetEvent e)
		{
			if (this.WillChangeRecordset != null) this.WillChangeRecordset(sender, e);
		}

		internal void RaiseOnRecordsetChangeComplete(object sender, DAdodcEvents_RecordsetChangeCompleteEvent e)
		{
			if (this.RecordsetChangeComplete != null) this.RecordsetChangeComplete(sender, e);
		}

		internal void RaiseOnEndOfRecordset(object sender, DAdodcEvents_EndOfRecordsetEvent e)
		{
			if (this.EndOfRecordset != null) this.EndOfRecordset(sender, e);
		}

		/// <summary>
		/// Raises the Error event; when no subscriber is attached, the notification ends here
		/// without any exception.
		/// </summary>
		internal void RaiseOnError(object sender, DAdodcEvents_ErrorEvent e)
		{
			if (this.Error != null) this.Error(sender, e);
		}

		/// <summary>
		/// MouseDown notifications surface here as MouseDownEvent, not through Control.MouseDown.
		/// </summary>
		internal void RaiseOnMouseDownEvent(object sender, DAdodcEvents_MouseDownEvent e)
		{
			if (this.MouseDownEvent != null) this.MouseDownEvent(sender, e);
		}

		internal void RaiseOnMouseMoveEvent(object sender, DAdodcEvents_MouseMoveEvent e)
		{
			if (this.MouseMoveEvent != null) this.MouseMoveEvent(sender, e);
		}

		/// <summary>
		/// Last of the mouse relays. Like the others it is internal, so only code in this assembly
		/// can raise MouseUpEvent through it.
		/// </summary>
		internal void RaiseOnMouseUpEvent(object sender, DAdodcEvents_MouseUpEvent e)
		{
			if (this.MouseUpEvent != null) this.MouseUpEvent(sender, e);
		}


		#endregion Implementation
    }
#pragma warning restore 108
}
