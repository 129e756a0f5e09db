/*
 * Lists the machine's processors through WMI: the static GetInstances asks the class for all its
 * instances and passes them to ProcessorCollection, whose enumerator wraps each in a Processor
 * only as it is reached. A Processor keeps its one object and reads a property from it on every
 * access, turning numbers with System.Convert and casting codes to ArchitectureValues,
 * FamilyValues or UpgradeMethodValues. A code with no member in its enum still casts and prints as
 * its number. A property the instance lacks raises ManagementException on the read that touches
 * it, so each getter can fail on its own while the others still work.
 */
using System.Collections;
using System.Management;

namespace Elvilix.Agent.ROOT.CIMV2 {

    // Win32_Processor, as the managed-class generator writes it, with only the members that
    // Program reads.
    // System.Convert turns a null value into 0, so a numeric property with no value reads
    // as 0.
    public class Processor {

        /// <summary>
        /// Joined with CreatedClassName by a colon into root\CIMV2:Win32_Processor, which is the
        /// path GetInstances opens.
        /// </summary>
        private static string CreatedWmiNamespace = "root\\CIMV2";

        private static string CreatedClassName = "Win32_Processor";

        /// <summary>
        /// The single instance this wrapper reads, set once by the constructor.
        /// </summary>
        private ManagementObject curObj;

        /// <summary>
        /// Takes the object as given; ProcessorCollection's enumerator calls this once per
        /// instance.
        /// </summary>
        public Processor(ManagementObject theObject) {
            this.curObj = theObject;
        }

        /// <summary>
        /// Each call builds a new ManagementClass and asks it for all instances anew, so nothing is
        /// kept between calls.
        /// </summary>
        public static ProcessorCollection GetInstances() {
            ManagementClass clsObject = new ManagementClass(CreatedWmiNamespace + ":" + CreatedClassName);
            return new ProcessorCollection(clsObject.GetInstances());
        }

        public ushort AddressWidth {
            get {
                // Convert.ToUInt16 throws OverflowException below 0 or above 65535; the tests hold
                // 64 and 32, which the report shows as 64 bits and 32 bits.
                return System.Convert.ToUInt16(this.curObj["AddressWidth"]);
            }
        }

        public ArchitectureValues Architecture {
            get {
                // Code 9 is x64 and 0 is x86. A null value also reads as 0, so a missing
                // architecture shows as x86 and cannot be told apart from a real one.
                return ((ArchitectureValues)(System.Convert.ToInt32(this.curObj["Architecture"])));
            }
        }

        public FamilyValues Family {
            get {
                // The tests' 198 and 205 map to members by value. A null value reads as 0, which
                // has no member because the enum starts at 1, so it prints as 0.
                return ((FamilyValues)(System.Convert.ToInt32(this.curObj["Family"])));
            }
        }

        public uint L2CacheSize {
            get {
                // The raw number, with no unit change: the tests' 2048 is shown as 2 MB, so it
                // counts kilobytes.
                return System.Convert.ToUInt32(this.curObj["L2CacheSize"]);
            }
        }

        public uint L3CacheSize {
            get {
                // Same unit as L2CacheSize: the tests' 8192 and 4096 become 8 MB and 4 MB.
                return System.Convert.ToUInt32(this.curObj["L3CacheSize"]);
            }
        }

        public string Manufacturer {
            get {
                return ((string)(this.curObj["Manufacturer"]));
            }
        }

        public uint NumberOfCores {
            get {
                // When the instance has no NumberOfCores at all, the indexer raises
                // ManagementException before Convert runs; only a present but empty value reads as
                // 0. The tests expect that case to drop just this one report line and to store 0
                // in the XML.
                return System.Convert.ToUInt32(this.curObj["NumberOfCores"]);
            }
        }

        public uint NumberOfLogicalProcessors {
            get {
                // Read separately from NumberOfCores, so it still works when the core count is
                // missing; the tests expect 8 and 2.
                return System.Convert.ToUInt32(this.curObj["NumberOfLogicalProcessors"]);
            }
        }

        public UpgradeMethodValues UpgradeMethod {
            get {
                // Every code from 1 to 60 has a member: 4 is ZIF_Socket and 50 is Socket_LGA1151.
                // A null value reads as 0, which has no member, and prints as 0.
                return ((UpgradeMethodValues)(System.Convert.ToInt32(this.curObj["UpgradeMethod"])));
            }
        }

        /// <summary>
        /// The values are not contiguous: gaps at 4, 7, 8, 10 and 11 leave those codes unnamed.
        /// </summary>
        public enum ArchitectureValues {

            x86 = 0,

            MIPS = 1,

            Alpha = 2,

            PowerPC = 3,

            /// <summary>
            /// Value 4, just above, has no member.
            /// </summary>
            ARM = 5,

            ia64 = 6,

            /// <summary>
            /// Values 7 and 8 have no members.
            /// </summary>
            x64 = 9,

            /// <summary>
            /// Values 10 and 11 have no members; 12 is the highest.
            /// </summary>
            ARM64 = 12,
        }

        /// <summary>
        /// Values run from 1 to 65535 with many gaps; a code in a gap, such as 22, casts without
        /// error and prints as 22.
        /// </summary>
        public enum FamilyValues {

            Other = 1,

            Unknown = 2,

            Val_8086 = 3,

            Val_80286 = 4,

            Val_80386 = 5,

            Val_80486 = 6,

            Val_8087 = 7,

            Val_80287 = 8,

            Val_80387 = 9,

            Val_80487 = 10,

            Pentium_R_brand = 11,

            Pentium_R_Pro = 12,

            Pentium_R_II = 13,

            Pentium_R_processor_with_MMX_TM_technology = 14,

            Celeron_TM_ = 15,

            Pentium_R_II_Xeon_TM_ = 16,

            Pentium_R_III = 17,

            M1_Family = 18,

            M2_Family = 19,

            Intel_R_Celeron_R_M_processor = 20,

            Intel_R_Pentium_R_4_HT_processor = 21,

            /// <summary>
            /// 22 and 23 have no members.
            /// </summary>
            K5_Family = 24,

            K6_Family = 25,

            K6_2 = 26,

            K6_3 = 27,

            AMD_Athlon_TM_Processor_Family = 28,

            AMD_R_Duron_TM_Processor = 29,

            AMD29000_Family = 30,

            K6_2_ = 31,

            Power_PC_Family = 32,

            Power_PC_601 = 33,

            Power_PC_603 = 34,

            Power_PC_603_ = 35,

            Power_PC_604 = 36,

            Power_PC_620 = 37,

            Power_PC_X704 = 38,

            Power_PC_750 = 39,

            Intel_R_Core_TM_Duo_processor = 40,

            Intel_R_Core_TM_Duo_mobile_processor = 41,

            Intel_R_Core_TM_Solo_mobile_processor = 42,

            Intel_R_Atom_TM_processor = 43,

            /// <summary>
            /// 44 to 47 have no members.
            /// </summary>
            Alpha_Family = 48,

            Alpha_21064 = 49,

            Alpha_21066 = 50,

            Alpha_21164 = 51,

            Alpha_21164PC = 52,

            Alpha_21164a = 53,

            Alpha_21264 = 54,

            Alpha_21364 = 55,

            AMD_Turion_TM_II_Ultra_Dual_Core_Mobile_M_Processor_Family = 56,

            AMD_Turion_TM_II_Dual_Core_Mobile_M_Processor_Family = 57,

            AMD_Athlon_TM_II_Dual_Core_Mobile_M_Processor_Family = 58,

            AMD_Opteron_TM_6100_Series_Processor = 59,

            AMD_Opteron_TM_4100_Series_Processor = 60,

            /// <summary>
            /// 61 to 63 have no members.
            /// </summary>
            MIPS_Family = 64,

            MIPS_R4000 = 65,

            MIPS_R4200 = 66,

            MIPS_R4400 = 67,

            MIPS_R4600 = 68,

            MIPS_R10000 = 69,

            /// <summary>
            /// 70 to 79 have no members.
            /// </summary>
            SPARC_Family = 80,

            SuperSPARC = 81,

            microSPARC_II = 82,

            microSPARC_IIep = 83,

            UltraSPARC = 84,

            UltraSPARC_II = 85,

            UltraSPARC_IIi = 86,

            UltraSPARC_III = 87,

            UltraSPARC_IIIi = 88,

            /// <summary>
            /// 89 to 95 have no members.
            /// </summary>
            Val_68040 = 96,

            Val_68xxx_Family = 97,

            Val_68000 = 98,

            Val_68010 = 99,

            Val_68020 = 100,

            Val_68030 = 101,

            /// <summary>
            /// 102 to 111 have no members.
            /// </summary>
            Hobbit_Family = 112,

            /// <summary>
            /// 113 to 119 have no members.
            /// </summary>
            Crusoe_TM_TM5000_Family = 120,

            Crusoe_TM_TM3000_Family = 121,

            Efficeon_TM_TM8000_Family = 122,

            /// <summary>
            /// 123 to 127 have no members.
            /// </summary>
            Weitek = 128,

            /// <summary>
            /// 129 has no member.
            /// </summary>
            Itanium_TM_Processor = 130,

            AMD_Athlon_TM_64_Processor_Family = 131,

            AMD_Opteron_TM_Processor_Family = 132,

            AMD_Sempron_TM_Processor_Family = 133,

            AMD_Turion_TM_64_Mobile_Technology = 134,

            Dual_Core_AMD_Opteron_TM_Processor_Family = 135,

            AMD_Athlon_TM_64_X2_Dual_Core_Processor_Family = 136,

            AMD_Turion_TM_64_X2_Mobile_Technology = 137,

            Quad_Core_AMD_Opteron_TM_Processor_Family = 138,

            Third_Generation_AMD_Opteron_TM_Processor_Family = 139,

            AMD_Phenom_TM_FX_Quad_Core_Processor_Family = 140,

            AMD_Phenom_TM_X4_Quad_Core_Processor_Family = 141,

            AMD_Phenom_TM_X2_Dual_Core_Processor_Family = 142,

            AMD_Athlon_TM_X2_Dual_Core_Processor_Family = 143,

            PA_RISC_Family = 144,

            PA_RISC_8500 = 145,

            PA_RISC_8000 = 146,

            PA_RISC_7300LC = 147,

            PA_RISC_7200 = 148,

            PA_RISC_7100LC = 149,

            PA_RISC_7100 = 150,

            /// <summary>
            /// 151 to 159 have no members.
            /// </summary>
            V30_Family = 160,

            Quad_Core_Intel_R_Xeon_R_processor_3200_Series = 161,

            Dual_Core_Intel_R_Xeon_R_processor_3000_Series = 162,

            Quad_Core_Intel_R_Xeon_R_processor_5300_Series = 163,

            Dual_Core_Intel_R_Xeon_R_processor_5100_Series = 164,

            Dual_Core_Intel_R_Xeon_R_processor_5000_Series = 165,

            Dual_Core_Intel_R_Xeon_R_processor_LV = 166,

            Dual_Core_Intel_R_Xeon_R_processor_ULV = 167,

            Dual_Core_Intel_R_Xeon_R_processor_7100_Series = 168,

            Quad_Core_Intel_R_Xeon_R_processor_5400_Series = 169,

            Quad_Core_Intel_R_Xeon_R_processor = 170,

            Dual_Core_Intel_R_Xeon_R_processor_5200_Series = 171,

            Dual_Core_Intel_R_Xeon_R_processor_7200_Series = 172,

            Quad_Core_Intel_R_Xeon_R_processor_7300_Series = 173,

            Quad_Core_Intel_R_Xeon_R_processor_7400_Series = 174,

            Multi_Core_Intel_R_Xeon_R_processor_7400_Series = 175,

            Pentium_R_III_Xeon_TM_ = 176,

            Pentium_R_III_Processor_with_Intel_R_SpeedStep_TM_Technology = 177,

            Pentium_R_4 = 178,

            Intel_R_Xeon_TM_ = 179,

            AS400_Family = 180,

            Intel_R_Xeon_TM_processor_MP = 181,

            AMD_Athlon_TM_XP_Family = 182,

            AMD_Athlon_TM_MP_Family = 183,

            Intel_R_Itanium_R_2 = 184,

            Intel_R_Pentium_R_M_processor = 185,

            Intel_R_Celeron_R_D_processor = 186,

            Intel_R_Pentium_R_D_processor = 187,

            Intel_R_Pentium_R_Processor_Extreme_Edition = 188,

            Intel_R_Core_TM_Solo_Processor = 189,

            K7 = 190,

            Intel_R_Core_TM_2_Duo_Processor = 191,

            Intel_R_Core_TM_2_Solo_processor = 192,

            Intel_R_Core_TM_2_Extreme_processor = 193,

            Intel_R_Core_TM_2_Quad_processor = 194,

            Intel_R_Core_TM_2_Extreme_mobile_processor = 195,

            Intel_R_Core_TM_2_Duo_mobile_processor = 196,

            Intel_R_Core_TM_2_Solo_mobile_processor = 197,

            Intel_R_Core_TM_i7_processor = 198,

            Dual_Core_Intel_R_Celeron_R_Processor = 199,

            S_390_and_zSeries_Family = 200,

            ESA_390_G4 = 201,

            ESA_390_G5 = 202,

            ESA_390_G6 = 203,

            z_Architectur_base = 204,

            Intel_R_Core_TM_i5_processor = 205,

            Intel_R_Core_TM_i3_processor = 206,

            /// <summary>
            /// 207 to 209 have no members.
            /// </summary>
            VIA_C7_TM_M_Processor_Family = 210,

            VIA_C7_TM_D_Processor_Family = 211,

            VIA_C7_TM_Processor_Family = 212,

            VIA_Eden_TM_Processor_Family = 213,

            Multi_Core_Intel_R_Xeon_R_processor = 214,

            Dual_Core_Intel_R_Xeon_R_processor_3xxx_Series = 215,

            Quad_Core_Intel_R_Xeon_R_processor_3xxx_Series = 216,

            VIA_Nano_TM_Processor_Family = 217,

            Dual_Core_Intel_R_Xeon_R_processor_5xxx_Series = 218,

            Quad_Core_Intel_R_Xeon_R_processor_5xxx_Series = 219,

            Dual_Core_Intel_R_Xeon_R_processor_7xxx_Series = 220,

            Quad_Core_Intel_R_Xeon_R_processor_7xxx_Series = 221,

            Multi_Core_Intel_R_Xeon_R_processor_7xxx_Series = 222,

            Multi_Core_Intel_R_Xeon_R_processor_3400_Series = 223,

            /// <summary>
            /// 224 to 227 have no members.
            /// </summary>
            AMD_Opteron_TM_3000_Series_Processor = 228,

            AMD_Sempron_TM_II_Processor_Family = 229,

            Embedded_AMD_Opteron_TM_Quad_Core_Processor_Family = 230,

            AMD_Phenom_TM_Triple_Core_Processor_Family = 231,

            AMD_Turion_TM_Ultra_Dual_Core_Mobile_Processor_Family = 232,

            AMD_Turion_TM_Dual_Core_Mobile_Processor_Family = 233,

            AMD_Athlon_TM_Dual_Core_Processor_Family = 234,

            AMD_Sempron_TM_SI_Processor_Family = 235,

            AMD_Phenom_TM_II_Processor_Family = 236,

            AMD_Athlon_TM_II_Processor_Family = 237,

            Six_Core_AMD_Opteron_TM_Processor_Family = 238,

            AMD_Sempron_TM_M_Processor_Family = 239,

            /// <summary>
            /// 240 to 249 have no members.
            /// </summary>
            i860 = 250,

            i960 = 251,

            /// <summary>
            /// 252 and 253 have no members.
            /// </summary>
            Reserved_SMBIOS_Extension_ = 254,

            Reserved_Un_initialized_Flash_Content_Lo_ = 255,

            /// <summary>
            /// From here on, values exceed 255, which the int-based enum holds without trouble; 256
            /// to 259 have no members.
            /// </summary>
            SH_3 = 260,

            SH_4 = 261,

            ARM = 280,

            StrongARM = 281,

            Val_6x86 = 300,

            MediaGX = 301,

            MII = 302,

            WinChip = 320,

            DSP = 350,

            Video_Processor = 500,

            /// <summary>
            /// No member is defined between 500 and this value; this one and the next are the two
            /// highest.
            /// </summary>
            Reserved_For_Future_Special_Purpose_Assignment_ = 65534,

            Reserved_Un_initialized_Flash_Content_Hi_ = 65535,
        }

        /// <summary>
        /// Contiguous from 1 to 60 with no gaps; 0, which a null value reads as, has no member.
        /// </summary>
        public enum UpgradeMethodValues {

            /// <summary>
            /// Other and Unknown share names and values with FamilyValues 1 and 2; the enums stay
            /// separate, so a value prints by the one it is cast to.
            /// </summary>
            Other = 1,

            Unknown = 2,

            Daughter_Board = 3,

            ZIF_Socket = 4,

            Replacement_Piggy_Back = 5,

            None = 6,

            LIF_Socket = 7,

            Slot_1 = 8,

            Slot_2 = 9,

            Val_370_Pin_Socket = 10,

            Slot_A = 11,

            Slot_M = 12,

            Socket_423 = 13,

            Socket_A_Socket_462_ = 14,

            Socket_478 = 15,

            Socket_754 = 16,

            Socket_940 = 17,

            Socket_939 = 18,

            Socket_mPGA604 = 19,

            Socket_LGA771 = 20,

            Socket_LGA775 = 21,

            Socket_S1 = 22,

            Socket_AM2 = 23,

            Socket_F_1207_ = 24,

            Socket_LGA1366 = 25,

            Socket_G34 = 26,

            Socket_AM3 = 27,

            Socket_C32 = 28,

            Socket_LGA1156 = 29,

            Socket_LGA1567 = 30,

            Socket_PGA988A = 31,

            Socket_BGA1288 = 32,

            rPGA988B = 33,

            BGA1023 = 34,

            BGA1224 = 35,

            LGA1155 = 36,

            LGA1356 = 37,

            LGA2011 = 38,

            Socket_FS1 = 39,

            Socket_FS2 = 40,

            Socket_FM1 = 41,

            Socket_FM2 = 42,

            Socket_LGA2011_3 = 43,

            Socket_LGA1356_3 = 44,

            Socket_LGA1150 = 45,

            Socket_BGA1168 = 46,

            Socket_BGA1234 = 47,

            Socket_BGA1364 = 48,

            Socket_AM4 = 49,

            Socket_LGA1151 = 50,

            Socket_BGA1356 = 51,

            Socket_BGA1440 = 52,

            Socket_BGA1515 = 53,

            Socket_LGA3647_1 = 54,

            Socket_SP3 = 55,

            Socket_SP3r2 = 56,

            Socket_LGA2066 = 57,

            Socket_BGA1392 = 58,

            Socket_BGA1510 = 59,

            Socket_BGA1528 = 60,
        }

        // Enumerates the instances of the class, each wrapped in a Processor, in WMI's order.
        public class ProcessorCollection {

            /// <summary>
            /// The instances returned by one GetInstances call, held for the life of the wrapper.
            /// </summary>
            private ManagementObjectCollection privColObj;

            public ProcessorCollection(ManagementObjectCollection objCollection) {
                this.privColObj = objCollection;
            }

            public int Count {
                get {
                    return this.privColObj.Count;
                }
            }

            /// <summary>
            /// The class does not implement IEnumerable, yet foreach finds this public
            /// GetEnumerator by pattern. The iterator is lazy and makes a new Processor for each
            /// element on every pass. Elements come out typed as object, so a foreach needs an
            /// explicit Processor loop variable, which casts each one.
            /// </summary>
            public IEnumerator GetEnumerator() {
                foreach (ManagementObject obj in this.privColObj) {
                    yield return new Processor(obj);
                }
            }
        }
    }
}
