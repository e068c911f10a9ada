/*
 * Gates startup of the Windows Forms application behind a license check, then configures and
 * launches it. Main creates a LicenseValidator, which reads the keys stored by QlmLicense and
 * validates them against this machine's processor ID. On success it stores the keys back and
 * publishes the licensed user count to ZenneTraManager.Instance. When validation fails, the user
 * sees a notice and a RegistrationForm, and closing that form without OK ends the program.
 * Otherwise Main sets global formats and the connection string, runs Setup, creates the default
 * XPO data layer, shows a setup wizard and only then calls Start, with MySplash showing a splash
 * form meanwhile.
 */
using System;
using System.Windows.Forms;
using System.Configuration;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.Win;
using DevExpress.ExpressApp.Security;
using DevExpress.Persistent.BaseImpl;
using DevExpress.ExpressApp.CloneObject;
using DevExpress.ExpressApp.Updating;
using LorriNix.Module;
using LorriNix.Module.Win;
using LorriNix.Win.Properties;
using DevExpress.ExpressApp.Win.CustomTemplates;
using DevExpress.XtraEditors;

namespace LorriNix.Win
{
	/// <summary>
	/// Wraps one QlmLicense instance for reading, validating and storing keys; the static members
	/// create their own instances instead of using this one.
	/// </summary>
	public class LicenseValidator
	{
		string activationKey;
		string computerKey;
		/// <summary>
		/// The constructor replaces this instance, so the one used afterwards is the one whose
		/// product is defined.
		/// </summary>
		InteractiveStudios.QlmLicenseLib.QlmLicense license = new InteractiveStudios.QlmLicenseLib.QlmLicense();

		public LicenseValidator()
		{
			license = new InteractiveStudios.QlmLicenseLib.QlmLicense();
			// Each QlmLicense created in this class gets a DefineProduct call with
			// resource-decoded text before any key is read or validated on it.
			license.DefineProduct(1, ResourceTextReader.GetResourceText(2099234999, 1802000127, 849216647), 2, 6,
				ResourceTextReader.GetResourceText(71454120, 1802000089, 849216647), ResourceTextReader.GetResourceText(855851241, 1802000141, 849216745));
		}

		/// <summary>
		/// Removes the stored keys, so the next read finds none; Main calls this when the first
		/// argument contains ZenneTraManager.NEW_CODE.
		/// </summary>
		public void DeleteKeys()
		{
			license.DeleteKeys();
		}

		/// <summary>
		/// Reads the keys stored on this machine into the fields and passes them to
		/// ValidateLicense; errorMsg is reset first and afterwards holds the library's message.
		/// </summary>
		public bool ValidateLicenseAtStartup(string computerID, ref string errorMsg)
		{
			errorMsg = string.Empty;
			activationKey = string.Empty;
			computerKey = string.Empty;
			
			license.ReadKeys(ref activationKey, ref computerKey);
			bool isLicensed = ValidateLicense(activationKey, computerKey, computerID, ref errorMsg);
			
			return isLicensed;
		}

		/// <summary>
		/// Validates computerKey, or activationKey when computerKey is empty, against computerID,
		/// then turns the status bits into a yes/no answer. The checks run in this order: any error
		/// bit gives false; a time-limited key is accepted unless its expired bit is also set;
		/// StatusOk is accepted; a maintenance-limited key is rejected; any other status leaves
		/// false. Accepted keys are written back with StoreKeys.
		/// </summary>
		public bool ValidateLicense(string activationKey, string computerKey, string computerID, ref string errorMsg)
		{
			bool isLicensed = false;
			int userCountForDefaultLicense = 2;

			string localComputerKey = computerKey;
			if (localComputerKey.Length == 0)
				localComputerKey = activationKey;
			errorMsg = license.ValidateLicenseEx(localComputerKey, computerID);
			// The status is a bit set, so several flags can be present at once, and the order of
			// the tests below decides which one wins.
			int status = (int)license.GetStatus();

			if (IsTrue(status, (int)InteractiveStudios.QlmLicenseLib.QlmLicenseStatusEnum.StatusUnknownError) ||
				IsTrue(status, (int)InteractiveStudios.QlmLicenseLib.QlmLicenseStatusEnum.StatusWrongComputer) ||
				IsTrue(status, (int)InteractiveStudios.QlmLicenseLib.QlmLicenseStatusEnum.StatusWrongData) ||
				IsTrue(status, (int)InteractiveStudios.QlmLicenseLib.QlmLicenseStatusEnum.StatusWrongKeyCompilation) ||
				IsTrue(status, (int)InteractiveStudios.QlmLicenseLib.QlmLicenseStatusEnum.StatusWrongKeyFormat))
			{
				isLicensed = false;
			}
			else if (IsTrue(status, (int)InteractiveStudios.QlmLicenseLib.QlmLicenseStatusEnum.StatusKeyIsTimeLimited))
			{
				if (IsTrue(status, (int)InteractiveStudios.QlmLicenseLib.QlmLicenseStatusEnum.StatusKeyExpired))
				{
					isLicensed = false;
				}
				else
				{
					isLicensed = true;
				}
			}
			else if (IsTrue(status, (int)InteractiveStudios.QlmLicenseLib.QlmLicenseStatusEnum.StatusOk))
			{
				isLicensed = true;
				// Only the StatusOk path reads the feature bits, so a time-limited key leaves
				// LicenseUserCount untouched.
				userCountForDefaultLicense = GetUserCount(license);
				ZenneTraManager.Instance.LicenseUserCount = userCountForDefaultLicense;
			}
			else if (IsTrue(status, (int)InteractiveStudios.QlmLicenseLib.QlmLicenseStatusEnum.StatusKeyIsMaintenanceLimited))
			{
				isLicensed = false;
			}

			if (isLicensed)
			{
				license.StoreKeys(activationKey, computerKey);
			}
			return isLicensed;
		}
		/// <summary>
		/// Returns a user count from the first enabled feature in feature set 0, testing bits 1, 2,
		/// 4 and 8 in that order for counts 2, 3, 4 and 5, and returns 2 when none is enabled. With
		/// bits 2 and 8 both enabled, the result is 3, because bit 2 is tested first.
		/// </summary>
		public int GetUserCount(InteractiveStudios.QlmLicenseLib.QlmLicense license)
		{
			if (license.IsFeatureEnabledEx(0, 1))
			{
				return 2;
			}
			if (license.IsFeatureEnabledEx(0, 2))
			{
				return 3;
			}
			if (license.IsFeatureEnabledEx(0, 4))
			{
				return 4;
			}
			if (license.IsFeatureEnabledEx(0, 8))
			{
				return 5;
			}
			return 2;
		}

		/// <summary>
		/// Returns true when the bits of one value are all contained in the other. For status 5 and
		/// flag 4, 5 &amp; 4 is 4, which equals the flag, so the result is true. For status 5 and
		/// flag 2, 5 &amp; 2 is 0, which matches neither value, so the result is false.
		/// </summary>
		static bool IsTrue(int nVal1, int nVal2)
		{
			if ((((nVal1 & nVal2) == nVal1) || ((nVal1 & nVal2) == nVal2)))
			{
				return true;
			}
			return false;
		}

		/// <summary>
		/// Returns the processorID of the first processor WMI reports for win32_processor, or an
		/// empty string when none is returned; once cpuInfo is set, later processors are skipped.
		/// This value is the computer ID used for validation and activation.
		/// </summary>
		public static string GetCPUId()
		{
			string cpuInfo = string.Empty;
			System.Management.ManagementClass managClass =
				new System.Management.ManagementClass("win32_processor");
			System.Management.ManagementObjectCollection managCollec =
				managClass.GetInstances();
			foreach
				(System.Management.ManagementObject managObj in managCollec)
			{
				if (cpuInfo == string.Empty)
				{
					cpuInfo = managObj.Properties["processorID"].Value.ToString();
				}
			}
			return cpuInfo;
		}

		/// <summary>
		/// Registers a key typed by the user. It validates the key locally, then activates it over
		/// the network with this machine's CPU ID and host name. On success it stores the key
		/// together with the computer key returned in the reply.
		/// </summary>
		public static bool ValidateKey(string key)
		{
			InteractiveStudios.QlmLicenseLib.QlmLicense license = new InteractiveStudios.QlmLicenseLib.QlmLicense();
			license.DefineProduct(1, ResourceTextReader.GetResourceText(1412129646, 1802000351, 849216647), 2, 6,
				ResourceTextReader.GetResourceText(770814936, 1801999417, 849216647), ResourceTextReader.GetResourceText(1165928164, 1801999469, 849216745));
			license.CommunicationEncryptionKey = "YOUR-COMMUNICATION-ENCRYPTION-KEY";
			license.EncryptionKey = "YOUR-ENCRYPTION-KEY";
			license.ValidateLicense(key);
			license.GetFeatures();

			string message = string.Empty;
			license.ActivateLicense("qlm://interactive-studios.net/test/call_me.php?",
										key, GetCPUId(), System.Net.Dns.GetHostName(), "John Doe", "X-T-RM3-6Y9", ref message);


			// A reply containing this text means no connection was made, so the key is rejected
			// and nothing is stored.
			if (message.Contains("No communication device has been activated. Please make sure you are connected"))
			{
				return false;
			}

			// The reply is lowercased, and the text between the f1_res tags becomes the computer
			// key. (?s) lets that text span line breaks, and the greedy .* runs to the last
			// closing tag. Without that element, the key is rejected.
			if (
				System.Text.RegularExpressions.Regex.IsMatch(message.ToLower(),
													@"<f1_res>(?<res>(?s).*)</f1_res>"))
			{
				license.StoreKeys(key,
										System.Text.RegularExpressions.Regex.Match(message.ToLower(),
														   @"<f1_res>(?<res>(?s).*)</f1_res>"
									  ).Groups["res"].Value);

				// The new LicenseValidator only supplies GetUserCount; the count comes from the
				// local license that was just activated.
				int count = new LicenseValidator().GetUserCount(license);
				ZenneTraManager.Instance.LicenseUserCount = count;
				return true;
			}
			return false;
		}

		/// <summary>
		/// Reads the stored keys into a fresh license, validates them against this machine's CPU ID
		/// and reports whether the time-limited bit is set. An expired time-limited key therefore
		/// still counts as trial, and the validation message is discarded.
		/// </summary>
		public static bool IsTrialLicense
		{
			get
			{
				InteractiveStudios.QlmLicenseLib.QlmLicense license = new InteractiveStudios.QlmLicenseLib.QlmLicense();
				license.DefineProduct(1, ResourceTextReader.GetResourceText(1389712849, 1802000239, 849216647), 2, 6,
					ResourceTextReader.GetResourceText(367708464, 1802000201, 849216647), ResourceTextReader.GetResourceText(460426236, 1802000381, 849216745));
				bool isTimeLimited = false;
				string errorMsg = string.Empty;
				string activationKey = string.Empty;
				string computerKey = string.Empty;

				license.ReadKeys(ref activationKey, ref computerKey);

				string localComputerKey = computerKey;
				if (localComputerKey.Length == 0)
					localComputerKey = activationKey;
				license.ValidateLicenseEx(localComputerKey, LorriNix.Win.LicenseValidator.GetCPUId());
				int status = (int)license.GetStatus();

				if (IsTrue(status, (int)InteractiveStudios.QlmLicenseLib.QlmLicenseStatusEnum.StatusKeyIsTimeLimited))
				{
					isTimeLimited = true;
				}
				return isTimeLimited;
			}
		}
	}

	/// <summary>
	/// Implements the framework's ISplash hook; the form and the started flag are static, so every
	/// MySplash instance shares one splash.
	/// </summary>
	public class MySplash : DevExpress.ExpressApp.Win.ISplash
	{
		static SplashScreen form = null;
		public MySplash()
		{
		}


		static bool isStarted = false;
		#region ISplash Members

		public void Start()
		{
			isStarted = true;
			form = new SplashScreen();
			form.Show();
			// DoEvents lets the splash paint before control returns to the caller's startup work
			// on the same thread.
			Application.DoEvents();
		}

		public void Stop()
		{
			// The null check lets Stop run safely when the splash was never started or has already
			// been stopped.
			if (form != null)
			{
				form.Hide();
				form.Close();
				form = null;
			}
			isStarted = false;
		}

		/// <summary>
		/// Display text is ignored; the splash only shows its fixed form.
		/// </summary>
		public void SetDisplayText(string displayText)
		{
		}

		public bool IsStarted
		{
			get { return isStarted; }
		}

		#endregion
	}


	static class Program
	{
		#region Main
		[STAThread]
		static void Main(string[] args)
		{
			
			// Both calls must come before the first form is created, and the license notice and
			// registration form below are such forms.
			Application.EnableVisualStyles();
			Application.SetCompatibleTextRenderingDefault(false);

			LicenseValidator licenseValidator = new LicenseValidator();

			// When the first argument contains NEW_CODE, the stored keys are deleted, so the
			// validation below runs without a stored key.
			if (args.Length > 0)
			{
				if (args[0].Contains(ZenneTraManager.NEW_CODE))
				{
					licenseValidator.DeleteKeys();
				}
			}
			string errorMsg = string.Empty;
			// Without a valid license, the notice is shown and then RegistrationForm; any result
			// other than OK returns from Main before the application is built.
			if (!licenseValidator.ValidateLicenseAtStartup(LicenseValidator.GetCPUId(), ref errorMsg))
			{
				String validationMsg =
					"*** This notification will only appear on registered systems that are in use by an unregistered user. ***" + Environment.NewLine +
					"Dear User," + Environment.NewLine +
					Environment.NewLine +
					"Thank you for your interest in the BelvoRa Software Administrator!" + Environment.NewLine +
					Environment.NewLine +
					"To register the Administrator you need a serial key from BelvoRa Software, LLC. This can be generated at www.licensing.example/register. If you do not have it, you may obtain it for FREE." + Environment.NewLine +
					Environment.NewLine +
					"Possible causes for this page to appear:" + Environment.NewLine +
					Environment.NewLine +
					"1. You are using the Administrator for the first time. Enter the serial key and press register." + Environment.NewLine +
					Environment.NewLine +
					"2. The licensing system has noticed a change in your hardware configuration. You may need to reboot your system." + Environment.NewLine +
					Environment.NewLine +
					"3. Your license may have expired. Please complete a new registration request to obtain a new serial number." + Environment.NewLine +
					Environment.NewLine +
					"Thank you," + Environment.NewLine +
					Environment.NewLine +
					"Alex Morgan, CCO" + Environment.NewLine + Environment.NewLine +
					"BelvoRa Software, LLC" + Environment.NewLine;
				XtraMessageBox.Show(validationMsg, "Valid License?",
					MessageBoxButtons.OK, MessageBoxIcon.Information);
				
				using (RegistrationForm form = new RegistrationForm())
				{
					if (form.ShowDialog() != DialogResult.OK)
					{

						return;
					}
				}
			}


			// Model editing is granted to everyone only while a debugger is attached.
			EditModelPermission.AlwaysGranted = System.Diagnostics.Debugger.IsAttached;
			LorriNixWindowsFormsApplication winApplication = new LorriNixWindowsFormsApplication();
			winApplication.SplashScreen = new MySplash();
			// Subscribe to the CreateCustomTemplate event to replace the Main Window and View page 
			// with their MDI-compatible equivalents.
			winApplication.CreateCustomTemplate += winApplication_CreateCustomTemplate;

			// These formats are static and are set before Setup, so objects loaded later use them.
			Address.FullAddressFormat = "#number#, #city# #ZipPostal#, #country#";
			Person.FullNameFormat = "#firstname#, #lastname#";

			// When the config file has no ConnectionString entry, the application keeps its own
			// connection string.
			if (ConfigurationManager.ConnectionStrings["ConnectionString"] != null)
			{
				winApplication.ConnectionString = ConfigurationManager.ConnectionStrings["ConnectionString"].ConnectionString;
			}

			try
			{
				winApplication.Setup();
				// The default XPO data layer is created with DatabaseAndSchema, so a missing
				// database or table is created. The wizard below opens a parameterless Session,
				// which uses this default layer.
				DevExpress.Xpo.XpoDefault.DataLayer = DevExpress.Xpo.XpoDefault.GetDataLayer(winApplication.ObjectSpaceProvider.ConnectionString,
					DevExpress.Xpo.DB.AutoCreateOption.DatabaseAndSchema);

				// 2009-04-16: Prior to this, when logging in to a new dataset, the database would be created.
				// then updates would be applied. We now need to provide some mechanism so that the user can
				// initialize a new dataset with the kind of scores to process and the chargeoffs criteria.
				

				using (WizardForm frm = new WizardForm(new DevExpress.Xpo.Session()))
				{
					// Cancelling the wizard ends the program without calling Start.
					if (frm.ShowDialog() == DialogResult.Cancel) return;
				}
				
				winApplication.Start();
			}
			catch (Exception e)
			{
				// Any exception from Setup, the data layer, the wizard or Start goes to the
				// application's own handler.
				winApplication.HandleException(e);
			}
		}
		private static void winApplication_CreateCustomTemplate(object sender, CreateCustomTemplateEventArgs e)
		{
			// Applying the MainForm and IFrameTemplate templates, which are MDI-compatible, instead of the default FormWithTabs and Tabbed MDI template.
			// Only the application window is replaced; every other template context keeps the
			// default.
			if (e.Context.Name == TemplateContext.ApplicationWindow.Name)
			{
				e.Template = new DevExpress.ExpressApp.Win.CustomTemplates.MainForm();
			}
		}
		#endregion
	}
}
