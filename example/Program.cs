using System;
using AxMSAdodcLib;

namespace Example
{
	/// <summary>
	/// AxAdodc as a program uses it, with no form shown: under Mono the control can't get a window,
	/// so the stand-in control of stubs/ is sited in place of the one AxHost would create.
	/// </summary>
	static class Program
	{
		static int Main(string[] args)
		{
			if (args.Length != 2)
			{
				Console.Error.WriteLine("usage: Example.exe <connection string> <record source>");
				return 2;
			}
			using (AxAdodc adodc = new AxAdodc())
			{
				MSAdodcLib.AxHostSite.Attach(adodc, new AxAdodcEventMulticaster(adodc));
				adodc.ConnectionString = args[0];
				adodc.RecordSource = args[1];
				Console.WriteLine("ConnectionString: " + adodc.ConnectionString);
				Console.WriteLine("RecordSource: " + adodc.RecordSource);

				adodc.WillChangeRecordset += (sender, e) => Console.WriteLine("WillChangeRecordset: " + e.adReason);
				adodc.RecordsetChangeComplete += (sender, e) => Console.WriteLine("RecordsetChangeComplete: " + e.adReason);
				adodc.Error += (sender, e) => Console.WriteLine("Error: " + e.description);
				adodc.Refresh();

				Console.WriteLine(adodc.Recordset != null ? "Recordset: " + adodc.Recordset.Source : "No recordset");
			}
			return 0;
		}
	}
}
