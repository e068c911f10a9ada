// Stand-in for the licence library (InteractiveStudios.QlmLicenseLib). It always refuses: no key
// validates, no activation succeeds, ReadKeys gives empty keys and the status is a failure.
namespace InteractiveStudios.QlmLicenseLib {
	[System.Flags]
	public enum QlmLicenseStatusEnum {
		StatusUnknownError = 1,
		StatusWrongComputer = 2,
		StatusWrongData = 4,
		StatusWrongKeyCompilation = 8,
		StatusWrongKeyFormat = 16,
		StatusKeyIsTimeLimited = 32,
		StatusKeyExpired = 64,
		StatusOk = 128,
		StatusKeyIsMaintenanceLimited = 256
	}

	public class QlmLicense {
		const string Refused = "The licence was refused.";
		public string CommunicationEncryptionKey { get; set; }
		public string EncryptionKey { get; set; }
		public void DefineProduct(int productId, string productName, int majorVersion, int minorVersion, string encryptionKey, string productGuid) { }
		public void ReadKeys(ref string activationKey, ref string computerKey) {
			activationKey = string.Empty;
			computerKey = string.Empty;
		}
		/// <summary>
		/// The keys are not kept here, so a later ReadKeys still gives empty keys; the library
		/// itself stores them to be read back.
		/// </summary>
		public void StoreKeys(string activationKey, string computerKey) { }
		public void DeleteKeys() { }
		public string ValidateLicenseEx(string key, string computerId) { return Refused; }
		public string ValidateLicense(string key) { return Refused; }
		public QlmLicenseStatusEnum GetStatus() { return QlmLicenseStatusEnum.StatusWrongKeyFormat; }
		public void GetFeatures() { }
		public bool IsFeatureEnabledEx(int featureSet, int feature) { return false; }
		public bool ActivateLicense(string url, string activationKey, string computerId, string computerName, string userName, string version, ref string response) {
			response = Refused;
			return false;
		}
	}
}
