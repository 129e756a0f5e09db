/*
 * Runs Program.Main end to end against an XML repository named by WMI_REPOSITORY. Each run writes
 * a repository to a temporary file, points the variable at it, deletes any old Computer.xml,
 * captures the console and calls Main. The test then checks the printed lines, the Computer.xml
 * that Main writes beside its assembly, or the mail a local SmtpListener received. Run restores
 * the console and removes the temporary file whatever happens, and Main must end in
 * InvalidOperationException for a run to pass.
 */
using System;
using System.IO;
using System.Linq;
using System.Xml.Serialization;
using Xunit;

// The tests share the console, the environment and Computer.xml, so they run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Elvilix.Agent.Tests
{
    /// <summary>
    /// Every test goes through Run, so each starts with no Computer.xml and its own repository.
    /// </summary>
    public class ProgramTests
    {
        /// <summary>
        /// A repository for the WMI stand-in: a workgroup member with two processors, two disks
        /// and two products. The first processor's cores can be left out, as on a Windows version
        /// that lacks the property.
        /// </summary>
        static string Repository(bool partOfDomain = false, bool firstProcessorCores = true)
        {
            // The raw string has one $, so only the two parenthesised holes are interpolated and
            // everything else, backslashes included, is literal. Empty elements such as CSDVersion
            // and the second InstallLocation read as null.
            return $"""
                <CIMV2>
                  <Win32_ComputerSystem>
                    <Name>PC01</Name><Manufacturer>Contoso</Manufacturer><Model>Desk 500</Model>
                    <PCSystemType>2</PCSystemType><NumberOfProcessors>2</NumberOfProcessors>
                    <NumberOfLogicalProcessors>8</NumberOfLogicalProcessors>
                    <TotalPhysicalMemory>8589934592</TotalPhysicalMemory><CurrentTimeZone>60</CurrentTimeZone>
                    <DNSHostName>pc01</DNSHostName><PartOfDomain>{(partOfDomain ? "true" : "false")}</PartOfDomain>
                    <Domain>corp.example</Domain><DomainRole>1</DomainRole><Workgroup>OFICINA</Workgroup>
                    <UserName>PC01\maria</UserName><AdminPasswordStatus>1</AdminPasswordStatus>
                  </Win32_ComputerSystem>
                  <Win32_Processor>
                    <AddressWidth>64</AddressWidth><Architecture>9</Architecture><Family>198</Family>
                    <L2CacheSize>2048</L2CacheSize><L3CacheSize>8192</L3CacheSize><Manufacturer>GenuineIntel</Manufacturer>
                    {(firstProcessorCores ? "<NumberOfCores>4</NumberOfCores>" : "")}
                    <NumberOfLogicalProcessors>8</NumberOfLogicalProcessors><UpgradeMethod>50</UpgradeMethod>
                  </Win32_Processor>
                  <Win32_Processor>
                    <AddressWidth>32</AddressWidth><Architecture>0</Architecture><Family>205</Family>
                    <L2CacheSize>1024</L2CacheSize><L3CacheSize>4096</L3CacheSize><Manufacturer>AuthenticAMD</Manufacturer>
                    <NumberOfCores>2</NumberOfCores><NumberOfLogicalProcessors>2</NumberOfLogicalProcessors>
                    <UpgradeMethod>4</UpgradeMethod>
                  </Win32_Processor>
                  <Win32_LogicalDisk>
                    <Name>C:</Name><FileSystem>NTFS</FileSystem><VolumeName>Sistema</VolumeName>
                    <Size>107374182400</Size><FreeSpace>53687091200</FreeSpace><DriveType>3</DriveType><MediaType>12</MediaType>
                  </Win32_LogicalDisk>
                  <Win32_LogicalDisk>
                    <Name>E:</Name><FileSystem>FAT32</FileSystem><VolumeName>PEN</VolumeName>
                    <Size>16106127360</Size><FreeSpace>1073741824</FreeSpace><DriveType>2</DriveType><MediaType>11</MediaType>
                  </Win32_LogicalDisk>
                  <Win32_OperatingSystem>
                    <Manufacturer>Microsoft Corporation</Manufacturer><Caption>Microsoft Windows 10 Pro</Caption>
                    <OSArchitecture>64 bits</OSArchitecture><CSDVersion/><SystemDrive>C:</SystemDrive>
                    <FreePhysicalMemory>2097152</FreePhysicalMemory><FreeVirtualMemory>4194304</FreeVirtualMemory>
                    <CountryCode>351</CountryCode><OSLanguage>2070</OSLanguage>
                    <LastBootUpTime>20261213090000.000000+060</LastBootUpTime>
                    <LocalDateTime>20261213103000.000000+060</LocalDateTime><NumberOfUsers>3</NumberOfUsers>
                  </Win32_OperatingSystem>
                  <Win32_Product>
                    <Vendor>Contoso</Vendor><Name>Contoso Office</Name><Version>16.0.1</Version>
                    <InstallDate>20260301</InstallDate><InstallLocation>C:\Contoso\</InstallLocation><Language>2070</Language>
                  </Win32_Product>
                  <Win32_Product>
                    <Vendor>Fabrikam</Vendor><Name>Fabrikam Reader</Name><Version>4.2</Version>
                    <InstallDate>20260915</InstallDate><InstallLocation/><Language>1033</Language>
                  </Win32_Product>
                </CIMV2>
                """;
        }

        /// <summary>
        /// The directory of the assembly holding Program, where Main writes Computer.xml and the
        /// tests read it back.
        /// </summary>
        static string ComputerXml = Path.Combine(Path.GetDirectoryName(typeof(Program).Assembly.Location), "Computer.xml");

        /// <summary>
        /// Runs Program.Main on the repository and returns what it printed. Main ends waiting for a
        /// key, which throws under the test runner's redirected input once all the work is done.
        /// Without an /smtp: switch of the test's own, mail goes to a closed port on this machine.
        /// </summary>
        static string[] Run(string repository, params string[] args)
        {
            // A fresh temporary file for each run, so one test's repository cannot carry over into
            // another.
            string file = Path.GetTempFileName();
            File.WriteAllText(file, repository);
            // The variable is process-wide, one reason the tests may not run in parallel.
            Environment.SetEnvironmentVariable("WMI_REPOSITORY", file);
            // Deleted first so that the XML checks see only what this run wrote; File.Delete does
            // nothing if the file is absent.
            File.Delete(ComputerXml);
            TextWriter console = Console.Out;
            StringWriter output = new StringWriter();
            // Output is captured from here and restored in the finally block, even when Main or an
            // assertion throws.
            Console.SetOut(output);
            try
            {
                // The check ignores case, so a test passing /SMTP: keeps its own server and no
                // second switch is added.
                if (!args.Any(arg => arg.StartsWith("/smtp:", StringComparison.OrdinalIgnoreCase)))
                {
                    args = args.Append("/smtp:127.0.0.1:" + SmtpListener.ClosedPort()).ToArray();
                }
                // Assert.Throws wants exactly this type, so Main returning, or throwing any other
                // type, fails the run here.
                Assert.Throws<InvalidOperationException>(() => Program.Main(args));
            }
            finally
            {
                Console.SetOut(console);
                // Removed in the finally block, so a failing run leaves no temporary file behind.
                File.Delete(file);
            }
            // The StringWriter ends each WriteLine with Environment.NewLine, so each element is
            // one printed line without its break.
            return output.ToString().Split(Environment.NewLine);
        }

        /// <summary>
        /// Deserializes the file that the last Run left; it throws if Main wrote none.
        /// </summary>
        static Computer ReadComputerXml()
        {
            using (StreamReader reader = new StreamReader(ComputerXml))
            {
                return (Computer)new XmlSerializer(typeof(Computer)).Deserialize(reader);
            }
        }

        [Fact]
        public void ConsoleReportShowsEveryPartWithItsLabel()
        {
            string[] lines = Run(Repository());

            Assert.Contains("Fabricante: Contoso", lines);
            Assert.Contains("Modelo: Desk 500", lines);
            // PCSystemType 2 in the repository names the enum member Mobile.
            Assert.Contains("Tipo de computador: Mobile", lines);
            Assert.Contains("Número de processadores: 2", lines);
            // 8589934592 bytes divided by 1048576 gives 8192.
            Assert.Contains("Memória: 8192 MB", lines);
            Assert.Contains("Nome do computador: pc01", lines);
            Assert.Contains("Grupo de trabalho: OFICINA", lines);
            // PartOfDomain is false here, so neither domain line appears, even though the
            // repository holds a domain.
            Assert.DoesNotContain(lines, line => line.StartsWith("Domínio: ") || line.StartsWith("Função no domínio: "));
            Assert.Contains("Palavra-passe de administrador: Enabled", lines);
            Assert.Contains("Largura do endereço: 64 bits", lines);
            // Lines from both processors appear.
            Assert.Contains("Largura do endereço: 32 bits", lines);
            Assert.Contains("Família: Intel_R_Core_TM_i7_processor", lines);
            // 2048 divided by 1024 gives 2.
            Assert.Contains("Cache L2: 2 MB", lines);
            Assert.Contains("Fabricante: AuthenticAMD", lines);
            // UpgradeMethod 4 of the second processor names ZIF_Socket.
            Assert.Contains("Encaixe: ZIF_Socket", lines);
            Assert.Contains("Disco: C:", lines);
            // The second disk: 16106127360 divided by 1048576 is 15360.
            Assert.Contains("Tamanho do disco: 15360 MB", lines);
            Assert.Contains("Tipo de unidade: Removable_Disk", lines);
            Assert.Contains("Tipo de suporte: Fixed_hard_disk_media", lines);
            Assert.Contains("Sistema operativo: Microsoft Windows 10 Pro", lines);
            // 2097152 divided by 1024 gives 2048.
            Assert.Contains("Memória física livre: 2048 MB", lines);
            Assert.Contains("Número de utilizadores: 3", lines);
            Assert.Contains("Nome: Contoso Office", lines);
            Assert.Contains("Fornecedor: Fabrikam", lines);
            // The second product's empty InstallLocation reads as null and prints as the label
            // alone.
            Assert.Contains("Local de instalação: ", lines);
            Assert.Contains("Ficheiro XML criado com o nome - Computer.xml - !!!", lines);
        }

        [Fact]
        public void DomainMemberReportsDomainAndRoleInsteadOfWorkgroup()
        {
            // Only PartOfDomain changes; every other value is as in the workgroup case.
            string[] lines = Run(Repository(partOfDomain: true));

            Assert.Contains("Domínio: corp.example", lines);
            Assert.Contains("Função no domínio: Member_Workstation", lines);
            Assert.DoesNotContain(lines, line => line.StartsWith("Grupo de trabalho: "));
            Computer computer = ReadComputerXml();
            Assert.Equal("corp.example", computer.ComputerSystemTag.Domain);
            Assert.Equal("Member_Workstation", computer.ComputerSystemTag.DomainRole);
            // The repository still holds OFICINA, yet a domain member leaves Workgroup out of the
            // XML.
            Assert.Null(computer.ComputerSystemTag.Workgroup);
        }

        [Fact]
        public void ComputerXmlBesideTheAssemblyHoldsTheInventoryInOrder()
        {
            Run(Repository());

            Computer computer = ReadComputerXml();
            Assert.Equal("Contoso", computer.ComputerSystemTag.Manufacturer);
            Assert.Equal("8192 MB", computer.ComputerSystemTag.Memory);
            Assert.Equal(8, computer.ComputerSystemTag.NumberOfLogicalProcessors);
            Assert.Equal("OFICINA", computer.ComputerSystemTag.Workgroup);
            // The repository holds corp.example, but a workgroup member leaves Domain out.
            Assert.Null(computer.ComputerSystemTag.Domain);
            // Processors keep the order the repository lists them in.
            Assert.Equal(new[] { "64 bits", "32 bits" }, computer.ProcessorsTag.ProcessorTag.Select(p => p.AddressWidth));
            Assert.Equal(new[] { "x64", "x86" }, computer.ProcessorsTag.ProcessorTag.Select(p => p.Architecture));
            // 8192 and 4096 divided by 1024.
            Assert.Equal(new[] { "8 MB", "4 MB" }, computer.ProcessorsTag.ProcessorTag.Select(p => p.L3CacheSize));
            Assert.Equal(new[] { 4, 2 }, computer.ProcessorsTag.ProcessorTag.Select(p => p.NumberOfCores));
            Assert.Equal(new[] { "C:", "E:" }, computer.LogicalDisksTag.LogicalDiskTag.Select(d => d.DiskName));
            // 107374182400 and 16106127360 divided by 1048576.
            Assert.Equal(new[] { "102400 MB", "15360 MB" }, computer.LogicalDisksTag.LogicalDiskTag.Select(d => d.DiskSize));
            // 53687091200 and 1073741824 divided by 1048576.
            Assert.Equal(new[] { "51200 MB", "1024 MB" }, computer.LogicalDisksTag.LogicalDiskTag.Select(d => d.FreeSpace));
            // 4194304 divided by 1024 gives 4096.
            Assert.Equal("4096 MB", computer.OperatingSystemTag.FreeVirtualMemory);
            Assert.Equal(2070, computer.OperatingSystemTag.OsLanguage);
            // The DMTF time carries its offset from UTC: 09:00 at +60 minutes is 08:00 UTC.
            Assert.Equal(new DateTime(2026, 12, 13, 8, 0, 0), computer.OperatingSystemTag.LastBootUpTime.ToUniversalTime());
            Assert.Equal(new[] { "Contoso Office", "Fabrikam Reader" }, computer.ProductsTag.ProductTag.Select(p => p.Name));
            // Language stays text, so the values compare as strings.
            Assert.Equal(new[] { "2070", "1033" }, computer.ProductsTag.ProductTag.Select(p => p.Language));
        }

        [Fact]
        public void MissingGuardedPropertySkipsOnlyItsLine()
        {
            string[] lines = Run(Repository(firstProcessorCores: false));

            // Only the second processor prints a core count; the first one's missing property
            // drops just that line.
            Assert.Equal(new[] { "Número de núcleos: 2" }, lines.Where(line => line.StartsWith("Número de núcleos: ")));
            // Both processors still print their socket line, so the missing property did not stop
            // the rest of the processor.
            Assert.Equal(2, lines.Count(line => line.StartsWith("Encaixe: ")));
            // Products, reported after the processors, still appear.
            Assert.Contains("Nome: Fabrikam Reader", lines);
            Computer computer = ReadComputerXml();
            // In the XML, the missing core count becomes 0.
            Assert.Equal(new[] { 0, 2 }, computer.ProcessorsTag.ProcessorTag.Select(p => p.NumberOfCores));
            Assert.Equal(new[] { 8, 2 }, computer.ProcessorsTag.ProcessorTag.Select(p => p.NumberOfLogicalProcessors));
        }

        [Fact]
        public void MailsComputerXmlToTheFixedMailbox()
        {
            using SmtpListener server = new SmtpListener();

            // With /SMTP: in capitals, Run's case-insensitive check finds it and adds no second
            // switch.
            string[] lines = Run(Repository(), "/mailfrom:agente@example.org", "/SMTP:127.0.0.1:" + server.Port);

            // No line starts with ERRO, so sending raised no error.
            Assert.DoesNotContain(lines, line => line.StartsWith("ERRO"));
            string message = server.Message;
            Assert.Equal("<agente@example.org>", server.MailFrom);
            // The recipient is fixed and does not come from the arguments.
            Assert.Equal("<inventory@mailhost.example>", server.RcptTo);
            Assert.Contains("Subject: Dados sobre o computador\r\n", message);
            // The attachment is the part named Computer.xml: its base64 body follows its headers.
            string part = message.Split("\r\n--").Single(p => p.Contains("name=Computer.xml"));
            // Skips the part's headers up to the first blank line, four characters for its two
            // CRLFs, then joins the base64 lines.
            string body = part.Substring(part.IndexOf("\r\n\r\n") + 4).Replace("\r\n", "");
            // The decoded attachment must match Computer.xml byte for byte.
            Assert.Equal(File.ReadAllBytes(ComputerXml), Convert.FromBase64String(body));
        }

        [Fact]
        public void SenderThatIsNoAddressPrintsErroAndTheProgramGoesOn()
        {
            // The sender inventario has no @ and so is no mail address.
            string[] lines = Run(Repository(), "/mailfrom:inventario");

            // The reason the message could not be built follows the fixed text.
            string reason = Assert.Throws<FormatException>(() => new System.Net.Mail.MailAddress("inventario")).Message;
            // Taking the reason from MailAddress itself keeps the expected text in step with the
            // runtime's own wording.
            Assert.Contains("ERRO - Não foi possivel enviar o email. " + reason, lines);
            // The failure does not stop Main, which still reaches its closing prompt.
            Assert.Contains("Pressione em qualquer tecla para sair...", lines);
            // Computer.xml, deleted at the start of Run, exists again, so it is written even when
            // the mail fails.
            Assert.True(File.Exists(ComputerXml));
        }
    }
}
