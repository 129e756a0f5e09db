/*
 * Exposes the assembly's embedded string resources as static read-only properties, with one
 * property per resource key. The first property read creates a single ResourceManager, and every
 * later read reuses it. Each getter passes its key and an optional culture override to that
 * manager. The override is shared by the whole process. No call order is required, and until
 * Culture is set, lookups follow the calling thread's UI culture.
 */
namespace ObteBex {
/// <summary>
///   Klase za preverjanje vira, s tipom, ki uporablja močno označitev itd.
/// </summary>
[global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "2.0.0.0")]
[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
internal class Resources {
    /// <summary>
    /// Shared by every getter. It stays null until the first ResourceManager read, then holds the
    /// manager that later reads return.
    /// </summary>
    private static global::System.Resources.ResourceManager resourceMan;
    /// <summary>
    /// Null by default, which GetString treats as the calling thread's CurrentUICulture. Because
    /// the field is static, a non-null value overrides the culture for every thread.
    /// </summary>
    private static global::System.Globalization.CultureInfo resourceCulture;
    /// <summary>
    /// Instances carry no state and every member is static, so callers use the class name and never
    /// need an object.
    /// </summary>
    internal Resources() {
    }
    /// <summary>
    ///   Vrne predpomnjeni primerek razreda ResourceManager, ki ga uporablja ta razred.
    /// </summary>
    [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
    internal static global::System.Resources.ResourceManager ResourceManager {
        get {
            // ReferenceEquals tests for null by identity, so an overloaded equality operator
            // cannot change the result. Two threads arriving here together may each construct a
            // manager. The later assignment is kept, and either instance resolves the same
            // embedded resources.
            if (object.ReferenceEquals(resourceMan, null)) {
                // The base name must equal the embedded .resources name (root namespace plus file
                // name); if the project namespace or the .resx file is renamed, every getter below
                // throws MissingManifestResourceException.
                global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("ObteBex.Resources", typeof(Resources).Assembly);
                resourceMan = temp;
            }
            return resourceMan;
        }
    }
    
    /// <summary>
    ///   Preglasi lastnost CurrentUICulture trenutnega niti pri preverjanju vira s to
    ///   močno tipiziran razred vira.
    /// </summary>
    [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
    internal static global::System.Globalization.CultureInfo Culture {
        get {
            return resourceCulture;
        }
        // Setting a value changes the culture for all later reads from every getter, and setting
        // null goes back to each thread's UI culture. For example, with Culture set to sl-SI, a
        // read tries the sl-SI satellite, then sl, then the neutral resources in the main
        // assembly.
        set {
            resourceCulture = value;
        }
    }
    
    internal static string AddressWidth {
        get {
            // Each getter looks the value up on every read instead of caching it, so a change to
            // Culture applies on the next read. GetString returns null when none of the cultures
            // it tries holds the key, so callers can receive null.
            return ResourceManager.GetString("AddressWidth", resourceCulture);
        }
    }
    
    internal static string AdminPasswordStatus {
        get {
            return ResourceManager.GetString("AdminPasswordStatus", resourceCulture);
        }
    }
    
    internal static string Architecture {
        get {
            return ResourceManager.GetString("Architecture", resourceCulture);
        }
    }
    
    internal static string Bit {
        get {
            return ResourceManager.GetString("Bit", resourceCulture);
        }
    }
    
    internal static string Caption {
        get {
            return ResourceManager.GetString("Caption", resourceCulture);
        }
    }
    
    internal static string ComputerName {
        get {
            return ResourceManager.GetString("ComputerName", resourceCulture);
        }
    }
    
    internal static string CountryCode {
        get {
            return ResourceManager.GetString("CountryCode", resourceCulture);
        }
    }
    
    internal static string CsdVersion {
        get {
            return ResourceManager.GetString("CsdVersion", resourceCulture);
        }
    }

    internal static string DiskName {
        get {
            return ResourceManager.GetString("DiskName", resourceCulture);
        }
    }

    internal static string DiskSize {
        get {
            return ResourceManager.GetString("DiskSize", resourceCulture);
        }
    }

    internal static string Domain {
        get {
            return ResourceManager.GetString("Domain", resourceCulture);
        }
    }

    internal static string DomainRole {
        get {
            return ResourceManager.GetString("DomainRole", resourceCulture);
        }
    }

    internal static string DriveType {
        get {
            return ResourceManager.GetString("DriveType", resourceCulture);
        }
    }

    internal static string Family {
        get {
            return ResourceManager.GetString("Family", resourceCulture);
        }
    }

    internal static string FileSystem {
        get {
            return ResourceManager.GetString("FileSystem", resourceCulture);
        }
    }

    internal static string FreePhysicalMemory {
        get {
            return ResourceManager.GetString("FreePhysicalMemory", resourceCulture);
        }
    }

    internal static string FreeSpace {
        get {
            return ResourceManager.GetString("FreeSpace", resourceCulture);
        }
    }

    internal static string FreeVirtualMemory {
        get {
            return ResourceManager.GetString("FreeVirtualMemory", resourceCulture);
        }
    }

    internal static string InstallDate {
        get {
            return ResourceManager.GetString("InstallDate", resourceCulture);
        }
    }

    internal static string InstallLocation {
        get {
            return ResourceManager.GetString("InstallLocation", resourceCulture);
        }
    }

    internal static string L2CacheSize {
        get {
            return ResourceManager.GetString("L2CacheSize", resourceCulture);
        }
    }

    internal static string L3CacheSize {
        get {
            return ResourceManager.GetString("L3CacheSize", resourceCulture);
        }
    }
    
    internal static string Language {
        get {
            return ResourceManager.GetString("Language", resourceCulture);
        }
    }
    
    internal static string LastBootUpTime {
        get {
            return ResourceManager.GetString("LastBootUpTime", resourceCulture);
        }
    }
    
    /// <summary>
    /// The key literal must match the resource name exactly as spelled here. Lookup is
    /// case-sensitive unless the manager's IgnoreCase is set, so a mismatch gives null at run time
    /// rather than a build error.
    /// </summary>
    internal static string LocalDataTime {
        get {
            return ResourceManager.GetString("LocalDataTime", resourceCulture);
        }
    }
    
    internal static string Manufacturer {
        get {
            return ResourceManager.GetString("Manufacturer", resourceCulture);
        }
    }

    internal static string Mb {
        get {
            return ResourceManager.GetString("Mb", resourceCulture);
        }
    }

    internal static string MediaType {
        get {
            return ResourceManager.GetString("MediaType", resourceCulture);
        }
    }

    internal static string Memory {
        get {
            return ResourceManager.GetString("Memory", resourceCulture);
        }
    }
    
    internal static string Model {
        get {
            return ResourceManager.GetString("Model", resourceCulture);
        }
    }
    
    internal static string Name {
        get {
            return ResourceManager.GetString("Name", resourceCulture);
        }
    }
    
    internal static string NumberOfCores {
        get {
            return ResourceManager.GetString("NumberOfCores", resourceCulture);
        }
    }
    
    internal static string NumberOfLogicalProcessors {
        get {
            return ResourceManager.GetString("NumberOfLogicalProcessors", resourceCulture);
        }
    }
    
    internal static string NumberOfProcessors {
        get {
            return ResourceManager.GetString("NumberOfProcessors", resourceCulture);
        }
    }
    
    internal static string NumberOfUsers {
        get {
            return ResourceManager.GetString("NumberOfUsers", resourceCulture);
        }
    }
    
    internal static string OsArchitecture {
        get {
            return ResourceManager.GetString("OsArchitecture", resourceCulture);
        }
    }
    
    internal static string OsLanguage {
        get {
            return ResourceManager.GetString("OsLanguage", resourceCulture);
        }
    }
    
    /// <summary>
    /// The value comes from the satellite or neutral resources at run time. Editing the .resx and
    /// rebuilding changes what this returns without touching the getter.
    /// </summary>
    internal static string PcSystemType {
        get {
            return ResourceManager.GetString("PcSystemType", resourceCulture);
        }
    }

    internal static string SystemDrive {
        get {
            return ResourceManager.GetString("SystemDrive", resourceCulture);
        }
    }
    
    internal static string TimeZoneOffset {
        get {
            return ResourceManager.GetString("TimeZoneOffset", resourceCulture);
        }
    }
    
    internal static string UpgradeMethod {
        get {
            return ResourceManager.GetString("UpgradeMethod", resourceCulture);
        }
    }
    
    internal static string UserName {
        get {
            return ResourceManager.GetString("UserName", resourceCulture);
        }
    }
    
    internal static string Vendor {
        get {
            return ResourceManager.GetString("Vendor", resourceCulture);
        }
    }
    
    internal static string Version {
        get {
            return ResourceManager.GetString("Version", resourceCulture);
        }
    }
    
    internal static string VolumeName {
        get {
            return ResourceManager.GetString("VolumeName", resourceCulture);
        }
    }
    
    /// <summary>
    /// Adding a string to the resource file does not make it reachable through this class until a
    /// getter of the same shape is added. ResourceManager.GetString can still read the new key
    /// directly.
    /// </summary>
    internal static string Workgroup {
        get {
            return ResourceManager.GetString("Workgroup", resourceCulture);
        }
    }
}
}
