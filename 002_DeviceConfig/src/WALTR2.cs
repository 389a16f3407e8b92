/*
 * Defines the XML shapes for device records, for a store that holds two device lists, and for
 * application settings, with XmlSerializer attributes fixing the root and element names.
 * DeviceStore and AppSettings each keep their own static cached instance and static
 * SettingsSaverBase. Load reads through a saver only when a different saver is passed or nothing
 * is cached yet; otherwise it returns the cached object. Save first makes the saved object the
 * cached one and then writes it through the saver. AppSettings keeps its dates and version as
 * typed values, which the serializer ignores, and writes them as text through paired string
 * properties.
 */
namespace DeviceConfig
{
    using System;
    using System.Collections.Generic;
    using System.Diagnostics.CodeAnalysis;
    using System.Xml.Serialization;
    
    
    /// <summary>
    /// Written under the root name DeviceData when serialized on its own; each property maps to the
    /// element name in its attribute.
    /// </summary>
    [System.Xml.Serialization.XmlRootAttribute("DeviceData")]
    public class DeviceInfo
    {
        
        private string uDIDField;
        
        private string deviceNameField;
        
        private string modelField;
        
        private string modelNumberField;
        
        private string colorField;
        
        /// <summary>
        /// XmlSerializer writes a byte array as base64 text. The getter hands out the stored array
        /// itself, so changing its bytes changes this record.
        /// </summary>
        private byte[] wakeupTokenField;
        
        private bool forceConvertToAacField;
        
        private bool allowWifiConnectivityField;
        
        private bool isWiFiConnectionSupportedField;
        
        /// <summary>
        /// A new instance starts with true here while every other flag starts false. XmlSerializer
        /// sets only the elements that are present, so a record without EnableAcr reads back as
        /// true.
        /// </summary>
        private bool enableAcrField = true;
        
        [System.Xml.Serialization.XmlElementAttribute("UDID")]
        public string Udid {
            get {
                return this.uDIDField;
            }
            set {
                this.uDIDField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("DeviceName")]
        public string DeviceName {
            get {
                return this.deviceNameField;
            }
            set {
                this.deviceNameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("Model")]
        public string Model {
            get {
                return this.modelField;
            }
            set {
                this.modelField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("ModelNumber")]
        public string ModelNumber {
            get {
                return this.modelNumberField;
            }
            set {
                this.modelNumberField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("Color")]
        public string Color {
            get {
                return this.colorField;
            }
            set {
                this.colorField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("WakeupToken")]
        public byte[] WakeupToken {
            get {
                return this.wakeupTokenField;
            }
            set {
                this.wakeupTokenField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("ForceConvertToAac")]
        public bool ForceConvertToAac {
            get {
                return this.forceConvertToAacField;
            }
            set {
                this.forceConvertToAacField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("AllowWifiConnectivity")]
        public bool AllowWifiConnectivity {
            get {
                return this.allowWifiConnectivityField;
            }
            set {
                this.allowWifiConnectivityField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("IsWiFiConnectionSupported")]
        public bool IsWiFiConnectionSupported {
            get {
                return this.isWiFiConnectionSupportedField;
            }
            set {
                this.isWiFiConnectionSupportedField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("EnableAcr")]
        public bool EnableAcr {
            get {
                return this.enableAcrField;
            }
            set {
                this.enableAcrField = value;
            }
        }
    }
    
    /// <summary>
    /// The two list types hold the same item type but give distinct root names for standalone
    /// serialization. Inside DeviceStore, the XmlElement names on its properties are used instead.
    /// </summary>
    [System.Xml.Serialization.XmlRootAttribute("DeviceList")]
    public class DeviceInfoList : System.Collections.Generic.List<DeviceInfo> {
    }
    
    [System.Xml.Serialization.XmlRootAttribute("ClassicDeviceList")]
    public class ClassicDeviceList : System.Collections.Generic.List<DeviceInfo> {
    }
    
    [System.Xml.Serialization.XmlRootAttribute("PSData")]
    public class DeviceStore
    {
        /// <summary>
        /// Neither list is created in a new store, so both stay null until assigned or filled by
        /// deserialization.
        /// </summary>
        private ClassicDeviceList classicDevicesDataField;
        
        private DeviceInfoList devicesDataField;
        
        /// <summary>
        /// Shared by every caller of Load and Save; both methods replace it.
        /// </summary>
        private static DeviceStore _instance;
        
        private static Common.Core.Serialization.SettingsSaverBase _settingsSaver;
        
        [System.Xml.Serialization.XmlElementAttribute("ClassicDevicesData")]
        public ClassicDeviceList ClassicDevicesData {
            get {
                return this.classicDevicesDataField;
            }
            set {
                this.classicDevicesDataField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("DevicesData")]
        public DeviceInfoList DevicesData {
            get {
                return this.devicesDataField;
            }
            set {
                this.devicesDataField = value;
            }
        }
        
        /// <summary>
        /// Example: Load(a) with nothing cached stores a and reads through it. A later Load() falls
        /// back to a, finds a cached instance and returns it without reading. Load(b) reads again
        /// through b. If LoadSettings returns something that is not a DeviceStore, the cast gives
        /// null, and the next Load call tries again.
        /// </summary>
        public static DeviceStore Load(Common.Core.Serialization.SettingsSaverBase settingsSaver = null) {
            if ((settingsSaver == null)) {
                settingsSaver = DeviceStore._settingsSaver;
            }
            if ((settingsSaver != null)) {
                // Reloads only on a saver change or an empty cache, so repeated calls share one
                // object and see its unsaved edits.
                if (((settingsSaver != DeviceStore._settingsSaver) || (DeviceStore._instance == null))) {
                    DeviceStore._settingsSaver = settingsSaver;
                    DeviceStore._instance = (settingsSaver.LoadSettings(typeof(DeviceStore), null) as DeviceStore);
                }
            }
            return DeviceStore._instance;
        }
        
        /// <summary>
        /// Setting this does not clear the cached instance, so a later Load() with something
        /// already cached keeps the old object and never reads through the new saver.
        /// </summary>
        public static Common.Core.Serialization.SettingsSaverBase SettingsSaver {
            get {
                return DeviceStore._settingsSaver;
            }
            set {
                DeviceStore._settingsSaver = value;
            }
        }
        
        /// <summary>
        /// Returns the saver's result, or false when neither the argument nor the static saver is
        /// set.
        /// </summary>
        public bool Save(Common.Core.Serialization.SettingsSaverBase settingsSaver = null) {
            if ((settingsSaver == null)) {
                settingsSaver = DeviceStore._settingsSaver;
            }
            // This runs before the saver check, so even a skipped or failed save makes later
            // Load() calls return this object.
            DeviceStore._instance = this;
            if ((settingsSaver != null)) {
                DeviceStore._settingsSaver = settingsSaver;
                return settingsSaver.SaveSettings(this, null);
            }
            return false;
        }
    }
    
    /// <summary>
    /// Written under the root name Settings. The static cache and saver below are separate from
    /// DeviceStore's, so the two classes can use different savers.
    /// </summary>
    [System.Xml.Serialization.XmlRootAttribute("Settings")]
    public class AppSettings
    {
        
        private bool dontShowEducationField;
        
        private string lastActivatedKeyField;
        
        private bool trialExpiredShownField;
        
        private bool trialActivatedField;
        
        /// <summary>
        /// Typed backing value for the LastLaunchTime text element; null means no time is recorded.
        /// </summary>
        private System.Nullable<System.DateTime> lastLaunchTimeField;
        
        private System.Nullable<System.DateTime> lastUpdateCheckTimeField;
        
        private System.Version programVersionField;
        
        private int programRunNumberField;
        
        private int sequenticalOfflineLaunchesCountField;
        
        private static AppSettings _instance;
        
        private static Common.Core.Serialization.SettingsSaverBase _settingsSaver;
        
        public AppSettings() {
            this.TrialExpiredShown = false;
            this.TrialActivated = false;
            this.DontShowEducation = false;
        }
        
        [System.Xml.Serialization.XmlElementAttribute()]
        public bool DontShowEducation {
            get {
                return this.dontShowEducationField;
            }
            set {
                this.dontShowEducationField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute()]
        public string LastActivatedKey {
            get {
                return this.lastActivatedKeyField;
            }
            set {
                this.lastActivatedKeyField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute()]
        public bool TrialExpiredShown {
            get {
                return this.trialExpiredShownField;
            }
            set {
                this.trialExpiredShownField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute()]
        public bool TrialActivated {
            get {
                return this.trialActivatedField;
            }
            set {
                this.trialActivatedField = value;
            }
        }
        
        /// <summary>
        /// Ignored by the serializer so the time is written once, as the string form below.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public System.Nullable<System.DateTime> LastLaunchTimeValue {
            get {
                return this.lastLaunchTimeField;
            }
            set {
                this.lastLaunchTimeField = value;
            }
        }
        
        /// <summary>
        /// The getter uses the sortable "s" pattern, yyyy-MM-ddTHH:mm:ss, which drops fractional
        /// seconds and any time-zone offset, so a round trip loses both. The setter parses with
        /// DateTime.TryParse under the current culture. Text that fails to parse becomes null
        /// instead of throwing, so one bad element quietly clears the value.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("LastLaunchTime")]
        public string LastLaunchTime {
            get {
                if ((this.lastLaunchTimeField == null)) {
                    return null;
                }
                return this.lastLaunchTimeField.Value.ToString("s");
            }
            set {
                if ((value == null)) {
                    this.lastLaunchTimeField = null;
                }
                else {
                    System.DateTime parseResult;
                    if (DateTime.TryParse(value, out parseResult)) {
                        this.lastLaunchTimeField = parseResult;
                    }
                    else {
                        this.lastLaunchTimeField = null;
                    }
                }
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public System.Nullable<System.DateTime> LastUpdateCheckTimeValue {
            get {
                return this.lastUpdateCheckTimeField;
            }
            set {
                this.lastUpdateCheckTimeField = value;
            }
        }
        
        /// <summary>
        /// Same text round trip as LastLaunchTime: sortable pattern out, culture-dependent TryParse
        /// in, and unparsable text becomes null.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("LastUpdateCheckTime")]
        public string LastUpdateCheckTime {
            get {
                if ((this.lastUpdateCheckTimeField == null)) {
                    return null;
                }
                return this.lastUpdateCheckTimeField.Value.ToString("s");
            }
            set {
                if ((value == null)) {
                    this.lastUpdateCheckTimeField = null;
                }
                else {
                    System.DateTime result;
                    if (DateTime.TryParse(value, out result)) {
                        this.lastUpdateCheckTimeField = result;
                    }
                    else {
                        this.lastUpdateCheckTimeField = null;
                    }
                }
            }
        }
        
        /// <summary>
        /// Typed value behind the ProgramVersion text element; XmlSerializer cannot write
        /// System.Version directly.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public System.Version ProgramVersionValue {
            get {
                return this.programVersionField;
            }
            set {
                this.programVersionField = value;
            }
        }
        
        /// <summary>
        /// Version.ToString writes only the components that were set, so 1.2.3 stays 1.2.3. The
        /// Version string constructor needs two to four numeric parts: "1" or "1.x" throws, and the
        /// catch turns any such failure into null.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("ProgramVersion")]
        public string ProgramVersion {
            get {
                if ((this.programVersionField != null)) {
                    return this.programVersionField.ToString();
                }
                return null;
            }
            set {
                if ((value == null)) {
                    this.programVersionField = null;
                }
                else {
                    try {
                        this.programVersionField = new Version(value);
                    }
                    catch {
                        this.programVersionField = null;
                    }
                }
            }
        }
        
        /// <summary>
        /// An int that reads back as 0 when the element is missing.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute()]
        public int ProgramRunNumber {
            get {
                return this.programRunNumberField;
            }
            set {
                this.programRunNumberField = value;
            }
        }
        
        /// <summary>
        /// Also 0 when the element is missing. Nothing in this class changes it; callers set and
        /// save it.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute()]
        public int SequenticalOfflineLaunchesCount {
            get {
                return this.sequenticalOfflineLaunchesCountField;
            }
            set {
                this.sequenticalOfflineLaunchesCountField = value;
            }
        }
        
        /// <summary>
        /// Works the same way as DeviceStore.Load, but with AppSettings' own static saver and
        /// cache. Passing a different saver discards the cached settings and reads them again. A
        /// null result from LoadSettings is cached as null, so the next call retries.
        /// </summary>
        public static AppSettings Load(Common.Core.Serialization.SettingsSaverBase settingsSaver = null) {
            if ((settingsSaver == null)) {
                settingsSaver = AppSettings._settingsSaver;
            }
            if ((settingsSaver != null)) {
                // Compares saver references, so a new saver object of the same kind still forces a
                // reload.
                if (((settingsSaver != AppSettings._settingsSaver) 
                            || (AppSettings._instance == null))) {
                    AppSettings._settingsSaver = settingsSaver;
                    AppSettings._instance = (settingsSaver.LoadSettings(typeof(AppSettings), null) as AppSettings);
                }
            }
            return AppSettings._instance;
        }
        
        public static Common.Core.Serialization.SettingsSaverBase SettingsSaver {
            get {
                return AppSettings._settingsSaver;
            }
            set {
                AppSettings._settingsSaver = value;
            }
        }
        
        /// <summary>
        /// Caches this object before checking for a saver. It returns false without writing when
        /// neither the argument nor the static saver is set.
        /// </summary>
        public bool Save(Common.Core.Serialization.SettingsSaverBase settingsSaver = null) {
            if ((settingsSaver == null)) {
                settingsSaver = AppSettings._settingsSaver;
            }
            AppSettings._instance = this;
            if ((settingsSaver != null)) {
                AppSettings._settingsSaver = settingsSaver;
                return settingsSaver.SaveSettings(this, null);
            }
            return false;
        }
    }
}
