// Stand-in for the backup agent's type library (PQV2IOBJLib): the agent's status, what it can
// do, what it says about itself, and its licence (an evaluation with no key and no activation).
using System;

namespace PQV2IOBJLib
{
	public interface IAgentStatus
	{
		string Description { get; }
		int Progress { get; }
		string Operation { get; }
		string SubOperation { get; }
		string Details { get; }
		string Operands { get; }
		string OperatingObject { get; }
		bool IsCancellable { get; }
		eOPERATION_STATUS OperationStatus { get; }
	}

	public interface AgentStatus : IAgentStatus
	{
	}

	/// <summary>One snapshot of what the agent is doing.</summary>
	public class AgentStatusClass : AgentStatus
	{
		internal AgentStatusClass(string description, int progress, string operation, string subOperation,
			string details, string operands, string operatingObject, bool isCancellable, eOPERATION_STATUS operationStatus)
		{
			Description = description;
			Progress = progress;
			Operation = operation;
			SubOperation = subOperation;
			Details = details;
			Operands = operands;
			OperatingObject = operatingObject;
			IsCancellable = isCancellable;
			OperationStatus = operationStatus;
		}

		internal static readonly AgentStatusClass Ready = new AgentStatusClass("Ready", 0, "Ready", "", "", "", "", false, 0);

		public string Description { get; private set; }
		public int Progress { get; private set; }
		public string Operation { get; private set; }
		public string SubOperation { get; private set; }
		public string Details { get; private set; }
		public string Operands { get; private set; }
		public string OperatingObject { get; private set; }
		public bool IsCancellable { get; private set; }
		public eOPERATION_STATUS OperationStatus { get; private set; }
	}

	public interface IAgentAbilities
	{
		bool VolumeCopy { get; }
		bool Rollback { get; }
		bool IncrementalImages { get; }
		bool ImagePhaseCommandFiles { get; }
	}

	public interface AgentAbilities : IAgentAbilities
	{
	}

	public class AgentAbilitiesClass : AgentAbilities
	{
		public bool VolumeCopy { get { return true; } }
		public bool Rollback { get { return true; } }
		public bool IncrementalImages { get { return true; } }
		public bool ImagePhaseCommandFiles { get { return true; } }
	}

	public interface AgentInfo
	{
		string ProductName { get; }
		string ProductVersion { get; }
		string Copyright { get; }
		string ExpiredMessage { get; }
		string ProductPage { get; }
		string CompanyPage { get; }
		string PurchasePage { get; }
		string RegisterPage { get; }
	}

	/// <summary>Plain placeholders; the product pages point at this machine.</summary>
	public class AgentInfoClass : AgentInfo
	{
		public string ProductName { get { return "Backup Agent"; } }
		public string ProductVersion { get { return "1.0 (stand-in)"; } }
		public string Copyright { get { return "Stand-in agent for trying the console views."; } }
		public string ExpiredMessage { get { return "The evaluation period of the backup agent has ended."; } }
		public string ProductPage { get { return "http://localhost/product"; } }
		public string CompanyPage { get { return "http://localhost/company"; } }
		public string PurchasePage { get { return "http://localhost/purchase"; } }
		public string RegisterPage { get { return "http://localhost/register?serial={SNUM}"; } }
	}

	public interface AgentLicense
	{
		string SerialNumber { get; }
		string ActivationCode { get; }
		string InstallationCode { get; }
		eACTIVATION_STATE ActivationState { get; }
		eACTIVATION_LEVEL RequiredActivationLevel { get; }
		bool LicenseInstalled { get; }
		bool Expired { get; }
		DateTime ExpirationDate { get; }
	}

	/// <summary>No serial number, no activation: an evaluation licence that has not expired.</summary>
	public class AgentLicenseClass : AgentLicense
	{
		public string SerialNumber { get { return ""; } }
		public string ActivationCode { get { return ""; } }
		public string InstallationCode { get { return ""; } }
		public eACTIVATION_STATE ActivationState { get { return 0; } }
		public eACTIVATION_LEVEL RequiredActivationLevel { get { return eACTIVATION_LEVEL.ACTIVATION_LEVEL_EVALUATION; } }
		public bool LicenseInstalled { get { return false; } }
		public bool Expired { get { return false; } }
		public DateTime ExpirationDate { get { return DateTime.MinValue; } }
	}
}

namespace PQV2IOBJLib
{
	/// <summary>One record of the agent's event log.</summary>
	public interface AgentEvent
	{
		DateTime Date { get; }
		string Type { get; }
		string Source { get; }
		string Description { get; }
	}

	public class AgentEventClass : AgentEvent
	{
		internal AgentEventClass(string type, string source, string description)
		{
			Date = DateTime.UtcNow;
			Type = type;
			Source = source;
			Description = description;
		}

		public DateTime Date { get; private set; }
		public string Type { get; private set; }
		public string Source { get; private set; }
		public string Description { get; private set; }
	}
}
