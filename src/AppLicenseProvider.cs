using Microsoft.Win32;
using System;
using System.CodeDom.Compiler;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Management;
using System.Net;
using System.Net.NetworkInformation;
using System.Numerics;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security.Cryptography;
using System.ServiceModel;
using System.Text;
using System.Threading;
using System.Web.Services;
using System.Web.Services.Description;
using System.Web.Services.Protocols;
using System.Xml;
using System.Xml.Serialization;

namespace TalriNex.LicensingHelper
{
	[DesignTimeVisible(false)]
	internal partial class AppLicenseProvider : LicenseProvider
	{
		private const int ProductId = 1718264361;
		private const double InverseInt31 = 4.656612873077393E-10;
		private const double InverseUInt32 = 2.3283064365386963E-10;
		private const uint HeaderMagic = 842502087u;
		private const uint HostBoundMarker = 3579807591u;
		private const uint TrailerMagic = 273326509u;
		private const uint Bit30 = 1073741824u;
		private const uint Bit31 = 2147483648u;
		private const uint ModeOne = 1u;
		private const uint ModeTwo = 2u;
		private const uint StateOne = 1u;
		private const uint StateTwo = 2u;
		private const uint StateThree = 3u;
		private const uint StateFour = 4u;
		internal static object SyncRoot = new object();
		internal static object SecondarySyncRoot = new object();
		private static SortedList validatedTypes = new SortedList();
		private static SortedList validatedAssemblies = new SortedList();
		private static bool isInitialized = false;
		private static bool isChecking = false;
		internal static byte[] LicenseData = new byte[0];
		private uint randomIndex = 0u;
		private uint randomStateA = uint.MaxValue;
		private uint randomStateB = uint.MaxValue;
		private uint randomStateC = uint.MaxValue;
		private uint randomStateD = 0u;
		private uint randomStateE = 0u;
		internal static byte[] EncryptionKey = Encoding.ASCII.GetBytes("KEY-PLACEHOLDER-0000000000000000");
		internal static byte[] EncryptionVector = Encoding.ASCII.GetBytes("IV-PLACEHOLDER-0");
		internal static string ServerHost = FBPAEOGOCNGGOIDPNIAFGDNJCAFFIKLFJOJFIFJCIEKFKECDOGKHNLOBJEPMLFPKCAN.INENHDOPIILCIALAPBBBMFJAKGJBNEPMDKFN("8E3C2D8E91695CD42F822D75F4AE60A27D22DE56FEBDBDD524F73CFEFA5F5A5E06DA9E6120B95CF14CE4DD14C7A3391F37275057AEEE3FD	24021978CE77D7A40");
		internal static string PublicKeyXml = FBPAEOGOCNGGOIDPNIAFGDNJCAFFIKLFJOJFIFJCIEKFKECDOGKHNLOBJEPMLFPKCAN.INENHDOPIILCIALAPBBBMFJAKGJBNEPMDKFN("8E3C2D8E91695CD42F822D75F4AE60A27D22DE56FEBDBDD524F73CFEFA5F5A5E06DA9E6120B95CF14CE4DD14C7A3391F37275057AEEE3FDDB003C10C265FBB3BC8E6E8A2E441BDF088A9E8A883FCE5D0555E9AD34316D38E744984D43D88D3EEA6198A8B0ADD37F2ADD8C75C9F8583EF0F9D9C4AE6D7F25C350460435618C0704090759555DB14744C83EBE7C3EBC6FD88B28BE793CE3AFDB3CD7F9BCECEC82901B03304C92AB535828F26202C9D3EEB8D35AD77549424B146C23E136B9F39D279B747EE94CF99A46B06A60DC3FFDD3A67333BC02DC6B239DF255B309934AF4F2BD557542EC44D68809E93D130CA56E3D7BA11ED185E83126E62259D751703FE528F261FB376DBF656BA816338EE932B054B195702F17F1F1DDFDB2E4A5990D454FE9F34AFF742167C90F0EF3A04");
		private static System.Timers.Timer checkTimer;
		private static DateTime lastCheckTime;
		private static byte[] cachedLicense = new byte[0];
		private static bool isTrial = false;
		private static string machineId = string.Empty;
		private static string hardwareId = string.Empty;
		private static string licenseFilePath = string.Empty;
		private static string licenseOwner = string.Empty;
		private static bool isActivated = false;
		private static bool isExpired = false;
		private static object licenseLock = new object();
		private static bool messageShown = false;
		private static bool isClosing = false;
		private static List<DriveInfo> removableDrives = new List<DriveInfo>();
		internal static bool IsLicensed = false;
		internal static int DaysRemaining = -1;
		internal static ContextInfo CurrentContext = null;
		private static string lastError = null;
		internal static string LicenseNodeName = FBPAEOGOCNGGOIDPNIAFGDNJCAFFIKLFJOJFIFJCIEKFKECDOGKHNLOBJEPMLFPKCAN.INENHDOPIILCIALAPBBBMFJAKGJBNEPMDKFN("48F6A8B1");
		internal static string ModuleNodeName = FBPAEOGOCNGGOIDPNIAFGDNJCAFFIKLFJOJFIFJCIEKFKECDOGKHNLOBJEPMLFPKCAN.INENHDOPIILCIALAPBBBMFJAKGJBNEPMDKFN("48F6A8B1");
		private static string registryPath = FBPAEOGOCNGGOIDPNIAFGDNJCAFFIKLFJOJFIFJCIEKFKECDOGKHNLOBJEPMLFPKCAN.INENHDOPIILCIALAPBBBMFJAKGJBNEPMDKFN("F377699F2B202C0B");
		private static bool processorIdRead = false;
		private static string processorId = string.Empty;
		private static bool biosIdRead = false;
		private static string biosId = string.Empty;
		private static bool boardSerialRead = false;
		private static string boardSerial = string.Empty;
		private static bool diskSerialRead = false;
		private static Hashtable diskSerials = new Hashtable();
		private static string osSerial = string.Empty;
		private static bool osSerialRead = false;
		private static string macAddress = string.Empty;
		private static bool macAddressRead = false;
		private static string systemUuid = string.Empty;
		private static bool systemUuidRead = false;
		private static Hashtable wmiCache = new Hashtable();
		private static string machineGuid = string.Empty;
		private static bool machineGuidRead = false;
		private static string cpuName = string.Empty;
		private static bool cpuNameRead = false;

		[DllImport("user32.dll", EntryPoint = "EnableWindow")]
		internal static extern bool EnableWindow(IntPtr window, bool enable);

		[DllImport("kernel32.dll", EntryPoint = "GetModuleFileName", SetLastError = true)]
		public static extern uint GetModuleFileName([In] IntPtr module, [Out] StringBuilder fileName, [In][MarshalAs(UnmanagedType.U4)] int size);

		[DllImport("kernel32.dll", EntryPoint = "TerminateProcess", CharSet = CharSet.Auto, SetLastError = true)]
		internal static extern bool TerminateProcess(IntPtr process, int exitCode);

		[DllImport("kernel32.dll", EntryPoint = "GetCurrentProcess", CharSet = CharSet.Ansi, SetLastError = true)]
		internal static extern IntPtr GetCurrentProcess();

		[DllImport("kernel32", EntryPoint = "GetFileSize", SetLastError = true)]
		private static extern uint GetFileSize(uint file, IntPtr fileSizeHigh);

		[DllImport("kernel32", EntryPoint = "ReadFile", SetLastError = true)]
		private static extern uint ReadFile(uint file, byte[] buffer, uint bytesToRead, ref uint bytesRead, IntPtr overlapped);

		[DllImport("kernel32", EntryPoint = "CreateFile", SetLastError = true)]
		private static extern uint CreateFileHandle(string fileName, uint desiredAccess, uint shareMode, IntPtr securityAttributes, uint creationDisposition, uint flagsAndAttributes, IntPtr templateFile);

		[DllImport("kernel32.dll", EntryPoint = "CreateFile")]
		private static extern IntPtr CreateFilePointer(string fileName, uint desiredAccess, int shareMode, IntPtr securityAttributes, int creationDisposition, int flagsAndAttributes, IntPtr templateFile);

		[DllImport("kernel32.dll", EntryPoint = "WriteFile", SetLastError = true)]
		private static extern bool WriteFile(uint file, byte[] buffer, uint bytesToWrite, ref uint bytesWritten, IntPtr overlapped);

		[DllImport("kernel32.dll", EntryPoint = "CloseHandle", SetLastError = true)]
		private static extern bool CloseHandle(uint handle);

		[DllImport("iphlpapi.dll", EntryPoint = "GetAdaptersInfo", CharSet = CharSet.Ansi)]
		internal static extern int GetAdaptersInfo(IntPtr adapterInfo, ref long bufferLength);

		private static int ComputeSeed()
		{
			return Environment.TickCount ^ (int)DateTime.Now.Ticks;
		}

		private void OnCheckDoWork(object sender, DoWorkEventArgs e)
		{
			LicenseCheck.State state = LicenseCheck.State.None;
			lastCheckTime = DateTime.Now;
			lastError = Messages.Message1;
			e.Result = File.Exists(licenseFilePath) && ValidateLicense(File.ReadAllBytes(licenseFilePath), EncryptionKey, EncryptionVector, new ContextInfo(), CurrentContext, ref state, true);
		}

		private void OnCheckCompleted(object sender, RunWorkerCompletedEventArgs e)
		{
			isChecking = false;
			if (e.Error != null || !(bool)e.Result)
			{
				LoseLicense(e.Error != null ? e.Error.Message : lastError);
			}
		}

		public override License GetLicense(LicenseContext context, Type type, object instance, bool allowExceptions)
		{
			return GetLicenseCore(context, type, instance, allowExceptions, true, true, true, null, null, null, false, false, context.UsageMode == LicenseUsageMode.Designtime);
		}

		internal static void Initialize()
		{
			lock (SyncRoot)
			{
				if (isInitialized)
				{
					return;
				}
				isInitialized = true;
			}
			AppDomain.CurrentDomain.ProcessExit += OnApplicationExit;
			new LicensedComponent();
			if (IsLicensed)
			{
				checkTimer = new System.Timers.Timer(60000);
				checkTimer.Elapsed += OnCheckTimerElapsed;
				checkTimer.Start();
				new AssemblyCheck(CurrentContext, Assembly.GetEntryAssembly() ?? typeof(AppLicenseProvider).Assembly).Start();
				IntegrityCheck.Timer = new Timer(new IntegrityCheck().OnTick, cachedLicense.Clone(), 60000, 60000);
				LicenseWatchdog.Start();
			}
		}

		internal static string EncodeValue(string value)
		{
			byte[] data = Encoding.UTF8.GetBytes(value);
			for (int i = 0; i < data.Length; i++)
			{
				data[i] ^= EncryptionKey[i % EncryptionKey.Length];
			}
			return BitConverter.ToString(data).Replace("-", string.Empty);
		}

		internal static string DecodeValue(string value)
		{
			byte[] data = HexToBytes(value);
			for (int i = 0; i < data.Length; i++)
			{
				data[i] ^= EncryptionKey[i % EncryptionKey.Length];
			}
			return Encoding.UTF8.GetString(data);
		}

		internal static string EncryptText(string value)
		{
			byte[] data = Encoding.UTF8.GetBytes(value);
			return Convert.ToBase64String(Aes.Create().CreateEncryptor(EncryptionKey, EncryptionVector).TransformFinalBlock(data, 0, data.Length));
		}

		internal static string DecryptText(string value)
		{
			try
			{
				byte[] data = Convert.FromBase64String(value);
				return Encoding.UTF8.GetString(Aes.Create().CreateDecryptor(EncryptionKey, EncryptionVector).TransformFinalBlock(data, 0, data.Length));
			}
			catch (Exception)
			{
				return null;
			}
		}

		internal static string GetContextKey(LicenseContext context)
		{
			return context.UsageMode.ToString();
		}

		internal void Seed(int seed)
		{
			randomStateA = (uint)seed;
			randomStateB = HeaderMagic;
			randomStateC = HostBoundMarker;
			randomStateD = TrailerMagic;
			randomIndex = 0u;
		}

		internal int NextInt()
		{
			int value = NextPositiveInt();
			while (value == int.MaxValue)
			{
				value = NextPositiveInt();
			}
			return value;
		}

		internal int NextInt(int maxValue)
		{
			return (int)(NextDouble() * maxValue);
		}

		internal int NextInt(int minValue, int maxValue)
		{
			return NextInRange(minValue, maxValue);
		}

		private int NextInRange(int minValue, int maxValue)
		{
			return (int)(minValue + (long)(NextUInt() * InverseUInt32 * ((long)maxValue - minValue)));
		}

		internal double NextDouble()
		{
			return InverseInt31 * NextPositiveInt();
		}

		internal void NextBytes(byte[] buffer)
		{
			for (int i = 0; i < buffer.Length; i++)
			{
				buffer[i] = (byte)NextUInt();
			}
		}

		internal uint NextUInt()
		{
			GenerateBlock();
			return randomStateD;
		}

		internal int NextPositiveInt()
		{
			return (int)(NextUInt() & int.MaxValue);
		}

		internal bool NextBool()
		{
			if (randomIndex < 2u)
			{
				randomStateE = NextUInt();
				randomIndex = Bit31;
			}
			else
			{
				randomIndex >>= 1;
			}
			return (randomStateE & randomIndex) != 0u;
		}

		private void GenerateBlock()
		{
			uint mixed = randomStateA ^ (randomStateA << 11);
			randomStateA = randomStateB;
			randomStateB = randomStateC;
			randomStateC = randomStateD;
			randomStateD = randomStateD ^ (randomStateD >> 19) ^ mixed ^ (mixed >> 8);
		}

		private static void OnCheckTimerElapsed(object sender, System.Timers.ElapsedEventArgs e)
		{
			lock (SecondarySyncRoot)
			{
				if (isChecking || isClosing || !IsLicensed)
				{
					return;
				}
				isChecking = true;
			}
			AppLicenseProvider provider = new AppLicenseProvider();
			BackgroundWorker worker = new BackgroundWorker();
			worker.DoWork += provider.OnCheckDoWork;
			worker.RunWorkerCompleted += provider.OnCheckCompleted;
			worker.RunWorkerAsync();
		}

		private static bool CompareBytes(byte[] first, byte[] second, int firstOffset, int secondOffset, int count)
		{
			if (first.Length < firstOffset + count || second.Length < secondOffset + count)
			{
				return false;
			}
			for (int i = 0; i < count; i++)
			{
				if (first[firstOffset + i] != second[secondOffset + i])
				{
					return false;
				}
			}
			return true;
		}

		private static void StartOnlineCheck(ContextInfo contextInfo)
		{
			if (contextInfo.IsActivated)
			{
				OnlineCheck.Start(contextInfo);
			}
			else
			{
				BackgroundWorker worker = new BackgroundWorker();
				worker.DoWork += OnActivationDoWork;
				worker.RunWorkerAsync(contextInfo);
			}
		}

		private static void StartServerCheck(ContextInfo contextInfo)
		{
			ServerSession.Refresh(contextInfo.ServerAddress);
		}

		internal static bool ValidateLicense(byte[] license, byte[] privateKey, byte[] vector, ContextInfo contextInfo, ContextInfo previousContext, ref LicenseCheck.State state, bool silent)
		{
			string licenseString = Encoding.UTF8.GetString(license);
			SecurityInfo securityInfo = new SecurityInfo();
			DateTime now = DateTime.Now;
			lastError = null;
			if (DecryptText(licenseString) == null)
			{
				state = LicenseCheck.State.Invalid;
				lastError = Messages.Message2;
			}
			else if (!securityInfo.Load(licenseString, privateKey, vector) || !contextInfo.Load(licenseString))
			{
				state = LicenseCheck.State.Unsigned;
				lastError = Messages.Message3;
			}
			else if (securityInfo.ProductCode != ProductId)
			{
				state = LicenseCheck.State.WrongProduct;
				lastError = Messages.Message4;
			}
			else if (!contextInfo.CheckHostBinding(license))
			{
				state = LicenseCheck.State.WrongHardware;
				lastError = Messages.Message5;
			}
			else if (!contextInfo.AllowVirtualMachine && (IsVirtualId(GetBiosId()) || IsVirtualId(GetBoardSerial()) || IsVirtualId(GetDiskSerial())))
			{
				state = LicenseCheck.State.VirtualMachine;
				lastError = Messages.Message6;
			}
			else if ((contextInfo.UseExpiryDate && now > contextInfo.ExpiryDate) || (securityInfo.ExpiryDate != DateTime.MinValue && now > securityInfo.ExpiryDate))
			{
				isExpired = true;
				state = LicenseCheck.State.Expired;
				lastError = Messages.Message7;
			}
			else
			{
				RegistryKey runData = Registry.CurrentUser.CreateSubKey(registryPath);
				securityInfo.LastRunDate = new DateTime(long.Parse(DecodeValue((string)runData.GetValue("LastRun", EncodeValue("0")))));
				contextInfo.DaysUsed = int.Parse(DecodeValue((string)runData.GetValue("DaysUsed", EncodeValue("0")))) + (now.Date > securityInfo.LastRunDate.Date ? 1 : 0);
				int executions = int.Parse(DecodeValue((string)runData.GetValue("Executions", EncodeValue("0")))) + (previousContext == null ? 1 : 0);
				if (now < securityInfo.LastRunDate || now < securityInfo.IssueDate)
				{
					state = LicenseCheck.State.DateChanged;
					lastError = Messages.Message8;
				}
				else if ((contextInfo.UseDateLimit && contextInfo.DaysUsed > contextInfo.DaysLimit) || (contextInfo.UseExecutionLimit && executions > contextInfo.ExecutionsLimit))
				{
					state = LicenseCheck.State.LimitReached;
					lastError = Messages.Message9;
				}
				else
				{
					runData.SetValue("LastRun", EncodeValue(now.Ticks.ToString()));
					runData.SetValue("DaysUsed", EncodeValue(contextInfo.DaysUsed.ToString()));
					runData.SetValue("Executions", EncodeValue(executions.ToString()));
				}
				runData.Close();
			}
			if (lastError != null)
			{
				if (!silent)
				{
					ShowError(lastError);
				}
				return false;
			}
			state = LicenseCheck.State.Valid;
			DateTime expiry = contextInfo.UseExpiryDate ? contextInfo.ExpiryDate : securityInfo.ExpiryDate;
			DaysRemaining = expiry != DateTime.MinValue ? (int)(expiry - now).TotalDays : (contextInfo.UseDateLimit ? contextInfo.DaysLimit - contextInfo.DaysUsed : -1);
			return true;
		}

		private static void OnApplicationExit(object sender, EventArgs e)
		{
			isClosing = true;
			ServerSession.CloseAll();
		}

		internal static bool ValidateLicenseOnline(byte[] license, byte[] privateKey, ContextInfo contextInfo, ContextInfo previousContext, ref LicenseCheck.State state, bool silent, bool isOfflineActivated, out string message, SecurityMode securityMode, NetworkCredential credential)
		{
			SecurityInfo securityInfo = new SecurityInfo();
			securityInfo.Load(Encoding.UTF8.GetString(license), privateKey, EncryptionVector);
			Guid computerId = new Guid(MD5.Create().ComputeHash(Encoding.UTF8.GetBytes(GetMachineId())));
			int offlineActivated = isOfflineActivated ? 1 : 0;
			try
			{
				NetTcpBinding binding = new NetTcpBinding(securityMode);
				ChannelFactory<hKbV0NIkrxmjDtgaD7cJbeLP> factory = new ChannelFactory<hKbV0NIkrxmjDtgaD7cJbeLP>(binding, new EndpointAddress(contextInfo.ServerAddress ?? ServerHost));
				if (credential != null)
				{
					factory.Credentials.Windows.ClientCredential = credential;
				}
				hKbV0NIkrxmjDtgaD7cJbeLP communicator = factory.CreateChannel();
				if (communicator.Open(securityInfo.SerialNumber, license, computerId, ProductId, securityInfo.CustomerName, offlineActivated, out message))
				{
					ServerSession session = new ServerSession(securityInfo.SerialNumber, license, computerId, ProductId, securityInfo.CustomerName, offlineActivated, contextInfo, communicator, factory);
					session.Binding = binding;
					session.Credential = credential;
					session.ServerAddress = contextInfo.ServerAddress;
					ServerSession.Register(contextInfo.ServerAddress, session);
					state = LicenseCheck.State.Valid;
					return true;
				}
				factory.Abort();
			}
			catch (Exception exception)
			{
				message = exception.Message;
			}
			state = LicenseCheck.State.Refused;
			lastError = message;
			if (!silent)
			{
				ShowError(message);
			}
			return false;
		}

		private static void OnActivationDoWork(object sender, DoWorkEventArgs e)
		{
			ContextInfo contextInfo = (ContextInfo)e.Argument;
			SecurityInfo securityInfo = null;
			ReadSecurityInfo(ref securityInfo, Encoding.UTF8.GetString(cachedLicense), true);
			string request = securityInfo.BuildRequest(EncryptionKey, EncryptionVector);
			try
			{
				byte[] answer = new ActivationService(contextInfo.ServerAddress ?? ServerHost).Activate(Convert.FromBase64String(request));
				securityInfo.ApplyLicense(Encoding.UTF8.GetString(new LicenseCipher(request).Decrypt(answer)));
				isActivated = true;
				e.Result = true;
			}
			catch (Exception exception)
			{
				lastError = exception.Message;
				ShowError(lastError);
				e.Result = false;
			}
		}

		internal static void SetLicensed(bool licensed)
		{
			lock (licenseLock)
			{
				IsLicensed = licensed;
				if (CurrentContext != null)
				{
					CurrentContext.IsLicensed = licensed;
				}
				if (!licensed)
				{
					validatedTypes.Clear();
					validatedAssemblies.Clear();
					if (checkTimer != null)
					{
						checkTimer.Stop();
					}
				}
			}
		}

		private static void ScanDrives()
		{
			removableDrives.Clear();
			foreach (DriveInfo drive in DriveInfo.GetDrives())
			{
				if (IsLicenseDrive(drive) && IsDriveAvailable(drive))
				{
					removableDrives.Add(drive);
				}
			}
		}

		internal static bool ReadModuleFlags(int moduleId, ContextInfo contextInfo, ref bool flag1, ref bool flag2, ref bool flag3, ref bool flag4, ref bool flag5, ref bool flag6)
		{
			foreach (string entry in contextInfo.Modules)
			{
				string[] module = entry.Split(',');
				if (module[0] == moduleId.ToString())
				{
					flag1 = XmlConvert.ToBoolean(module[1]);
					flag2 = XmlConvert.ToBoolean(module[2]);
					flag3 = XmlConvert.ToBoolean(module[3]);
					flag4 = XmlConvert.ToBoolean(module[4]);
					flag5 = XmlConvert.ToBoolean(module[5]);
					flag6 = XmlConvert.ToBoolean(module[6]);
					return true;
				}
			}
			return false;
		}

		internal static void LoadSecurityInfo(ref SecurityInfo securityInfo, string license, bool silent)
		{
			ReadSecurityInfo(ref securityInfo, license, silent);
		}

		internal static void LoadSecurityInfoFromFile(ref SecurityInfo securityInfo, string license, string path)
		{
			ReadSecurityInfoFromPath(ref securityInfo, license, path);
		}

		internal static void LoadSecurityInfoForType(ref SecurityInfo securityInfo, Type type, string license)
		{
			ReadSecurityInfoForType(ref securityInfo, type, false, license);
		}

		internal static List<DriveInfo> GetRemovableDrives()
		{
			ScanDrives();
			return removableDrives;
		}

		internal static bool IsDriveAvailable(object drive)
		{
			return ((DriveInfo)drive).IsReady;
		}

		internal static bool IsLicenseDrive(DriveInfo drive)
		{
			return drive.DriveType == DriveType.Removable;
		}

		private static void ReadLicenseFile(string path, string fileName, int productCode, ref SecurityInfo securityInfo)
		{
			string file = Path.Combine(path, fileName);
			securityInfo = new SecurityInfo();
			if (!File.Exists(file) || !securityInfo.LoadDefault(File.ReadAllText(file)) || securityInfo.ProductCode != productCode)
			{
				securityInfo = null;
			}
		}

		internal static void ReadSecurityInfo(ref SecurityInfo securityInfo, string license, bool silent)
		{
			securityInfo = new SecurityInfo();
			if (!securityInfo.LoadDefault(license) && !silent)
			{
				ShowError(Messages.Message2);
			}
		}

		internal static void ReadSecurityInfoFromPath(ref SecurityInfo securityInfo, string license, string path)
		{
			ReadLicenseFile(path, license, ProductId, ref securityInfo);
		}

		internal static void ReadSecurityInfoForType(ref SecurityInfo securityInfo, Type type, bool silent, string license)
		{
			ReadSecurityInfo(ref securityInfo, license ?? File.ReadAllText(Path.ChangeExtension(type.Assembly.Location, ".lic")), silent);
		}

		private static void WriteLicenseFile(string path, string fileName, string content, int productCode)
		{
			if (new SecurityInfo().GetProductCode(content) == productCode)
			{
				SaveBytes(Path.Combine(path, fileName), Encoding.UTF8.GetBytes(content));
			}
		}

		internal License GetLicenseCore(LicenseContext context, Type type, object instance, bool allowExceptions, bool checkServer, bool checkOnline, bool checkDrives, string licenseKey, string licenseFile, byte[] licenseData, bool silent, bool isService, bool isDesignTime)
		{
			string key = GetContextKey(context) + type.AssemblyQualifiedName;
			lock (SyncRoot)
			{
				if (validatedTypes.ContainsKey(key))
				{
					return (License)validatedTypes[key];
				}
				Assembly assembly = Assembly.GetEntryAssembly() ?? type.Assembly;
				string licenseString = licenseData != null ? Encoding.UTF8.GetString(licenseData) : licenseKey;
				if (licenseString == null)
				{
					string fileName = GetLicenseFileName(assembly, type);
					licenseFilePath = licenseFile ?? Path.Combine(Path.GetDirectoryName(assembly.Location), fileName);
					foreach (DriveInfo drive in checkDrives && !File.Exists(licenseFilePath) ? GetRemovableDrives() : new List<DriveInfo>())
					{
						if (File.Exists(Path.Combine(drive.RootDirectory.FullName, fileName)))
						{
							licenseFilePath = Path.Combine(drive.RootDirectory.FullName, fileName);
						}
					}
					licenseString = File.Exists(licenseFilePath) ? File.ReadAllText(licenseFilePath) : null;
				}
				LicenseCheck.State state = LicenseCheck.State.NotFound;
				ContextInfo contextInfo = new ContextInfo();
				string message;
				lastError = Messages.Message1;
				if (licenseString != null && ValidateLicense(Encoding.UTF8.GetBytes(licenseString), EncryptionKey, EncryptionVector, contextInfo, CurrentContext, ref state, true) && (!checkServer || !contextInfo.UseServer || ValidateLicenseOnline(Encoding.UTF8.GetBytes(licenseString), EncryptionKey, contextInfo, CurrentContext, ref state, true, contextInfo.OfflineActivation != 0, out message, SecurityMode.None, null)))
				{
					AppLicense license = new AppLicense(type, licenseString);
					SecurityInfo securityInfo = null;
					ReadSecurityInfo(ref securityInfo, licenseString, true);
					validatedTypes[key] = license;
					validatedAssemblies[assembly.FullName] = contextInfo;
					cachedLicense = Encoding.UTF8.GetBytes(licenseString);
					CurrentContext = contextInfo;
					licenseOwner = securityInfo.CustomerName;
					isTrial = contextInfo.IsTrial;
					isActivated = contextInfo.IsActivated;
					SetLicensed(true);
					if (!isDesignTime)
					{
						new TypeCheck(contextInfo, securityInfo, type, EncryptionKey, EncryptionVector).Start();
						new ModuleCheck(contextInfo, securityInfo, type, EncryptionKey, EncryptionVector).Start();
						new ExpiryCheck(contextInfo, securityInfo, type, EncryptionKey, EncryptionVector).Start();
						if (checkServer && contextInfo.UseServer)
						{
							StartServerCheck(contextInfo);
						}
						if (checkOnline && contextInfo.IsOnline)
						{
							StartOnlineCheck(contextInfo);
						}
					}
					return license;
				}
				if (!silent && !isService)
				{
					ShowError(lastError);
				}
				if (allowExceptions)
				{
					throw new LicenseException(type, instance, lastError);
				}
				return null;
			}
		}

		private string GetLicenseFileName(Assembly assembly, Type type)
		{
			return Path.GetFileNameWithoutExtension(assembly.Location) + ".lic";
		}

		internal static void ShowMessage(string message)
		{
			Console.Error.WriteLine(message);
		}

		private static void LoseLicense(string message)
		{
			lastError = message;
			ShowError(message);
			SetLicensed(false);
			Environment.Exit(1);
		}

		internal static void ShowError(string message)
		{
			if (!messageShown)
			{
				messageShown = true;
				ShowMessage(message);
			}
		}

		private static string GetMachineId()
		{
			if (machineId.Length == 0)
			{
				machineId = BuildHardwareId(true, true, true, true, true, true, true);
			}
			return machineId;
		}

		internal static string GetMachineIdFor(string value)
		{
			return FormatHardwareId(BitConverter.ToString(MD5.Create().ComputeHash(Encoding.UTF8.GetBytes(value))).Replace("-", string.Empty));
		}

		internal static string BuildHardwareId(bool useProcessor, bool useBios, bool useBoard, bool useDisk, bool useMac, bool useVolume, bool useOs)
		{
			if (hardwareId.Length == 0)
			{
				hardwareId = string.Join("|", GetProcessorId(), GetBiosId(), GetBoardSerial(), GetDiskSerial(), GetMacAddress(true), GetVolumeSerial());
			}
			return BuildHardwareKeyFor(CombineValues(hardwareId, useOs ? GetOsSerial() : string.Empty), useProcessor, useBios, useBoard, useDisk, useMac, useVolume);
		}

		internal static string GetProcessorId()
		{
			if (!processorIdRead)
			{
				processorId = QueryWmi("Win32_Processor", "ProcessorId");
				processorIdRead = true;
			}
			return processorId;
		}

		internal static string GetBiosId()
		{
			if (!biosIdRead)
			{
				biosId = QueryWmi("Win32_BIOS", "SerialNumber");
				biosIdRead = true;
			}
			return biosId;
		}

		internal static string BuildHardwareKey(bool useProcessor, bool useBios, bool useBoard, bool useDisk, bool useMac, bool useVolume)
		{
			return BuildHardwareId(useProcessor, useBios, useBoard, useDisk, useMac, useVolume, false);
		}

		internal static string BuildHardwareKeyV2(bool useProcessor, bool useBios, bool useBoard, bool useDisk, bool useMac, bool useVolume, bool useOs)
		{
			return BuildHardwareId(useProcessor, useBios, useBoard, useDisk, useMac, useVolume, useOs);
		}

		internal static string BuildHardwareKeyFor(string value, bool useProcessor, bool useBios, bool useBoard, bool useDisk, bool useMac, bool useVolume)
		{
			string[] values = value.Split('|');
			bool[] selected = new bool[] { useProcessor, useBios, useBoard, useDisk, useMac, useVolume };
			for (int i = 0; i < selected.Length; i++)
			{
				if (!selected[i])
				{
					values[i] = string.Empty;
				}
			}
			return GetMachineIdFor(string.Join("|", values));
		}

		internal static string BuildHardwareKeyV3(bool useProcessor, bool useBios, bool useBoard, bool useDisk, bool useMac, bool useVolume, bool useOs)
		{
			return BuildHardwareId(useProcessor, useBios, useBoard, useDisk, useMac, useVolume, useOs);
		}

		internal static string FormatHardwareId(string value)
		{
			StringBuilder builder = new StringBuilder();
			for (int i = 0; i < value.Length; i += 4)
			{
				builder.Append(i == 0 ? string.Empty : "-").Append(value.Substring(i, Math.Min(4, value.Length - i)));
			}
			return builder.ToString().ToUpperInvariant();
		}

		internal static string GetMacAddress(bool firstOnly)
		{
			if (!macAddressRead)
			{
				foreach (NetworkInterface adapter in NetworkInterface.GetAllNetworkInterfaces())
				{
					string address = adapter.GetPhysicalAddress().ToString();
					if (adapter.OperationalStatus == OperationalStatus.Up && IsValidId(address))
					{
						macAddress = macAddress.Length == 0 ? address : CombineValues(macAddress, address);
					}
				}
				macAddressRead = true;
			}
			return firstOnly ? macAddress.Split('|')[0] : macAddress;
		}

		internal static string GetVolumeSerial()
		{
			return QueryWmi("Win32_LogicalDisk", "VolumeSerialNumber");
		}

		internal static uint ComputeChecksum(string first, string second, string third)
		{
			return ComputeHash(first, second, third);
		}

		internal static string CombineValues(string first, string second)
		{
			return first + "|" + second;
		}

		internal static LicenseRsa CreateRsa(string keyXml, int keySize)
		{
			LicenseRsa rsa = new LicenseRsa(keySize);
			try
			{
				rsa.FromXmlString(keyXml);
				return rsa;
			}
			catch (Exception)
			{
				return null;
			}
		}

		internal static bool VerifySignature(LicenseRsa rsa, byte[] data, byte[] signature)
		{
			return rsa != null && rsa.VerifyHash(MD5.Create().ComputeHash(data), signature);
		}

		internal static byte[] HexToBytes(string hex)
		{
			byte[] data = new byte[hex.Length / 2];
			for (int i = 0; i < data.Length; i++)
			{
				data[i] = Convert.ToByte(hex.Substring(i * 2, 2), 16);
			}
			return data;
		}

		public static void SaveBytes(string path, byte[] data)
		{
			File.WriteAllBytes(path, data);
		}

		private static string ReadWmiValue(string className, string propertyName)
		{
			return QueryWmi(className, propertyName);
		}

		private static uint ComputeHash(string first, string second, string third)
		{
			return BitConverter.ToUInt32(MD5.Create().ComputeHash(Encoding.UTF8.GetBytes(CombineValues(CombineValues(first, second), third))), 0);
		}

		private static string GetBoardSerial()
		{
			if (!boardSerialRead)
			{
				boardSerial = QueryWmi("Win32_BaseBoard", "SerialNumber");
				boardSerialRead = true;
			}
			return boardSerial;
		}

		private static string GetDiskSerial()
		{
			if (!diskSerialRead)
			{
				foreach (ManagementBaseObject disk in RunWmiQuery("SELECT SerialNumber FROM Win32_DiskDrive"))
				{
					string serial = Convert.ToString(disk["SerialNumber"]).Trim();
					if (IsValidId(serial))
					{
						diskSerials[diskSerials.Count] = serial;
					}
				}
				diskSerialRead = true;
			}
			return diskSerials.Count == 0 ? string.Empty : (string)diskSerials[0];
		}

		private static string GetOsSerial()
		{
			if (!osSerialRead)
			{
				osSerial = QueryWmi("Win32_OperatingSystem", "SerialNumber");
				osSerialRead = true;
			}
			return osSerial;
		}

		internal static bool IsValidId(string value)
		{
			if (value == null || value.Trim(' ', '0', 'F', 'f', '-', ':', '.').Length == 0)
			{
				return false;
			}
			foreach (string placeholder in new string[] { "O.E.M", "DEFAULT STRING", "NOT SPECIFIED", "NOT APPLICABLE", "SYSTEM SERIAL NUMBER", "SERIAL NUMBER", "NONE" })
			{
				if (value.ToUpperInvariant().Contains(placeholder))
				{
					return false;
				}
			}
			return true;
		}

		private static string GetCpuName()
		{
			if (!cpuNameRead)
			{
				cpuName = QueryWmi("Win32_Processor", "Name");
				cpuNameRead = true;
			}
			return cpuName;
		}

		internal static string QueryWmi(string className, string propertyName)
		{
			string key = className + "." + propertyName;
			if (!wmiCache.ContainsKey(key))
			{
				wmiCache[key] = GetPropertyValue(RunWmiQuery("SELECT " + propertyName + " FROM " + className), propertyName);
			}
			return (string)wmiCache[key];
		}

		internal static string GetPropertyValue(ManagementObjectCollection objects, string propertyName)
		{
			foreach (ManagementBaseObject item in objects)
			{
				string value = Convert.ToString(item[propertyName]).Trim();
				if (IsValidId(value))
				{
					return value;
				}
			}
			return string.Empty;
		}

		internal static ManagementObjectCollection RunWmiQuery(string query)
		{
			return new ManagementObjectSearcher(query).Get();
		}

		private static string GetSystemUuid()
		{
			if (!systemUuidRead)
			{
				systemUuid = QueryWmi("Win32_ComputerSystemProduct", "UUID");
				systemUuidRead = true;
			}
			return systemUuid;
		}

		private static string GetMachineGuid()
		{
			if (!machineGuidRead)
			{
				RegistryKey key = Registry.LocalMachine.OpenSubKey("SOFTWARE\\Microsoft\\Cryptography");
				machineGuid = key == null ? string.Empty : Convert.ToString(key.GetValue("MachineGuid"));
				machineGuidRead = true;
			}
			return machineGuid;
		}

		private static string GetDiskSignature()
		{
			return QueryWmi("Win32_DiskDrive", "Signature");
		}

		internal static bool IsVirtualId(string value)
		{
			foreach (string vendor in new string[] { "VMWARE", "VIRTUAL", "VBOX", "QEMU", "KVM", "XEN", "PARALLELS", "BOCHS", "HYPER-V" })
			{
				if (value.ToUpperInvariant().Contains(vendor))
				{
					return true;
				}
			}
			return false;
		}

		private static string GetNetworkId()
		{
			return ComputeHash(Environment.MachineName, Environment.UserDomainName, GetMacAddress(false)).ToString("X8");
		}

		private static string GetUserSid()
		{
			try
			{
				return System.Security.Principal.WindowsIdentity.GetCurrent().User.Value;
			}
			catch (NotImplementedException)
			{
				return string.Empty;
			}
		}

		internal static string GetHardwareSummary()
		{
			string[] names = new string[] { "Processor", "BIOS", "Board", "Disk", "MAC", "Volume", "OS", "UUID", "MachineGuid", "DiskSignature", "Network", "User", "CPU" };
			string[] values = new string[] { GetProcessorId(), GetBiosId(), GetBoardSerial(), GetDiskSerial(), GetMacAddress(false), GetVolumeSerial(), GetOsSerial(), GetSystemUuid(), GetMachineGuid(), GetDiskSignature(), GetNetworkId(), GetUserSid(), GetCpuName() };
			StringBuilder summary = new StringBuilder();
			for (int i = 0; i < names.Length; i++)
			{
				if (IsValidId(values[i]))
				{
					summary.AppendLine(names[i] + ": " + values[i]);
				}
			}
			return summary.ToString();
		}

		internal class Messages
		{
			internal static string Message1;
			internal static string Message2;
			internal static string Message3;
			internal static string Message4;
			internal static string Message5;
			internal static string Message6;
			internal static string Message7;
			internal static string Message8;
			internal static string Message9;
			internal static string Message10;
			internal static string Message11;
			internal static string Message12;
			internal static string Message13;
			internal static string Message14;
			internal static string Message15;
			internal static string Message16;
			internal static string Message17;
			internal static string Message18;
			internal static string Message19;
			internal static string Message20;
			internal static string Message21;
			internal static string Message22;
			internal static string Message23;
			internal static string Message24;
			internal static string Message25;
			internal static string Message26;
			internal static string Message27;
			internal static string Message28;
			internal static string Message29;
			internal static string Message30;
			internal static string Message31;
			internal static string Message32;
			internal static string Message33;
			internal static string Message34;
			internal static string Message35;
			internal static string Message36;
			internal static string Message37;
			internal static string Message38;
			internal static string Message39;
			internal static string Message40;
			internal static string Message41;

			static Messages()
			{
				Message1 = DJONBJGKFBMHIINDNKALBOBJFIMEEJJIBJMA.JFAPANBDMFNIMDDBPFHCFKOMCCLLGBFGBNMH.KMGONFLBEHGMHKGKEPBKKPPDADEENGIKDIAF(52124);
				Message2 = DJONBJGKFBMHIINDNKALBOBJFIMEEJJIBJMA.JFAPANBDMFNIMDDBPFHCFKOMCCLLGBFGBNMH.KMGONFLBEHGMHKGKEPBKKPPDADEENGIKDIAF(52128);
				Message3 = DJONBJGKFBMHIINDNKALBOBJFIMEEJJIBJMA.JFAPANBDMFNIMDDBPFHCFKOMCCLLGBFGBNMH.KMGONFLBEHGMHKGKEPBKKPPDADEENGIKDIAF(52132);
				Message4 = DJONBJGKFBMHIINDNKALBOBJFIMEEJJIBJMA.JFAPANBDMFNIMDDBPFHCFKOMCCLLGBFGBNMH.KMGONFLBEHGMHKGKEPBKKPPDADEENGIKDIAF(52136);
				Message5 = DJONBJGKFBMHIINDNKALBOBJFIMEEJJIBJMA.JFAPANBDMFNIMDDBPFHCFKOMCCLLGBFGBNMH.KMGONFLBEHGMHKGKEPBKKPPDADEENGIKDIAF(52140);
				Message6 = DJONBJGKFBMHIINDNKALBOBJFIMEEJJIBJMA.JFAPANBDMFNIMDDBPFHCFKOMCCLLGBFGBNMH.KMGONFLBEHGMHKGKEPBKKPPDADEENGIKDIAF(52144);
				Message7 = DJONBJGKFBMHIINDNKALBOBJFIMEEJJIBJMA.JFAPANBDMFNIMDDBPFHCFKOMCCLLGBFGBNMH.KMGONFLBEHGMHKGKEPBKKPPDADEENGIKDIAF(52148);
				Message8 = DJONBJGKFBMHIINDNKALBOBJFIMEEJJIBJMA.JFAPANBDMFNIMDDBPFHCFKOMCCLLGBFGBNMH.KMGONFLBEHGMHKGKEPBKKPPDADEENGIKDIAF(52152);
				Message9 = DJONBJGKFBMHIINDNKALBOBJFIMEEJJIBJMA.JFAPANBDMFNIMDDBPFHCFKOMCCLLGBFGBNMH.KMGONFLBEHGMHKGKEPBKKPPDADEENGIKDIAF(52156);
				Message10 = DJONBJGKFBMHIINDNKALBOBJFIMEEJJIBJMA.JFAPANBDMFNIMDDBPFHCFKOMCCLLGBFGBNMH.KMGONFLBEHGMHKGKEPBKKPPDADEENGIKDIAF(52160);
				Message11 = DJONBJGKFBMHIINDNKALBOBJFIMEEJJIBJMA.JFAPANBDMFNIMDDBPFHCFKOMCCLLGBFGBNMH.KMGONFLBEHGMHKGKEPBKKPPDADEENGIKDIAF(52164);
				Message12 = DJONBJGKFBMHIINDNKALBOBJFIMEEJJIBJMA.JFAPANBDMFNIMDDBPFHCFKOMCCLLGBFGBNMH.KMGONFLBEHGMHKGKEPBKKPPDADEENGIKDIAF(52168);
				Message13 = DJONBJGKFBMHIINDNKALBOBJFIMEEJJIBJMA.JFAPANBDMFNIMDDBPFHCFKOMCCLLGBFGBNMH.KMGONFLBEHGMHKGKEPBKKPPDADEENGIKDIAF(52172);
				Message14 = DJONBJGKFBMHIINDNKALBOBJFIMEEJJIBJMA.JFAPANBDMFNIMDDBPFHCFKOMCCLLGBFGBNMH.KMGONFLBEHGMHKGKEPBKKPPDADEENGIKDIAF(52176);
				Message15 = DJONBJGKFBMHIINDNKALBOBJFIMEEJJIBJMA.JFAPANBDMFNIMDDBPFHCFKOMCCLLGBFGBNMH.KMGONFLBEHGMHKGKEPBKKPPDADEENGIKDIAF(52180);
				Message16 = DJONBJGKFBMHIINDNKALBOBJFIMEEJJIBJMA.JFAPANBDMFNIMDDBPFHCFKOMCCLLGBFGBNMH.KMGONFLBEHGMHKGKEPBKKPPDADEENGIKDIAF(52184);
				Message17 = DJONBJGKFBMHIINDNKALBOBJFIMEEJJIBJMA.JFAPANBDMFNIMDDBPFHCFKOMCCLLGBFGBNMH.KMGONFLBEHGMHKGKEPBKKPPDADEENGIKDIAF(52188);
				Message18 = DJONBJGKFBMHIINDNKALBOBJFIMEEJJIBJMA.JFAPANBDMFNIMDDBPFHCFKOMCCLLGBFGBNMH.KMGONFLBEHGMHKGKEPBKKPPDADEENGIKDIAF(52192);
				Message19 = DJONBJGKFBMHIINDNKALBOBJFIMEEJJIBJMA.JFAPANBDMFNIMDDBPFHCFKOMCCLLGBFGBNMH.KMGONFLBEHGMHKGKEPBKKPPDADEENGIKDIAF(52196);
				Message20 = DJONBJGKFBMHIINDNKALBOBJFIMEEJJIBJMA.JFAPANBDMFNIMDDBPFHCFKOMCCLLGBFGBNMH.KMGONFLBEHGMHKGKEPBKKPPDADEENGIKDIAF(52200);
				Message21 = DJONBJGKFBMHIINDNKALBOBJFIMEEJJIBJMA.JFAPANBDMFNIMDDBPFHCFKOMCCLLGBFGBNMH.KMGONFLBEHGMHKGKEPBKKPPDADEENGIKDIAF(52204);
				Message22 = DJONBJGKFBMHIINDNKALBOBJFIMEEJJIBJMA.JFAPANBDMFNIMDDBPFHCFKOMCCLLGBFGBNMH.KMGONFLBEHGMHKGKEPBKKPPDADEENGIKDIAF(52208);
				Message23 = DJONBJGKFBMHIINDNKALBOBJFIMEEJJIBJMA.JFAPANBDMFNIMDDBPFHCFKOMCCLLGBFGBNMH.KMGONFLBEHGMHKGKEPBKKPPDADEENGIKDIAF(52212);
				Message24 = DJONBJGKFBMHIINDNKALBOBJFIMEEJJIBJMA.JFAPANBDMFNIMDDBPFHCFKOMCCLLGBFGBNMH.KMGONFLBEHGMHKGKEPBKKPPDADEENGIKDIAF(52216);
				Message25 = DJONBJGKFBMHIINDNKALBOBJFIMEEJJIBJMA.JFAPANBDMFNIMDDBPFHCFKOMCCLLGBFGBNMH.KMGONFLBEHGMHKGKEPBKKPPDADEENGIKDIAF(52220);
				Message26 = DJONBJGKFBMHIINDNKALBOBJFIMEEJJIBJMA.JFAPANBDMFNIMDDBPFHCFKOMCCLLGBFGBNMH.KMGONFLBEHGMHKGKEPBKKPPDADEENGIKDIAF(52224);
				Message27 = DJONBJGKFBMHIINDNKALBOBJFIMEEJJIBJMA.JFAPANBDMFNIMDDBPFHCFKOMCCLLGBFGBNMH.KMGONFLBEHGMHKGKEPBKKPPDADEENGIKDIAF(52228);
				Message28 = DJONBJGKFBMHIINDNKALBOBJFIMEEJJIBJMA.JFAPANBDMFNIMDDBPFHCFKOMCCLLGBFGBNMH.KMGONFLBEHGMHKGKEPBKKPPDADEENGIKDIAF(9628);
				Message29 = DJONBJGKFBMHIINDNKALBOBJFIMEEJJIBJMA.JFAPANBDMFNIMDDBPFHCFKOMCCLLGBFGBNMH.KMGONFLBEHGMHKGKEPBKKPPDADEENGIKDIAF(52232);
				Message30 = DJONBJGKFBMHIINDNKALBOBJFIMEEJJIBJMA.JFAPANBDMFNIMDDBPFHCFKOMCCLLGBFGBNMH.KMGONFLBEHGMHKGKEPBKKPPDADEENGIKDIAF(15992);
				Message31 = DJONBJGKFBMHIINDNKALBOBJFIMEEJJIBJMA.JFAPANBDMFNIMDDBPFHCFKOMCCLLGBFGBNMH.KMGONFLBEHGMHKGKEPBKKPPDADEENGIKDIAF(43724);
				Message32 = DJONBJGKFBMHIINDNKALBOBJFIMEEJJIBJMA.JFAPANBDMFNIMDDBPFHCFKOMCCLLGBFGBNMH.KMGONFLBEHGMHKGKEPBKKPPDADEENGIKDIAF(52236);
				Message33 = DJONBJGKFBMHIINDNKALBOBJFIMEEJJIBJMA.JFAPANBDMFNIMDDBPFHCFKOMCCLLGBFGBNMH.KMGONFLBEHGMHKGKEPBKKPPDADEENGIKDIAF(9080);
				Message34 = DJONBJGKFBMHIINDNKALBOBJFIMEEJJIBJMA.JFAPANBDMFNIMDDBPFHCFKOMCCLLGBFGBNMH.KMGONFLBEHGMHKGKEPBKKPPDADEENGIKDIAF(52240);
				Message35 = DJONBJGKFBMHIINDNKALBOBJFIMEEJJIBJMA.JFAPANBDMFNIMDDBPFHCFKOMCCLLGBFGBNMH.KMGONFLBEHGMHKGKEPBKKPPDADEENGIKDIAF(52244);
				Message36 = DJONBJGKFBMHIINDNKALBOBJFIMEEJJIBJMA.JFAPANBDMFNIMDDBPFHCFKOMCCLLGBFGBNMH.KMGONFLBEHGMHKGKEPBKKPPDADEENGIKDIAF(30392);
				Message37 = DJONBJGKFBMHIINDNKALBOBJFIMEEJJIBJMA.JFAPANBDMFNIMDDBPFHCFKOMCCLLGBFGBNMH.KMGONFLBEHGMHKGKEPBKKPPDADEENGIKDIAF(9052);
				Message38 = DJONBJGKFBMHIINDNKALBOBJFIMEEJJIBJMA.JFAPANBDMFNIMDDBPFHCFKOMCCLLGBFGBNMH.KMGONFLBEHGMHKGKEPBKKPPDADEENGIKDIAF(9060);
				Message39 = DJONBJGKFBMHIINDNKALBOBJFIMEEJJIBJMA.JFAPANBDMFNIMDDBPFHCFKOMCCLLGBFGBNMH.KMGONFLBEHGMHKGKEPBKKPPDADEENGIKDIAF(34208);
				Message40 = DJONBJGKFBMHIINDNKALBOBJFIMEEJJIBJMA.JFAPANBDMFNIMDDBPFHCFKOMCCLLGBFGBNMH.KMGONFLBEHGMHKGKEPBKKPPDADEENGIKDIAF(52248);
				Message41 = DJONBJGKFBMHIINDNKALBOBJFIMEEJJIBJMA.JFAPANBDMFNIMDDBPFHCFKOMCCLLGBFGBNMH.KMGONFLBEHGMHKGKEPBKKPPDADEENGIKDIAF(2276);
			}
		}

		internal class SecurityInfo
		{
			internal DateTime IssueDate;
			internal DateTime ExpiryDate;
			internal DateTime LastRunDate;
			internal int ProductCode;
			internal int UserCount;
			internal int DeviceCount;
			internal ulong SerialNumber;
			internal int Edition;
			internal string CustomerName;
			internal bool IsOffline;
			internal string HardwareId;
			internal string LicenseText;
			private string rawXml;

			internal bool Load(string licenseString, byte[] privateKey, byte[] vector)
			{
				try
				{
					byte[] data = Convert.FromBase64String(licenseString);
					rawXml = Encoding.UTF8.GetString(Aes.Create().CreateDecryptor(privateKey, vector).TransformFinalBlock(data, 0, data.Length));
					XmlDocument document = new XmlDocument();
					document.LoadXml(rawXml);
					XmlElement root = document.DocumentElement;
					XmlElement signature = root["Signature"];
					root.RemoveChild(signature);
					if (ContextInfo.Rsa == null)
					{
						ContextInfo.Rsa = CreateRsa(PublicKeyXml, 2048);
					}
					if (root.Name != XmlConvert.EncodeLocalName(LicenseNodeName) || !VerifySignature(ContextInfo.Rsa, Encoding.UTF8.GetBytes(document.OuterXml), Convert.FromBase64String(signature.InnerText)))
					{
						return false;
					}
					foreach (XmlNode node in root.ChildNodes)
					{
						FieldInfo field = GetType().GetField(node.Name, BindingFlags.Instance | BindingFlags.NonPublic);
						if (field != null)
						{
							field.SetValue(this, Convert.ChangeType(node.InnerText, field.FieldType, CultureInfo.InvariantCulture));
						}
					}
					LicenseText = document.OuterXml;
					return true;
				}
				catch (Exception)
				{
					return false;
				}
			}

			internal bool LoadDefault(string licenseString)
			{
				return Load(licenseString, EncryptionKey, EncryptionVector);
			}

			internal int GetProductCode(string licenseString)
			{
				return LoadDefault(licenseString) ? ProductCode : 0;
			}

			internal ulong GetSerialNumber(string licenseString)
			{
				return LoadDefault(licenseString) ? SerialNumber : 0uL;
			}

			internal DateTime GetExpiryDate(string licenseString)
			{
				return LoadDefault(licenseString) ? ExpiryDate : DateTime.MinValue;
			}

			internal string BuildRequest(byte[] privateKey, byte[] vector)
			{
				byte[] data = Encoding.UTF8.GetBytes(string.Join("|", SerialNumber, ProductCode, GetMachineId()));
				return Convert.ToBase64String(Aes.Create().CreateEncryptor(privateKey, vector).TransformFinalBlock(data, 0, data.Length));
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal void ApplyLicense(string licenseString)
			{
				WriteLicenseFile(Path.GetDirectoryName(licenseFilePath), Path.GetFileName(licenseFilePath), licenseString, ProductId);
				LoadDefault(licenseString);
			}

			internal void SetHostName(object hostName)
			{
				HardwareId = GetMachineIdFor(Convert.ToString(hostName));
			}
		}

		internal class ContextInfo
		{
			internal string ProductName;
			internal ArrayList Modules;
			internal bool IsLicensed;
			internal bool IsTrial;
			internal bool IsExpired;
			internal bool IsActivated;
			internal bool IsOnline;
			internal string CompanyName;
			internal string Version;
			internal bool AllowVirtualMachine;
			internal bool AllowRemoteDesktop;
			internal bool CheckProcessor;
			internal bool CheckBios;
			internal bool CheckBoard;
			internal bool CheckDisk;
			internal bool CheckMac;
			internal bool CheckVolume;
			internal bool CheckOs;
			internal string ServerAddress;
			internal bool UseServer;
			internal bool UseUsbKey;
			internal bool UseNetworkLock;
			internal string NetworkLockName;
			internal bool UseDateLimit;
			internal int OfflineActivation;
			internal string ActivationCode;
			internal int DaysLimit;
			internal int DaysUsed;
			internal bool UseExecutionLimit;
			internal bool UseInstanceLimit;
			internal int ExecutionsLimit;
			internal bool UseExpiryDate;
			internal DateTime ExpiryDate;
			internal bool UseRuntimeLimit;
			internal int RuntimeLimit;
			internal bool UseGlobalTimeLimit;
			internal int GlobalTimeLimit;
			internal bool UseInstances;
			internal int InstancesLimit;
			internal bool UseUsers;
			internal int UsersLimit;
			internal bool Feature1;
			internal bool Feature2;
			internal bool Feature3;
			internal bool Feature4;
			internal bool Feature5;
			internal bool Feature6;
			internal bool Feature7;
			internal bool Feature8;
			internal bool Feature9;
			internal bool Feature10;
			internal bool Feature11;
			internal bool Feature12;
			internal bool Feature13;
			internal bool Feature14;
			internal bool Feature15;
			internal bool Feature16;
			internal bool Feature17;
			internal string CustomValue1;
			internal string CustomValue2;
			internal string CustomValue3;
			internal string CustomValue4;
			internal string CustomValue5;
			internal string CustomValue6;
			internal string CustomValue7;
			internal string CustomValue8;
			internal string CustomValue9;
			internal string CustomValue10;
			internal string CustomValue11;
			internal bool IsRegistered;
			internal int ProductCode;
			internal string RegisteredName;
			internal string RegisteredCompany;
			internal Hashtable Properties;
			internal static LicenseRsa Rsa = null;

			internal bool CheckHostBinding(byte[] licenseString)
			{
				SecurityInfo securityInfo = new SecurityInfo();
				return !(CheckProcessor || CheckBios || CheckBoard || CheckDisk || CheckMac || CheckVolume || CheckOs) || (securityInfo.LoadDefault(Encoding.UTF8.GetString(licenseString)) && securityInfo.HardwareId == BuildHardwareId(CheckProcessor, CheckBios, CheckBoard, CheckDisk, CheckMac, CheckVolume, CheckOs));
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			private static byte[] ReadToken(ref int position, byte[] data)
			{
				return null;
			}

			internal static bool MatchesKey(byte[] privateKey)
			{
				return true;
			}

			internal bool MatchesRsaKey(byte[] rsaKey)
			{
				return true;
			}

			internal bool Load(string licenseString)
			{
				SecurityInfo securityInfo = new SecurityInfo();
				if (!securityInfo.LoadDefault(licenseString))
				{
					return false;
				}
				XmlDocument document = new XmlDocument();
				document.LoadXml(securityInfo.LicenseText);
				Modules = new ArrayList();
				Properties = new Hashtable();
				foreach (XmlNode node in document.DocumentElement.ChildNodes)
				{
					FieldInfo field = GetType().GetField(node.Name, BindingFlags.Instance | BindingFlags.NonPublic);
					if (node.Name == XmlConvert.EncodeLocalName(ModuleNodeName))
					{
						Modules.Add(node.InnerText);
					}
					else if (field != null)
					{
						field.SetValue(this, Convert.ChangeType(node.InnerText, field.FieldType, CultureInfo.InvariantCulture));
					}
					else if (securityInfo.GetType().GetField(node.Name, BindingFlags.Instance | BindingFlags.NonPublic) == null)
					{
						Properties[node.Name] = node.InnerText;
					}
				}
				return true;
			}

			internal int GetProductCode(string licenseString)
			{
				return Load(licenseString) ? ProductCode : 0;
			}

			internal string GetRegisteredName(string licenseString)
			{
				return Load(licenseString) ? RegisteredName : null;
			}

			internal DateTime GetExpiryDate(string licenseString)
			{
				return Load(licenseString) ? ExpiryDate : default(DateTime);
			}
		}

		internal class LicenseCipher
		{
			private Aes state;

			internal LicenseCipher(string licenseString)
			{
				state = Aes.Create();
				state.Key = SHA256.Create().ComputeHash(Encoding.UTF8.GetBytes(licenseString));
				state.IV = EncryptionVector;
			}

			public byte[] Decrypt(byte[] data)
			{
				return state.CreateDecryptor().TransformFinalBlock(data, 0, data.Length);
			}
		}

		[WebServiceBinding(Name = "ActivationServiceSoap", Namespace = "http://tempuri.org/")]
		[DebuggerStepThrough]
		[DesignerCategory("code")]
		[GeneratedCode("wsdl", "2.0.50727.42")]
		internal class ActivationService : SoapHttpClientProtocol
		{
			private SendOrPostCallback activateOperationCompleted;

			private ActivateCompletedEventHandler activateCompletedHandler;

			public ActivationService(string url)
			{
				Url = url;
			}

			public event ActivateCompletedEventHandler ActivateCompleted
			{
				add
				{
					activateCompletedHandler += value;
				}
				remove
				{
					activateCompletedHandler -= value;
				}
			}

			[SoapDocumentMethod("http://tempuri.org/Activate", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
			[return: XmlElement(DataType = "base64Binary")]
			public byte[] Activate([XmlElement(DataType = "base64Binary")] byte[] license)
			{
				object[] results = Invoke("Activate", new object[] { license });
				return (byte[])results[0];
			}

			public IAsyncResult BeginActivate(byte[] license, AsyncCallback callback, object asyncState)
			{
				return BeginInvoke("Activate", new object[] { license }, callback, asyncState);
			}

			public byte[] EndActivate(IAsyncResult asyncResult)
			{
				object[] results = EndInvoke(asyncResult);
				return (byte[])results[0];
			}

			public void ActivateAsync(byte[] license)
			{
				ActivateAsync(license, null);
			}

			public void ActivateAsync(byte[] license, object userState)
			{
				if (activateOperationCompleted == null)
				{
					activateOperationCompleted = OnActivateOperationCompleted;
				}
				InvokeAsync("Activate", new object[] { license }, activateOperationCompleted, userState);
			}

			private void OnActivateOperationCompleted(object arg)
			{
				if (activateCompletedHandler != null)
				{
					InvokeCompletedEventArgs invokeArgs = (InvokeCompletedEventArgs)arg;
					activateCompletedHandler(this, new ActivateCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
				}
			}

			public new void CancelAsync(object userState)
			{
				base.CancelAsync(userState);
			}
		}

		[DesignerCategory("code")]
		[DebuggerStepThrough]
		[GeneratedCode("wsdl", "2.0.50727.42")]
		internal partial class ActivateCompletedEventArgs : AsyncCompletedEventArgs
		{
			private object[] results;

			public byte[] Result
			{
				get
				{
					RaiseExceptionIfNecessary();
					return (byte[])results[0];
				}
			}
		}

		private class LicenseWatchdog
		{
			internal static Timer Timer = null;

			private static bool isRunning = false;

			private static object syncRoot = new object();

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static void OnTick(object state)
			{
				lock (syncRoot)
				{
					if (isRunning || !IsLicensed)
					{
						return;
					}
					isRunning = true;
				}
				if (checkTimer != null && !checkTimer.Enabled)
				{
					checkTimer.Start();
				}
				isRunning = false;
			}

			public static void Start()
			{
				Timer = new Timer(OnTick, null, 60000, 60000);
			}
		}

		internal class OnlineCheck
		{
			internal static OnlineCheck Instance;

			internal Timer Timer;

			private ulong serialNumber;

			private byte[] signatureData;

			private int productCode;

			private string fullName;

			private DateTime startTime;

			private Guid computerId;

			private int offlineActivated;

			private ContextInfo contextInfo = null;

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static void Start(ContextInfo contextInfos)
			{
				SecurityInfo securityInfo = null;
				ReadSecurityInfo(ref securityInfo, Encoding.UTF8.GetString(cachedLicense), true);
				Instance = new OnlineCheck(securityInfo.SerialNumber, cachedLicense, new Guid(MD5.Create().ComputeHash(Encoding.UTF8.GetBytes(GetMachineId()))), ProductId, securityInfo.CustomerName, contextInfos.OfflineActivation, contextInfos);
				Instance.Begin();
			}

			public OnlineCheck(ulong serialNumber, byte[] signatureData, Guid compId, int productCode, string fullName, int isOfflineActivated, ContextInfo contextInfos)
			{
				this.serialNumber = serialNumber;
				this.signatureData = signatureData;
				offlineActivated = isOfflineActivated;
				computerId = compId;
				this.productCode = productCode;
				this.fullName = fullName;
				contextInfo = contextInfos;
			}

			public void Begin()
			{
				startTime = DateTime.Now;
				Timer = new Timer(RunCheck, null, 60000, 60000);
				QueueCheck();
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal void QueueCheck()
			{
				ThreadPool.QueueUserWorkItem(RunCheck);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal void RunCheck(object state)
			{
				DoWorkEventArgs check = new DoWorkEventArgs(contextInfo);
				OnActivationDoWork(this, check);
				if (!(bool)check.Result)
				{
					LoseLicense(lastError);
				}
			}
		}

		internal class ServerSession
		{
			private static Dictionary<string, ServerSession> sessions = new Dictionary<string, ServerSession>();

			internal Timer Timer;

			private ulong serialNumber;

			private byte[] signatureData;

			private int offlineActivated;

			private string fullName;

			private DateTime startTime;

			private Guid computerId;

			private int productCode;

			private hKbV0NIkrxmjDtgaD7cJbeLP communicator;

			private ContextInfo contextInfo;

			private ChannelFactory<hKbV0NIkrxmjDtgaD7cJbeLP> channelFactory;

			internal NetTcpBinding Binding;

			internal NetworkCredential Credential;

			internal string ServerAddress;

			internal string EndpointName;

			private bool isClosed;

			private static void Open(ContextInfo contextInfo)
			{
			}

			internal static void CloseAll()
			{
				foreach (string key in new List<string>(sessions.Keys))
				{
					Close(key);
				}
			}

			internal static void Close(string key)
			{
				ServerSession session;
				lock (sessions)
				{
					if (!sessions.TryGetValue(key, out session))
					{
						return;
					}
					sessions.Remove(key);
				}
				session.isClosed = true;
				if (session.Timer != null)
				{
					session.Timer.Dispose();
				}
				try
				{
					session.communicator.Close(session.serialNumber, session.computerId);
					session.channelFactory.Close();
				}
				catch (Exception)
				{
					session.channelFactory.Abort();
				}
			}

			internal static int GetSessionCount()
			{
				return 0;
			}

			internal static void RefreshAll()
			{
			}

			internal static void Refresh(string key)
			{
				ServerSession session;
				if (sessions.TryGetValue(key, out session))
				{
					session.Begin();
				}
			}

			internal static void Reset()
			{
			}

			internal static void Register(string key, ServerSession session)
			{
				lock (sessions)
				{
					sessions[key] = session;
				}
			}

			public ServerSession(ulong serialNumber, byte[] signatureData, Guid compId, int productCode, string fullName, int isOfflineActivated, ContextInfo contextInfos, hKbV0NIkrxmjDtgaD7cJbeLP communicator, ChannelFactory<hKbV0NIkrxmjDtgaD7cJbeLP> factory)
			{
				if (communicator != null)
				{
					channelFactory = factory;
					this.communicator = communicator;
				}
				this.serialNumber = serialNumber;
				this.signatureData = signatureData;
				offlineActivated = isOfflineActivated;
				computerId = compId;
				this.productCode = productCode;
				this.fullName = fullName;
				contextInfo = contextInfos;
			}

			public void Begin()
			{
				startTime = DateTime.Now;
				Timer = new Timer(ExecuteCheck, null, 60000, 60000);
				QueueCheck();
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal void QueueCheck()
			{
				ThreadPool.QueueUserWorkItem(ExecuteCheck);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal void RunCheck()
			{
				string message;
				try
				{
					if (!communicator.Open(serialNumber, signatureData, computerId, productCode, fullName, offlineActivated, out message))
					{
						OnMessage(this, message);
					}
				}
				catch (Exception)
				{
					OnFaulted(this);
				}
			}

			internal static void OnFaulted(object sender)
			{
				LoseLicense(Messages.Message13);
			}

			internal static void OnMessage(object sender, string message)
			{
				LoseLicense(message);
			}

			internal void ExecuteCheck(object state)
			{
				if (!isClosed)
				{
					RunCheck();
				}
			}
		}

		internal class CheckCounter
		{
			internal int Attempts;

			internal int Failures;
		}

		private class AssemblyCheck
		{
			internal static AssemblyCheck Instance;

			internal Timer Timer;

			internal CheckCounter Counter;

			private bool isRunning;

			private ContextInfo contextInfo;

			private Assembly assembly;

			[MethodImpl(MethodImplOptions.NoInlining)]
			public AssemblyCheck(ContextInfo contextInfos, Assembly assembly)
			{
				contextInfo = contextInfos;
				Counter = new CheckCounter();
				this.assembly = assembly;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public void Start()
			{
				Instance = this;
				Timer = new Timer(OnTick, MD5.Create().ComputeHash(File.ReadAllBytes(assembly.Location)), 60000, 60000);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal void OnTick(object state)
			{
				if (isRunning || !IsLicensed)
				{
					return;
				}
				isRunning = true;
				Counter.Attempts++;
				if (!CompareBytes((byte[])state, MD5.Create().ComputeHash(File.ReadAllBytes(assembly.Location)), 0, 0, 16))
				{
					Counter.Failures++;
					LoseLicense(Messages.Message10);
				}
				isRunning = false;
			}
		}

		private class IntegrityCheck
		{
			internal static Timer Timer = null;

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal void OnTick(object stateInfo)
			{
				byte[] granted = (byte[])stateInfo;
				if (IsLicensed && (!CurrentContext.IsLicensed || granted.Length != cachedLicense.Length || !CompareBytes(granted, cachedLicense, 0, 0, granted.Length)))
				{
					LoseLicense(Messages.Message11);
				}
			}
		}

		internal class TypeCheck
		{
			internal static TypeCheck Instance;

			internal Timer Timer;

			internal CheckCounter Counter;

			private bool isRunning;

			private ContextInfo contextInfo;

			internal SecurityInfo SecurityInfo;

			private Type type;

			private byte[] privateKey;

			private byte[] vector;

			[MethodImpl(MethodImplOptions.NoInlining)]
			public TypeCheck(ContextInfo contextInfos, SecurityInfo securityInfos, Type type, byte[] privateKey, byte[] vector)
			{
				contextInfo = contextInfos;
				SecurityInfo = securityInfos;
				this.type = type;
				this.privateKey = privateKey;
				this.vector = vector;
				Counter = new CheckCounter();
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public void Start()
			{
				Instance = this;
				Timer = new Timer(OnTick, null, 60000, 60000);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal void OnTick(object state)
			{
				if (isRunning || !IsLicensed)
				{
					return;
				}
				isRunning = true;
				Counter.Attempts++;
				LicenseCheck.State checkState = LicenseCheck.State.None;
				if (!ValidateLicense(cachedLicense, privateKey, vector, new ContextInfo(), contextInfo, ref checkState, true))
				{
					Counter.Failures++;
					LoseLicense(lastError);
				}
				isRunning = false;
			}
		}

		internal class ModuleCheck
		{
			internal static ModuleCheck Instance;

			internal Timer Timer;

			private ContextInfo contextInfo;

			internal SecurityInfo SecurityInfo;

			internal CheckCounter Counter;

			private bool isRunning;

			private Type type;

			private byte[] privateKey;

			private byte[] vector;

			[MethodImpl(MethodImplOptions.NoInlining)]
			public ModuleCheck(ContextInfo contextInfos, SecurityInfo securityInfos, Type type, byte[] privateKey, byte[] vector)
			{
				contextInfo = contextInfos;
				SecurityInfo = securityInfos;
				this.type = type;
				this.privateKey = privateKey;
				this.vector = vector;
				Counter = new CheckCounter();
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public void Start()
			{
				Instance = this;
				Timer = new Timer(OnTick, null, 60000, 60000);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal void OnTick(object state)
			{
				if (isRunning || !IsLicensed)
				{
					return;
				}
				isRunning = true;
				Counter.Attempts++;
				ContextInfo current = new ContextInfo();
				if (!current.Load(Encoding.UTF8.GetString(cachedLicense)) || string.Join(";", current.Modules.ToArray()) != string.Join(";", contextInfo.Modules.ToArray()))
				{
					Counter.Failures++;
					LoseLicense(Messages.Message12);
				}
				isRunning = false;
			}
		}

		internal class ExpiryCheck
		{
			internal static ExpiryCheck Instance;

			internal Timer Timer;

			private ContextInfo contextInfo;

			internal SecurityInfo SecurityInfo;

			internal CheckCounter Counter;

			private bool isRunning;

			private Type type;

			private byte[] privateKey;

			private byte[] vector;

			[MethodImpl(MethodImplOptions.NoInlining)]
			public void Start()
			{
				Instance = this;
				Timer = new Timer(OnTick, null, 60000, 60000);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public ExpiryCheck(ContextInfo contextInfos, SecurityInfo securityInfos, Type type, byte[] privateKey, byte[] vector)
			{
				contextInfo = contextInfos;
				SecurityInfo = securityInfos;
				this.type = type;
				this.privateKey = privateKey;
				this.vector = vector;
				Counter = new CheckCounter();
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal void OnTick(object state)
			{
				if (isRunning || !IsLicensed)
				{
					return;
				}
				isRunning = true;
				Counter.Attempts++;
				DateTime now = DateTime.Now;
				if ((contextInfo.UseExpiryDate && now > contextInfo.ExpiryDate) || (SecurityInfo.ExpiryDate != DateTime.MinValue && now > SecurityInfo.ExpiryDate) || (contextInfo.UseRuntimeLimit && (now - Process.GetCurrentProcess().StartTime).TotalMinutes > contextInfo.RuntimeLimit) || (contextInfo.UseGlobalTimeLimit && (now - SecurityInfo.IssueDate).TotalMinutes > contextInfo.GlobalTimeLimit))
				{
					Counter.Failures++;
					isExpired = true;
					LoseLicense(Messages.Message7);
				}
				isRunning = false;
			}
		}

		[LicenseProvider(typeof(AppLicenseProvider))]
		private class LicensedComponent
		{
			internal LicensedComponent()
			{
				Validate();
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			private void Validate()
			{
				License license;
				LicenseManager.IsValid(typeof(LicensedComponent), this, out license);
			}
		}

		internal class AppLicense : License
		{
			private object data;

			private string licenseKey;

			internal object Tag;

			public override string LicenseKey
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return licenseKey;
				}
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public AppLicense(object owner, string key)
			{
				data = owner;
				licenseKey = key;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public override void Dispose()
			{
				data = null;
				licenseKey = null;
				Tag = null;
			}
		}

		[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
		internal struct AdapterInfo
		{
			public IntPtr Next;

			public int ComboIndex;

			[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 260)]
			public string AdapterName;

			[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 132)]
			public string Description;

			public uint AddressLength;

			[MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
			public byte[] Address;

			public int Index;

			public uint Type;

			public uint DhcpEnabled;

			public IntPtr CurrentIpAddress;

			public AddressString IpAddressList;

			public AddressString GatewayList;

			public AddressString DhcpServer;

			public bool HaveWins;

			public AddressString PrimaryWinsServer;

			public AddressString SecondaryWinsServer;

			public int LeaseObtained;

			public int LeaseExpires;
		}

		[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
		internal struct AddressString
		{
			public IntPtr Next;

			public IpAddressText IpAddress;

			public IpAddressText IpMask;

			public int Context;
		}

		internal struct IpAddressText
		{
			[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 16)]
			public string Value;
		}

		internal class LicenseRsa : RSA
		{
			private const int KeyTypePublic = 1;

			private const int KeyTypePrivate = 2;

			internal static byte[] DigestInfoPrefix = new byte[] { 48, 32, 48, 12, 6, 8, 42, 134, 72, 134, 247, 13, 2, 0, 5, 0, 4, 16 };

			internal int KeyType;

			internal BigNumber Modulus;

			internal BigNumber Exponent;

			internal BigNumber D;

			internal BigNumber P;

			internal BigNumber Q;

			internal BigNumber DP;

			internal BigNumber DQ;

			internal BigNumber InverseQ;

			[MethodImpl(MethodImplOptions.NoInlining)]
			public LicenseRsa()
			{
				KeySizeValue = 1024;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public LicenseRsa(int size)
			{
				KeySizeValue = size;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public override void FromXmlString(string xmlString)
			{
				XmlReader reader = XmlReader.Create(new StringReader(xmlString));
				if (!ReadElement(reader, "Modulus", string.Empty, ref Modulus) || !ReadElement(reader, "Exponent", string.Empty, ref Exponent))
				{
					throw new CryptographicException();
				}
				KeyType = ReadElement(reader, "D", string.Empty, ref D) ? KeyTypePrivate : KeyTypePublic;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public override void ImportParameters(RSAParameters parameters)
			{
				Modulus = new BigNumber(parameters.Modulus);
				Exponent = new BigNumber(parameters.Exponent);
				KeyType = KeyTypePublic;
				if (parameters.D != null)
				{
					D = new BigNumber(parameters.D);
					KeyType = KeyTypePrivate;
				}
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public override RSAParameters ExportParameters(bool includePrivateParameters)
			{
				RSAParameters parameters = new RSAParameters();
				parameters.Modulus = Modulus.GetBytes();
				parameters.Exponent = Exponent.GetBytes();
				if (includePrivateParameters)
				{
					parameters.D = D.GetBytes();
				}
				return parameters;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public byte[] DecryptSignature(byte[] data)
			{
				return EncryptValue(data);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public byte[] EncodeHash(byte[] data)
			{
				byte[] encoded = new byte[DigestInfoPrefix.Length + data.Length];
				DigestInfoPrefix.CopyTo(encoded, 0);
				encoded[13] = 5;
				data.CopyTo(encoded, DigestInfoPrefix.Length);
				return encoded;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public bool VerifyHash(byte[] rgbHash, byte[] rgbSignature)
			{
				return VerifyHashLegacy(EncodeHash(rgbHash), rgbSignature);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public bool VerifyHashLegacy(byte[] rgbHash, byte[] rgbSignature)
			{
				byte[] payload = Unpad(DecryptSignature(rgbSignature), 0);
				return payload != null && payload.Length == rgbHash.Length && CompareRange(payload, 0, rgbHash, 0, rgbHash.Length);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public override byte[] EncryptValue(byte[] rgb)
			{
				return new BigNumber(rgb).ModPow(Exponent, Modulus).GetBytes();
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public override byte[] DecryptValue(byte[] rgb)
			{
				return new BigNumber(rgb).ModPow(D, Modulus).GetBytes();
			}

			public override string KeyExchangeAlgorithm
			{
				get
				{
					return "RSA-PKCS1-KeyEx";
				}
			}

			public override string SignatureAlgorithm
			{
				get
				{
					return "http://www.w3.org/2001/04/xmldsig-more#rsa-md5";
				}
			}

			public override int KeySize
			{
				get
				{
					return Modulus == null ? KeySizeValue : Modulus.BitCount();
				}
				set
				{
					KeySizeValue = value;
				}
			}

			protected override void Dispose(bool disposing)
			{
				Modulus = null;
				Exponent = null;
				D = null;
				base.Dispose(disposing);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			private bool CompareRange(byte[] source, int sourceOffset, byte[] target, int startOffset, int endOffset)
			{
				for (int i = startOffset; i < endOffset; i++)
				{
					if (source[sourceOffset + i - startOffset] != target[i])
					{
						return false;
					}
				}
				return true;
			}

			internal byte[] Unpad(byte[] data, int offset)
			{
				int index = offset;
				if (index >= data.Length || data[index] != 1)
				{
					return null;
				}
				index++;
				while (index < data.Length && data[index] == 255)
				{
					index++;
				}
				if (index >= data.Length || data[index] != 0)
				{
					return null;
				}
				byte[] payload = new byte[data.Length - index - 1];
				Array.Copy(data, index + 1, payload, 0, payload.Length);
				return payload;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			private bool ReadElement(XmlReader reader, string name, string ns, ref BigNumber value)
			{
				if (!reader.IsStartElement(name, ns) && !reader.ReadToFollowing(name, ns))
				{
					return false;
				}
				value = new BigNumber(Convert.FromBase64String(reader.ReadElementContentAsString()));
				return true;
			}
		}

		internal partial class BigNumber
		{
			private uint length;

			private uint[] data;

			[MethodImpl(MethodImplOptions.NoInlining)]
			public BigNumber(Sign sign, uint length)
			{
				this.length = length;
				data = new uint[length];
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public BigNumber(BigNumber bi)
			{
				length = bi.length;
				data = (uint[])bi.data.Clone();
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public BigNumber(BigNumber bi, uint length)
			{
				this.length = bi.length;
				data = new uint[length];
				Array.Copy(bi.data, data, bi.length);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public BigNumber(byte[] inData)
			{
				length = (uint)(inData.Length + 3) / 4;
				data = new uint[length];
				for (int i = 0; i < inData.Length; i++)
				{
					data[i / 4] |= (uint)inData[inData.Length - 1 - i] << (8 * (i % 4));
				}
				Normalize();
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public BigNumber(uint ul)
			{
				length = 1;
				data = new uint[] { ul };
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public BigNumber(ulong ul)
			{
				length = 2;
				data = new uint[] { (uint)ul, (uint)(ul >> 32) };
				Normalize();
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public static implicit operator BigNumber(uint value)
			{
				return new BigNumber(value);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public static implicit operator BigNumber(int value)
			{
				return new BigNumber((uint)value);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public static implicit operator BigNumber(ulong value)
			{
				return new BigNumber(value);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public static BigNumber operator +(BigNumber bi1, BigNumber bi2)
			{
				return FromBigInteger(bi1.ToBigInteger() + bi2.ToBigInteger());
			}

			public static BigNumber operator -(BigNumber bi1, BigNumber bi2)
			{
				return FromBigInteger(bi1.ToBigInteger() - bi2.ToBigInteger());
			}

			public static int operator %(BigNumber bi, int divisor)
			{
				return (int)(bi.ToBigInteger() % divisor);
			}

			public static uint operator %(BigNumber bi, uint divisor)
			{
				return (uint)(bi.ToBigInteger() % divisor);
			}

			public static BigNumber operator %(BigNumber bi1, BigNumber bi2)
			{
				return FromBigInteger(bi1.ToBigInteger() % bi2.ToBigInteger());
			}

			public static BigNumber operator /(BigNumber bi, int divisor)
			{
				return FromBigInteger(bi.ToBigInteger() / divisor);
			}

			public static BigNumber operator /(BigNumber bi1, BigNumber bi2)
			{
				return FromBigInteger(bi1.ToBigInteger() / bi2.ToBigInteger());
			}

			public static BigNumber operator *(BigNumber bi1, BigNumber bi2)
			{
				return FromBigInteger(bi1.ToBigInteger() * bi2.ToBigInteger());
			}

			public static BigNumber operator *(BigNumber bi, int factor)
			{
				return FromBigInteger(bi.ToBigInteger() * factor);
			}

			public static BigNumber operator <<(BigNumber bi, int shift)
			{
				return FromBigInteger(bi.ToBigInteger() << shift);
			}

			public static BigNumber operator >>(BigNumber bi, int shift)
			{
				return FromBigInteger(bi.ToBigInteger() >> shift);
			}

			public int BitCount()
			{
				Normalize();
				int bits = (int)length * 32;
				while (bits > 0 && !TestBit(bits - 1))
				{
					bits--;
				}
				return bits;
			}

			public bool TestBit(int index)
			{
				return index / 32 < length && (data[index / 32] & (1u << (index % 32))) != 0u;
			}

			public byte[] GetBytes()
			{
				byte[] bytes = new byte[(BitCount() + 7) / 8];
				for (int i = 0; i < bytes.Length; i++)
				{
					bytes[bytes.Length - 1 - i] = (byte)(data[i / 4] >> (8 * (i % 4)));
				}
				return bytes;
			}

			public byte[] ToByteArray()
			{
				return GetBytes();
			}

			public static bool operator ==(BigNumber bi, uint value)
			{
				return (object)bi != null && bi.CompareWith(value) == Sign.Zero;
			}

			public static bool operator !=(BigNumber bi, uint value)
			{
				return !(bi == value);
			}

			public static bool operator ==(BigNumber bi1, BigNumber bi2)
			{
				return object.Equals(bi1, bi2);
			}

			public static bool operator !=(BigNumber bi1, BigNumber bi2)
			{
				return !object.Equals(bi1, bi2);
			}

			public static bool operator >(BigNumber bi1, BigNumber bi2)
			{
				return bi1.CompareWith(bi2) == Sign.Positive;
			}

			public static bool operator <(BigNumber bi1, BigNumber bi2)
			{
				return bi1.CompareWith(bi2) == Sign.Negative;
			}

			public static bool operator >=(BigNumber bi1, BigNumber bi2)
			{
				return bi1.CompareWith(bi2) != Sign.Negative;
			}

			public static bool operator <=(BigNumber bi1, BigNumber bi2)
			{
				return bi1.CompareWith(bi2) != Sign.Positive;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public Sign CompareWith(BigNumber other)
			{
				return (Sign)Math.Sign(ToBigInteger().CompareTo(other.ToBigInteger()));
			}

			private void Normalize()
			{
				while (length > 0u && data[length - 1] == 0u)
				{
					length--;
				}
			}

			public override int GetHashCode()
			{
				return ToBigInteger().GetHashCode();
			}

			public override bool Equals(object obj)
			{
				BigNumber other = obj as BigNumber;
				return (object)other != null && CompareWith(other) == Sign.Zero;
			}

			public BigNumber ModInverse(BigNumber modulus)
			{
				BigInteger modulusValue = modulus.ToBigInteger();
				BigInteger remainder = ToBigInteger() % modulusValue;
				BigInteger divisor = modulusValue;
				BigInteger inverse = BigInteger.One;
				BigInteger next = BigInteger.Zero;
				while (!divisor.IsZero)
				{
					BigInteger quotient = remainder / divisor;
					BigInteger swap = divisor;
					divisor = remainder - quotient * divisor;
					remainder = swap;
					swap = next;
					next = inverse - quotient * next;
					inverse = swap;
				}
				if (!remainder.IsOne)
				{
					throw new ArithmeticException();
				}
				return FromBigInteger((inverse % modulusValue + modulusValue) % modulusValue);
			}

			private BigInteger ToBigInteger()
			{
				byte[] bytes = new byte[length * 4 + 1];
				Buffer.BlockCopy(data, 0, bytes, 0, (int)length * 4);
				return new BigInteger(bytes);
			}

			private static BigNumber FromBigInteger(BigInteger value)
			{
				if (value.Sign < 0)
				{
					throw new ArithmeticException();
				}
				byte[] bytes = value.ToByteArray();
				BigNumber result = new BigNumber(Sign.Positive, (uint)(bytes.Length + 3) / 4);
				Buffer.BlockCopy(bytes, 0, result.data, 0, bytes.Length);
				result.Normalize();
				return result;
			}

			public BigNumber ModPow(BigNumber exponent, BigNumber modulus)
			{
				return FromBigInteger(BigInteger.ModPow(ToBigInteger(), exponent.ToBigInteger(), modulus.ToBigInteger()));
			}

			private sealed class Reducer
			{
				private BigNumber modulus;

				private BigNumber constant;

				[MethodImpl(MethodImplOptions.NoInlining)]
				public Reducer(BigNumber modulus)
				{
				}

				[MethodImpl(MethodImplOptions.NoInlining)]
				public void SetModulus(BigNumber value)
				{
				}

				public BigNumber Reduce(BigNumber value, BigNumber other)
				{
					return null;
				}

				public BigNumber Multiply(BigNumber value, BigNumber other)
				{
					return null;
				}

				public BigNumber Add(BigNumber value, BigNumber other)
				{
					return null;
				}

				public BigNumber Power(uint exponent, BigNumber value)
				{
					return null;
				}
			}

			private sealed class Arithmetic
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				public static BigNumber Add(BigNumber first, BigNumber second)
				{
					return null;
				}

				public static BigNumber Subtract(BigNumber first, BigNumber second)
				{
					return null;
				}

				public static void AddInPlace(BigNumber target, BigNumber value)
				{
				}

				public static void SubtractInPlace(BigNumber target, BigNumber value)
				{
				}

				public static Sign Compare(BigNumber first, BigNumber second)
				{
					return default(Sign);
				}

				public static uint DivideByWord(BigNumber value, uint divisor)
				{
					return 0u;
				}

				public static uint ModuloByWord(BigNumber value, uint divisor)
				{
					return 0u;
				}

				public static BigNumber DivideWord(BigNumber value, uint divisor)
				{
					return null;
				}

				public static BigNumber[] DivRemWord(BigNumber value, uint divisor)
				{
					return null;
				}

				public static BigNumber[] DivRem(BigNumber value, BigNumber divisor)
				{
					return null;
				}

				public static BigNumber ShiftLeft(BigNumber value, int shift)
				{
					return null;
				}

				public static BigNumber ShiftRight(BigNumber value, int shift)
				{
					return null;
				}

				public static BigNumber MultiplyWord(BigNumber value, uint factor)
				{
					return null;
				}

				public static void MultiplyArrays(uint[] first, uint firstOffset, uint firstLength, uint[] second, uint secondOffset, uint secondLength, uint[] result, uint resultOffset)
				{
				}

				public static void MultiplyLow(uint[] first, int firstOffset, int firstLength, uint[] second, int secondOffset, int secondLength, uint[] result, int resultOffset, int resultLength)
				{
				}

				public static BigNumber Multiply(BigNumber first, BigNumber second)
				{
					return null;
				}

				public static uint ModWord(BigNumber value, uint divisor)
				{
					return 0u;
				}

				public static BigNumber Gcd(BigNumber first, BigNumber second)
				{
					return null;
				}
			}
		}
	}
}
