/*
 * Tests AxAdodc under xUnit, which makes a new instance of this class for each test, so each test
 * gets a fresh, unsited wrapper that is disposed afterwards. Tests that call Site attach the stub
 * Adodc, so wrapper settings can be checked on the control, and Refresh, FireErrorInfo and
 * AboutBox run the stub's code, whose events come back through the multicaster to handlers on the
 * wrapper. Other tests build an AxAdodcEventMulticaster and call its sink methods as the control
 * would, checking the out and ref values that handlers hand back. Written captures what the stub
 * writes to the console.
 */
using System;
using System.IO;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using ADODB;
using AxMSAdodcLib;
using MSAdodcLib;
using Xunit;

namespace Tests
{
	/// <summary>
	/// One class, so that no two tests run at once: some of them replace Console's writers.
	/// </summary>
	public class AxAdodcTests : IDisposable
	{
		/// <summary>
		/// Left without a control unless the test calls Site, so tests that skip Site see the
		/// wrapper with no control.
		/// </summary>
		readonly AxAdodc adodc = new AxAdodc();

		public void Dispose()
		{
			adodc.Dispose();
		}

		/// <summary>
		/// Sites the stand-in control as the example does.
		/// </summary>
		Adodc Site()
		{
			// Returns the stub control so a test can read what the wrapper wrote to it; the
			// multicaster sends the control's events back to handlers on adodc.
			return AxHostSite.Attach(adodc, new AxAdodcEventMulticaster(adodc));
		}

		/// <summary>
		/// Swaps in a StringWriter through set, runs call, and puts the old writer back in finally
		/// even when call throws, so a failing test leaves Console as it was; returns what call
		/// wrote.
		/// </summary>
		static string Written(Func<TextWriter> get, Action<TextWriter> set, Action call)
		{
			TextWriter old = get();
			StringWriter captured = new StringWriter();
			set(captured);
			try
			{
				call();
			}
			finally
			{
				set(old);
			}
			return captured.ToString();
		}

		[Fact]
		public void WithoutControlEveryWrappedMemberThrowsNamingItselfAndItsKind()
		{
			// The wrapper keeps these four itself when there is no control, as the next test
			// shows, so they don't throw.
			string[] keptByControl = { "BackColor", "ForeColor", "Font", "Enabled" };
			// DeclaredOnly limits the check to members AxAdodc declares, leaving out those
			// inherited from AxHost.
			foreach (PropertyInfo property in typeof(AxAdodc).GetProperties(BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly))
			{
				if (Array.IndexOf(keptByControl, property.Name) >= 0) continue;
				AssertInvalid("PropertyGet:" + property.Name, () => property.GetValue(adodc));
				if (property.CanWrite)
				{
					// Any value will do, since the setter should throw before using it: null for
					// reference types, the zero value for enums, numbers and bool.
					object value = property.PropertyType.IsValueType ? Activator.CreateInstance(property.PropertyType) : null;
					AssertInvalid("PropertySet:" + property.Name, () => property.SetValue(adodc, value));
				}
			}
			AssertInvalid("Invoke:Refresh", () => adodc.Refresh());
			AssertInvalid("Invoke:AboutBox", () => adodc.AboutBox());
			AssertInvalid("Invoke:FireErrorInfo", () => adodc.FireErrorInfo(1, null));
		}

		static void AssertInvalid(string expected, Action call)
		{
			Exception e = Record.Exception(call);
			// PropertyInfo.GetValue and SetValue wrap what the accessor throws in a
			// TargetInvocationException; the direct method calls throw unwrapped.
			if (e is TargetInvocationException) e = e.InnerException;
			// Record.Exception gives null when nothing is thrown, which also fails this check.
			Assert.IsType<AxHost.InvalidActiveXStateException>(e);
			// The expected text is the kind and the member name, as in
			// PropertyGet:ConnectionString, so a member that reports the wrong name or kind fails.
			Assert.Equal(expected, e.ToString());
		}

		[Fact]
		public void WithoutControlColoursFontAndEnabledKeepWhatWasSet()
		{
			Font font = new Font(FontFamily.GenericSansSerif, 13f);

			adodc.BackColor = Color.Teal;
			adodc.ForeColor = Color.Maroon;
			adodc.Font = font;
			adodc.Enabled = false;

			Assert.Equal(Color.Teal, adodc.BackColor);
			Assert.Equal(Color.Maroon, adodc.ForeColor);
			Assert.Equal(font, adodc.Font);
			Assert.False(adodc.Enabled);
		}

		[Fact]
		public void SettingsReachTheControlAndReadBack()
		{
			Adodc control = Site();

			adodc.ConnectionString = "DSN=Shop";
			adodc.ConnectionTimeout = 30;
			adodc.Mode = ConnectModeEnum.adModeReadWrite;
			adodc.RecordSource = "SELECT * FROM Orders";
			adodc.MaxRecords = 50;
			adodc.CursorType = CursorTypeEnum.adOpenStatic;
			adodc.LockType = LockTypeEnum.adLockReadOnly;

			Assert.Equal("DSN=Shop", control.ConnectionString);
			Assert.Equal(30, control.ConnectionTimeout);
			Assert.Equal(ConnectModeEnum.adModeReadWrite, control.Mode);
			Assert.Equal("SELECT * FROM Orders", control.RecordSource);
			Assert.Equal(50, control.MaxRecords);
			Assert.Equal(CursorTypeEnum.adOpenStatic, control.CursorType);
			Assert.Equal(LockTypeEnum.adLockReadOnly, control.LockType);
			Assert.Equal("DSN=Shop", adodc.ConnectionString);
			Assert.Equal(30, adodc.ConnectionTimeout);
			Assert.Equal(ConnectModeEnum.adModeReadWrite, adodc.Mode);
			Assert.Equal("SELECT * FROM Orders", adodc.RecordSource);
			Assert.Equal(50, adodc.MaxRecords);
			Assert.Equal(CursorTypeEnum.adOpenStatic, adodc.CursorType);
			Assert.Equal(LockTypeEnum.adLockReadOnly, adodc.LockType);
			// A static cursor with a read-only lock can move back but can't update, so the stub
			// reports adMovePrevious only; reading it through the wrapper shows the value comes
			// from the control.
			Assert.Equal(CursorOptionEnum.adMovePrevious, adodc.CursorOptions);

			adodc.CursorType = CursorTypeEnum.adOpenForwardOnly;
			adodc.LockType = LockTypeEnum.adLockOptimistic;

			// A forward-only cursor with an optimistic lock reverses both: adUpdate only.
			Assert.Equal(CursorOptionEnum.adUpdate, adodc.CursorOptions);
		}

		[Fact]
		public void LookSettingsAndEnabledReachTheControl()
		{
			Adodc control = Site();

			adodc.Caption = "Orders";
			adodc.Appearance = AppearanceEnum.ad3D;
			adodc.Orientation = OrientationEnum.adVertical;
			adodc.Enabled = true;

			Assert.Equal("Orders", control.Caption);
			Assert.Equal(AppearanceEnum.ad3D, control.Appearance);
			Assert.Equal(OrientationEnum.adVertical, control.Orientation);
			Assert.True(control.Enabled);
		}

		[Fact]
		public void RefreshRaisesRecordsetEventsAndLeavesTheNewRecordset()
		{
			Site();
			adodc.RecordSource = "SELECT * FROM Orders";
			object willSender = null, completeSender = null;
			DAdodcEvents_WillChangeRecordsetEvent will = null;
			DAdodcEvents_RecordsetChangeCompleteEvent complete = null;
			adodc.WillChangeRecordset += (sender, e) => { willSender = sender; will = e; };
			adodc.RecordsetChangeComplete += (sender, e) => { completeSender = sender; complete = e; };

			adodc.Refresh();

			// The sender is the wrapper, not the control or the sink.
			Assert.Same(adodc, willSender);
			Assert.Equal(EventReasonEnum.adRsnRequery, will.adReason);
			Assert.Same(adodc, completeSender);
			Assert.Equal(EventReasonEnum.adRsnRequery, complete.adReason);
			// The recordset in the complete event is the one the control stored, and the wrapper
			// now returns it.
			Assert.Same(complete.pRecordset, adodc.Recordset);
			Assert.Equal("SELECT * FROM Orders", adodc.Recordset.Source);
		}

		[Fact]
		public void RefreshCancelledByAHandlerKeepsTheRecordsetSetOnTheWrapper()
		{
			Adodc control = Site();
			adodc.RecordSource = "SELECT * FROM Orders";
			Recordset old = new Recordset();
			adodc.Recordset = old;
			bool completed = false;
			// A cancel here makes the stub's Refresh return before it opens a recordset or raises
			// RecordsetChangeComplete.
			adodc.WillChangeRecordset += (sender, e) => e.adStatus = EventStatusEnum.adStatusCancel;
			adodc.RecordsetChangeComplete += (sender, e) => completed = true;

			adodc.Refresh();

			// The recordset set through the wrapper reached the control and was not replaced.
			Assert.Same(old, control.Recordset);
			Assert.Same(old, adodc.Recordset);
			Assert.False(completed);
		}

		[Fact]
		public void RefreshWithoutRecordSourceRaisesErrorAndMakesNoRecordset()
		{
			Site();
			DAdodcEvents_ErrorEvent error = null;
			adodc.Error += (sender, e) => error = e;

			// With no RecordSource the stub raises Error, and since no handler sets
			// fCancelDisplay, it writes the description to standard error.
			string displayed = Written(() => Console.Error, Console.SetError, () => adodc.Refresh());

			Assert.Contains("record source", error.description);
			Assert.Equal(error.description + Environment.NewLine, displayed);
			// Refresh returned before making a recordset, and nothing else set one.
			Assert.Null(adodc.Recordset);
		}

		[Fact]
		public void StatusEventsReturnTheStatusAHandlerSet()
		{
			// There is no control here: the test calls the sink directly, as the control would,
			// and the sink raises the wrapper's events.
			AxAdodcEventMulticaster sink = new AxAdodcEventMulticaster(adodc);
			const EventStatusEnum cancel = EventStatusEnum.adStatusCancel;
			adodc.WillMove += (sender, e) => e.adStatus = cancel;
			adodc.MoveComplete += (sender, e) => e.adStatus = cancel;
			adodc.WillChangeRecord += (sender, e) => e.adStatus = cancel;
			adodc.RecordChangeComplete += (sender, e) => e.adStatus = cancel;
			adodc.WillChangeRecordset += (sender, e) => e.adStatus = cancel;
			adodc.RecordsetChangeComplete += (sender, e) => e.adStatus = cancel;
			adodc.WillChangeField += (sender, e) => e.adStatus = cancel;
			adodc.FieldChangeComplete += (sender, e) => e.adStatus = cancel;
			adodc.EndOfRecordset += (sender, e) => e.adStatus = cancel;
			object fields = null;
			bool moreData = false;

			EventStatusEnum[] statuses = CallStatusEvents(sink, ref fields, ref moreData);

			// Each out adStatus equals what its handler set, so the multicaster copies each status
			// back after raising.
			Assert.Equal(new[] { cancel, cancel, cancel, cancel, cancel, cancel, cancel, cancel, cancel }, statuses);
		}

		/// <summary>
		/// Calls the nine events that hand back an adStatus, as the control calls them, and returns
		/// what each handed back.
		/// </summary>
		static EventStatusEnum[] CallStatusEvents(AxAdodcEventMulticaster sink, ref object fields, ref bool moreData)
		{
			EventStatusEnum[] statuses = new EventStatusEnum[9];
			sink.WillMove(EventReasonEnum.adRsnMove, out statuses[0], null);
			sink.MoveComplete(EventReasonEnum.adRsnMove, null, out statuses[1], null);
			sink.WillChangeRecord(EventReasonEnum.adRsnMove, 1, out statuses[2], null);
			sink.RecordChangeComplete(EventReasonEnum.adRsnMove, 1, null, out statuses[3], null);
			sink.WillChangeRecordset(EventReasonEnum.adRsnRequery, out statuses[4], null);
			sink.RecordsetChangeComplete(EventReasonEnum.adRsnRequery, null, out statuses[5], null);
			sink.WillChangeField(1, ref fields, out statuses[6], null);
			sink.FieldChangeComplete(1, ref fields, null, out statuses[7], null);
			sink.EndOfRecordset(ref moreData, out statuses[8], null);
			return statuses;
		}

		[Fact]
		public void EventsWithoutHandlersStillReturnWhatTheyWereGiven()
		{
			AxAdodcEventMulticaster sink = new AxAdodcEventMulticaster(adodc);
			object fields = "unchanged";
			bool moreData = true;
			string description = "unchanged";
			bool cancelDisplay = true;

			// With no handlers, the ref values must come back as given and the mouse calls must
			// not throw.
			CallStatusEvents(sink, ref fields, ref moreData);
			sink.Error(1, ref description, 1, "source", "", 0, ref cancelDisplay);
			sink.MouseDown(1, 0, 1, 1);
			sink.MouseMove(1, 0, 1, 1);
			sink.MouseUp(1, 0, 1, 1);

			Assert.Equal("unchanged", fields);
			Assert.True(moreData);
			Assert.Equal("unchanged", description);
			Assert.True(cancelDisplay);
		}

		[Fact]
		public void FieldEventsReturnTheFieldsAHandlerPut()
		{
			AxAdodcEventMulticaster sink = new AxAdodcEventMulticaster(adodc);
			object[] willFields = { "Price" }, completeFields = { "Total" };
			adodc.WillChangeField += (sender, e) => e.fields = willFields;
			adodc.FieldChangeComplete += (sender, e) => e.fields = completeFields;
			EventStatusEnum status;
			object first = null, second = null;

			sink.WillChangeField(1, ref first, out status, null);
			sink.FieldChangeComplete(1, ref second, null, out status, null);

			// The same array instances come back, so whatever a handler assigns to e.fields
			// becomes the caller's ref value.
			Assert.Same(willFields, first);
			Assert.Same(completeFields, second);
		}

		[Fact]
		public void EndOfRecordsetReturnsMoreData()
		{
			AxAdodcEventMulticaster sink = new AxAdodcEventMulticaster(adodc);
			adodc.EndOfRecordset += (sender, e) => e.fMoreData = true;
			EventStatusEnum status;
			bool moreData = false;

			sink.EndOfRecordset(ref moreData, out status, null);

			Assert.True(moreData);
		}

		[Fact]
		public void ErrorHandsOverItsValuesAndReturnsDescriptionAndCancelDisplay()
		{
			AxAdodcEventMulticaster sink = new AxAdodcEventMulticaster(adodc);
			DAdodcEvents_ErrorEvent seen = null;
			adodc.Error += (sender, e) =>
			{
				seen = e;
				e.description = "Handled";
				e.fCancelDisplay = true;
			};
			string description = "Failed";
			bool cancelDisplay = false;

			// Distinct numbers for errorNumber, scode and helpContext show that none is swapped
			// with another in the event arguments.
			sink.Error(11, ref description, 22, "Orders", "help.chm", 33, ref cancelDisplay);

			Assert.Equal(new object[] { 11, 22, "Orders", "help.chm", 33 }, new object[] { seen.errorNumber, seen.scode, seen.source, seen.helpFile, seen.helpContext });
			Assert.Equal("Handled", description);
			Assert.True(cancelDisplay);
		}

		[Fact]
		public void MouseCallsReachTheMouseEvents()
		{
			AxAdodcEventMulticaster sink = new AxAdodcEventMulticaster(adodc);
			string seen = "";
			adodc.MouseDownEvent += (sender, e) => seen += string.Format("down {0} {1} {2} {3};", e.button, e.shift, e.x, e.y);
			adodc.MouseMoveEvent += (sender, e) => seen += string.Format("move {0} {1} {2} {3};", e.button, e.shift, e.x, e.y);
			adodc.MouseUpEvent += (sender, e) => seen += string.Format("up {0} {1} {2} {3};", e.button, e.shift, e.x, e.y);

			// Twelve distinct values catch any swap of button, shift, x and y, and the order in
			// the string shows that each call raised its own event.
			sink.MouseDown(1, 2, 3, 4);
			sink.MouseMove(5, 6, 7, 8);
			sink.MouseUp(9, 10, 11, 12);

			Assert.Equal("down 1 2 3 4;move 5 6 7 8;up 9 10 11 12;", seen);
		}

		[Fact]
		public void FireErrorInfoReachesTheErrorEventAndCancelDisplayStopsTheDisplay()
		{
			Site();
			DAdodcEvents_ErrorEvent error = null;
			adodc.Error += (sender, e) => error = e;

			string displayed = Written(() => Console.Error, Console.SetError, () => adodc.FireErrorInfo(42, new InvalidOperationException("Locked")));

			// The stub passes sc as both errorNumber and scode, and the exception's message as the
			// description.
			Assert.Equal(new object[] { 42, 42, "Locked" }, new object[] { error.errorNumber, error.scode, error.description });
			Assert.Equal("Locked" + Environment.NewLine, displayed);

			// Added after the first handler, so it runs second and cancels the display; the second
			// call, with null pUnknown, writes nothing to standard error.
			adodc.Error += (sender, e) => e.fCancelDisplay = true;

			Assert.Equal("", Written(() => Console.Error, Console.SetError, () => adodc.FireErrorInfo(42, null)));
		}

		[Fact]
		public void AboutBoxReachesTheControlFromTheWrapperAndFromShowAboutBox()
		{
			Site();
			adodc.Caption = "Orders";

			string shown = Written(() => Console.Out, Console.SetOut, () =>
			{
				adodc.AboutBox();
				adodc.ShowAboutBox();
			});

			// Splitting on Orders gives one more piece than there are occurrences, so 2 means each
			// of the two calls wrote the caption once.
			Assert.Equal(2, shown.Split(new[] { "Orders" }, StringSplitOptions.None).Length - 1);
		}

		/// <summary>
		/// Makes the protected DetachSink and AttachInterfaces callable from a test.
		/// </summary>
		class ExposedAxAdodc : AxAdodc
		{
			public void Detach() { DetachSink(); }
			public void Attach() { AttachInterfaces(); }
		}

		[Fact]
		public void DetachSinkWithoutConnectionAndAttachInterfacesWithoutControlThrowNothing()
		{
			using (ExposedAxAdodc exposed = new ExposedAxAdodc())
			{
				exposed.Detach();
				// Neither call throws with no control, and the wrapper still has none afterwards,
				// so its properties keep throwing.
				exposed.Attach();

				Assert.Throws<AxHost.InvalidActiveXStateException>(() => exposed.ConnectionString);
			}
		}
	}
}
