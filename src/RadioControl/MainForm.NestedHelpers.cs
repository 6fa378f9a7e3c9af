/*
 * Holds two helpers nested in the form. One sends a fixed sequence of device commands and logs
 * either completion or the exception message. Which commands are sent depends on the form's
 * caption text. The other reads a string column from a data row.
 */
using System.Data;

#pragma warning disable CA1416
#pragma warning disable CA1416
namespace RadioControl;

public partial class MainForm : global::System.Windows.Forms.Form
{
	private sealed class InvokeContext
	{
		public MainForm Owner;

		public bool IncludeDetails;

		/// <summary>
		/// Owner must be assigned before this is called. Readiness comes only from the owner's
		/// chart linker.
		/// </summary>
		internal bool IsReady()
		{
			return Owner.chartLinker.IsTransverterActive();
		}

		internal void Execute()
		{
			try
			{
				string sessionResult = DeviceCommands.WriteScopeOn();
				global::System.Threading.Thread.Sleep(100);
				string enableResult = DeviceCommands.SetEnabled(StringTable.Get(18632));
				// The extra writes happen only for these five captions; IncludeDetails adds the
				// output-mode write before the main/sub write.
				if (Owner.captionText == StringTable.Get(38009) || Owner.captionText == StringTable.Get(38039) || Owner.captionText == StringTable.Get(38054) || Owner.captionText == StringTable.Get(20791) || Owner.captionText == StringTable.Get(44164))
				{
					if (IncludeDetails)
					{
						_ = DeviceCommands.WriteScopeSingleDualOutput(StringTable.Get(76051));
						_ = DeviceCommands.WriteScopeMainSub(StringTable.Get(50570));
					}
					else
					{
						_ = DeviceCommands.WriteScopeMainSub(StringTable.Get(50570));
					}
				}
				FileLogger.Log(StringTable.Get(282758));
			}
			catch (global::System.Exception ex)
			{
				// Failures are logged and swallowed, so callers never see an exception.
				FileLogger.Log(StringTable.Get(282837) + ex.Message);
			}
		}
	}

	[global::System.Serializable]
	private sealed class DataRowMapper
	{
		public static readonly DataRowMapper Instance = new DataRowMapper();

		public static global::System.Func<global::System.Data.DataRow, string> NameSelector;

		internal string GetName(global::System.Data.DataRow row)
		{
			// Field<string> yields null for DBNull and throws if the column is missing.
			return row.Field<string>(StringTable.Get(15855));
		}
	}
}
