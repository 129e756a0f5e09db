/*
 * Gathers hardware and software facts about the local machine through the System.Management WMI
 * wrapper classes, prints them to the console, saves them as XML and mails the file. Main obtains
 * the computer system, processors, logical disks, operating system and installed products, then
 * walks the same objects twice: first to print labelled lines, then to fill a Computer tree of tag
 * objects that XmlSerializer writes to Computer.xml beside the executable. Properties that may be
 * absent on some systems are read inside their own try blocks, so a ManagementException drops only
 * that one value. SendEmail runs only after the writer is closed, so the attachment can read the
 * finished file.
 */
using ObteBex;
using Elvilix.Agent;
using System;
using System.Management;
using Elvilix.Agent.ROOT.CIMV2;
using System.Globalization;
using System.Net.Mail;
using System.Net;
using System.Reflection;
using System.IO;
using System.Xml.Serialization;

namespace Elvilix.Agent
{
    /// <summary>
    /// Console entry point holding the inventory run and its mail step; it keeps no state between
    /// calls beyond the two size constants.
    /// </summary>
    class Program
    {
        /// <summary>
        /// Divisor for values that are already in kilobytes: a count in KB divided by 1024 gives
        /// whole megabytes, for example 8192 / 1024 = 8.
        /// </summary>
        const int KB = 1024;
        /// <summary>
        /// Divisor for byte counts: 1,048,576 bytes make one megabyte, so 17,179,869,184 / MB =
        /// 16384. Integer division truncates, so 1,500,000 bytes shows as 1.
        /// </summary>
        const int MB = 1024 * 1024;

        /// <summary>
        /// Runs the whole job in a fixed order: gather, print, build the tag tree, write the XML,
        /// then mail it. args only changes the mail sender and server, and any other argument is
        /// ignored.
        /// </summary>
        public static void Main(string[] args)
        {
            // Get Computer System Information.
            ComputerSystem computerSystem = new ComputerSystem(Environment.MachineName);

            // Get Processors Information. 
            Processor.ProcessorCollection processors = Processor.GetInstances();

            // Get Logical Disks Information. 
            LogicalDisk.LogicalDiskCollection logicalDisks = LogicalDisk.GetInstances();

            // Get Operating System Information.
            ROOT.CIMV2.OperatingSystem operatingSystem = new ROOT.CIMV2.OperatingSystem();

            // Get Products Information. 
            Product.ProductCollection products = Product.GetInstances();

            // Print Computer System Information.
            Console.WriteLine(Resources.Manufacturer + computerSystem.Manufacturer);
            Console.WriteLine(Resources.Model + computerSystem.Model);

            // Enum.GetName returns null for a number that has no named member, so an unknown value
            // prints the label alone instead of failing. A ManagementException from reading the
            // property skips the whole line.
            try { Console.WriteLine(Resources.PcSystemType + Enum.GetName(typeof(ComputerSystem.PCSystemTypeValues), computerSystem.PCSystemType)); }
            catch (ManagementException) { }

            Console.WriteLine(Resources.NumberOfProcessors + computerSystem.NumberOfProcessors);

            try { Console.WriteLine(Resources.NumberOfLogicalProcessors + computerSystem.NumberOfLogicalProcessors); }
            catch (ManagementException) { }

            // Integer division by MB turns the byte count into whole megabytes before the Mb label
            // is appended.
            Console.WriteLine(Resources.Memory + Convert.ToString(computerSystem.TotalPhysicalMemory / MB) + Resources.Mb);
            // CurrentTimeZone is taken as minutes from UTC: 60 becomes 01:00:00 and -300 becomes
            // -05:00:00.
            Console.WriteLine(Resources.TimeZoneOffset + Convert.ToString(TimeSpan.FromMinutes(computerSystem.CurrentTimeZone), CultureInfo.CurrentCulture));

            try { Console.WriteLine(Resources.ComputerName + computerSystem.DNSHostName); }
            catch (ManagementException) { }

            // Domain and workgroup are alternatives: a domain member prints its domain and role,
            // and any other machine prints only its workgroup.
            if (computerSystem.PartOfDomain)
            {
                Console.WriteLine(Resources.Domain + computerSystem.Domain);
                Console.WriteLine(Resources.DomainRole + Enum.GetName(typeof(ComputerSystem.DomainRoleValues), computerSystem.DomainRole));
            }
            else
            {
                Console.WriteLine(Resources.Workgroup + computerSystem.Workgroup);
            }

            Console.WriteLine(Resources.UserName + computerSystem.UserName);
            Console.WriteLine(Resources.AdminPasswordStatus + Enum.GetName(typeof(ComputerSystem.AdminPasswordStatusValues), computerSystem.AdminPasswordStatus));

            //  Print Processors Information.
            foreach (Processor processor in processors)
            {
                // A blank line opens each processor's block so several processors stay apart.
                Console.WriteLine();
                Console.WriteLine(Resources.AddressWidth + Convert.ToString(processor.AddressWidth) + Resources.Bit);
                Console.WriteLine(Resources.Architecture + Enum.GetName(typeof(Processor.ArchitectureValues), processor.Architecture));
                Console.WriteLine(Resources.Family + Enum.GetName(typeof(Processor.FamilyValues), processor.Family));
                // L2CacheSize is divided by KB rather than MB because the value is read as
                // kilobytes. 2048 prints as 2 followed by the Mb label, and anything under 1024
                // prints as 0.
                Console.WriteLine(Resources.L2CacheSize + Convert.ToString(processor.L2CacheSize / KB) + Resources.Mb);

                // L3 is guarded separately because the property may be unavailable. On failure
                // only this line is missing, and the loop goes on with the next field.
                try { Console.WriteLine(Resources.L3CacheSize + Convert.ToString(processor.L3CacheSize / KB) + Resources.Mb); }
                catch (ManagementException) { }

                Console.WriteLine(Resources.Manufacturer + processor.Manufacturer);

                try { Console.WriteLine(Resources.NumberOfCores + processor.NumberOfCores); }
                catch (ManagementException) { }

                try { Console.WriteLine(Resources.NumberOfLogicalProcessors + processor.NumberOfLogicalProcessors); }
                catch (ManagementException) { }

                Console.WriteLine(Resources.UpgradeMethod + Enum.GetName(typeof(Processor.UpgradeMethodValues), processor.UpgradeMethod));
            }

            //  Print Logical Disks Information.
            foreach (LogicalDisk logicalDisk in logicalDisks)
            {
                Console.WriteLine();
                Console.WriteLine(Resources.DiskName + logicalDisk.Name);
                Console.WriteLine(Resources.FileSystem + logicalDisk.FileSystem);
                Console.WriteLine(Resources.VolumeName + logicalDisk.VolumeName);
                // Size and FreeSpace are byte counts, so MB applies. For example, 256,060,514,304
                // bytes shows as 244198.
                Console.WriteLine(Resources.DiskSize + Convert.ToString(logicalDisk.Size / MB) + Resources.Mb);
                Console.WriteLine(Resources.FreeSpace + Convert.ToString(logicalDisk.FreeSpace / MB) + Resources.Mb);
                Console.WriteLine(Resources.DriveType + Enum.GetName(typeof(LogicalDisk.DriveTypeValues), logicalDisk.DriveType));
                Console.WriteLine(Resources.MediaType + Enum.GetName(typeof(LogicalDisk.MediaTypeValues), logicalDisk.MediaType));
            }

            // Separates the last disk block from the operating system block.
            Console.WriteLine();

            //  Print Operating System Information.
            try { Console.WriteLine(Resources.Manufacturer + operatingSystem.Manufacturer); }
            catch (ManagementException) { }

            // Each operating system property is read in its own try, so one failing read still
            // lets the others print.
            try { Console.WriteLine(Resources.Caption + operatingSystem.Caption); }
            catch (ManagementException) { }

            try { Console.WriteLine(Resources.OsArchitecture + operatingSystem.OSArchitecture); }
            catch (ManagementException) { }

            try { Console.WriteLine(Resources.CsdVersion + operatingSystem.CSDVersion); }
            catch (ManagementException) { }

            try { Console.WriteLine(Resources.SystemDrive + operatingSystem.SystemDrive); }
            catch (ManagementException) { }

            // FreePhysicalMemory and FreeVirtualMemory are divided by KB, so they are treated as
            // kilobyte counts: 4,194,304 becomes 4096 followed by the Mb label.
            try { Console.WriteLine(Resources.FreePhysicalMemory + Convert.ToString(operatingSystem.FreePhysicalMemory / KB) + Resources.Mb); }
            catch (ManagementException) { }

            try { Console.WriteLine(Resources.FreeVirtualMemory + Convert.ToString(operatingSystem.FreeVirtualMemory / KB) + Resources.Mb); }
            catch (ManagementException) { }

            try { Console.WriteLine(Resources.CountryCode + operatingSystem.CountryCode); }
            catch (ManagementException) { }

            try { Console.WriteLine(Resources.OsLanguage + operatingSystem.OSLanguage); }
            catch (ManagementException) { }

            try { Console.WriteLine(Resources.LastBootUpTime + operatingSystem.LastBootUpTime); }
            catch (ManagementException) { }

            try { Console.WriteLine(Resources.LocalDataTime + operatingSystem.LocalDateTime); }
            catch (ManagementException) { }

            try { Console.WriteLine(Resources.NumberOfUsers + operatingSystem.NumberOfUsers); }
            catch (ManagementException) { }

            // Print Products Information.
            foreach (Product product in products)
            {
                // A blank line opens each product's block.
                Console.WriteLine();
                Console.WriteLine(Resources.Vendor + product.Vendor);
                Console.WriteLine(Resources.Name + product.Name);
                Console.WriteLine(Resources.Version + product.Version);
                Console.WriteLine(Resources.InstallDate + product.InstallDate);
                Console.WriteLine(Resources.InstallLocation + product.InstallLocation);

                try { Console.WriteLine(Resources.Language + product.Language); }
                catch (ManagementException) { }
            }

            //Create Computer.
            Computer computer = new Computer();

            //Create and Add Computer System Computer.
            computer.ComputerSystemTag = new ComputerSystemTag();
            // The tag tree copies the values already read for the console, converted to the shapes
            // the tag fields hold: enum names as text, counts as int, and sizes as a number
            // followed by the Mb label.
            computer.ComputerSystemTag.Manufacturer = computerSystem.Manufacturer;
            computer.ComputerSystemTag.Model = computerSystem.Model;

            // A failed read leaves the field at its default instead of stopping the build.
            try { computer.ComputerSystemTag.PcSystemType = Enum.GetName(typeof(ComputerSystem.PCSystemTypeValues), computerSystem.PCSystemType); }
            catch (ManagementException) { }

            // Convert.ToInt32 narrows the count to the int the tag field holds. A count above
            // int.MaxValue would throw OverflowException, and no catch here handles that.
            computer.ComputerSystemTag.NumberOfProcessors = Convert.ToInt32(computerSystem.NumberOfProcessors);

            try { computer.ComputerSystemTag.NumberOfLogicalProcessors = Convert.ToInt32(computerSystem.NumberOfLogicalProcessors); }
            catch (ManagementException) { }
            computer.ComputerSystemTag.Memory = computerSystem.TotalPhysicalMemory / MB + Resources.Mb;
            // Unlike the console line, no culture is passed here. TimeSpan's default format is the
            // culture-invariant constant form either way, for example 01:00:00.
            computer.ComputerSystemTag.TimeZoneOffset = Convert.ToString(TimeSpan.FromMinutes(computerSystem.CurrentTimeZone));

            try { computer.ComputerSystemTag.ComputerName = computerSystem.DNSHostName; }
            catch (ManagementException) { }

            // Mirrors the console branch, so the XML carries either Domain and DomainRole or
            // Workgroup, and the other fields stay unset.
            if (computerSystem.PartOfDomain)
            {
                computer.ComputerSystemTag.Domain = computerSystem.Domain;
                computer.ComputerSystemTag.DomainRole = Enum.GetName(typeof(ComputerSystem.DomainRoleValues), computerSystem.DomainRole);
            }
            else
            {
                computer.ComputerSystemTag.Workgroup = computerSystem.Workgroup;
            }

            computer.ComputerSystemTag.UserName = computerSystem.UserName;
            computer.ComputerSystemTag.AdminPasswordStatus = Enum.GetName(typeof(ComputerSystem.AdminPasswordStatusValues), computerSystem.AdminPasswordStatus);

            //  Create and Add Processors Computer.
            computer.ProcessorsTag = new ProcessorsTag();
            // The array is sized from the collection's Count and filled through processorsCount,
            // so the enumeration must yield exactly Count items. Each index from 0 to Count-1 then
            // holds one tag, in enumeration order.
            computer.ProcessorsTag.ProcessorTag = new ProcessorTag[processors.Count];

            int processorsCount = 0;

            foreach (Processor processor in processors)
            {
                ProcessorTag processorTag = new ProcessorTag();

                // The unit label is appended to the number, so the field holds text such as
                // "64" plus the Bit label.
                processorTag.AddressWidth = processor.AddressWidth + Resources.Bit;
                processorTag.Architecture = Enum.GetName(typeof(Processor.ArchitectureValues), processor.Architecture);
                processorTag.Family = Enum.GetName(typeof(Processor.FamilyValues), processor.Family);
                processorTag.L2CacheSize = processor.L2CacheSize / KB + Resources.Mb;

                try { processorTag.L3CacheSize = processor.L3CacheSize / KB + Resources.Mb; }
                catch (ManagementException) { }

                processorTag.Manufacturer = processor.Manufacturer;

                try { processorTag.NumberOfCores = Convert.ToInt32(processor.NumberOfCores); }
                catch (ManagementException) { }

                try { processorTag.NumberOfLogicalProcessors = Convert.ToInt32(processor.NumberOfLogicalProcessors); }
                catch (ManagementException) { }

                processorTag.UpgradeMethod = Enum.GetName(typeof(Processor.UpgradeMethodValues), processor.UpgradeMethod);

                computer.ProcessorsTag.ProcessorTag[processorsCount] = processorTag;

                processorsCount++;
            }

            //Create and Add Logical Disks Computer.
            computer.LogicalDisksTag = new LogicalDisksTag();
            // Uses the same pattern as the processors: the array is sized by Count and filled by a
            // running index.
            computer.LogicalDisksTag.LogicalDiskTag = new LogicalDiskTag[logicalDisks.Count];

            int logicalDisksCount = 0;

            foreach (LogicalDisk logicalDisk in logicalDisks)
            {
                LogicalDiskTag logicalDiskTag = new LogicalDiskTag();

                logicalDiskTag.DiskName = logicalDisk.Name;
                logicalDiskTag.FileSystem = logicalDisk.FileSystem;
                logicalDiskTag.VolumeName = logicalDisk.VolumeName;
                // Uses the same megabyte conversion as the console, kept as text with the label
                // appended.
                logicalDiskTag.DiskSize = logicalDisk.Size / MB + Resources.Mb;
                logicalDiskTag.FreeSpace = logicalDisk.FreeSpace / MB + Resources.Mb;
                logicalDiskTag.DriveType = Enum.GetName(typeof(LogicalDisk.DriveTypeValues), logicalDisk.DriveType);
                logicalDiskTag.MediaType = Enum.GetName(typeof(LogicalDisk.MediaTypeValues), logicalDisk.MediaType);

                computer.LogicalDisksTag.LogicalDiskTag[logicalDisksCount] = logicalDiskTag;

                logicalDisksCount++;
            }

            //Create and Add Operating System Computer.
            computer.OperatingSystemTag = new OperatingSystemTag();

            try { computer.OperatingSystemTag.Manufacturer = operatingSystem.Manufacturer; }
            catch (ManagementException) { }

            try { computer.OperatingSystemTag.Caption = operatingSystem.Caption; }
            catch (ManagementException) { }
            try { computer.OperatingSystemTag.OsArchitecture = operatingSystem.OSArchitecture; }
            catch (ManagementException) { }

            try { computer.OperatingSystemTag.CsdVersion = operatingSystem.CSDVersion; }
            catch (ManagementException) { }

            try { computer.OperatingSystemTag.SystemDrive = operatingSystem.SystemDrive; }
            catch (ManagementException) { }

            try { computer.OperatingSystemTag.FreePhysicalMemory = operatingSystem.FreePhysicalMemory / KB + Resources.Mb; }
            catch (ManagementException) { }

            try { computer.OperatingSystemTag.FreeVirtualMemory = operatingSystem.FreeVirtualMemory / KB + Resources.Mb; }
            catch (ManagementException) { }

            try { computer.OperatingSystemTag.CountryCode = operatingSystem.CountryCode; }
            catch (ManagementException) { }

            // OSLanguage is stored as an int here, while the console prints it as read.
            try { computer.OperatingSystemTag.OsLanguage = Convert.ToInt32(operatingSystem.OSLanguage); }
            catch (ManagementException) { }

            try { computer.OperatingSystemTag.LastBootUpTime = operatingSystem.LastBootUpTime; }
            catch (ManagementException) { }

            try { computer.OperatingSystemTag.LocalDataTime = operatingSystem.LocalDateTime; }
            catch (ManagementException) { }

            try { computer.OperatingSystemTag.NumberOfUsers = Convert.ToInt32(operatingSystem.NumberOfUsers); }
            catch (ManagementException) { }

            //Create and Add Products Computer.
            computer.ProductsTag = new ProductsTag();
            // Products follow the same Count-sized array and running-index pattern as processors
            // and disks.
            computer.ProductsTag.ProductTag = new ProductTag[products.Count];

            int productsCount = 0;

            foreach (Product product in products)
            {
                ProductTag productTag = new ProductTag();

                productTag.Vendor = product.Vendor;
                productTag.Name = product.Name;
                productTag.Version = product.Version;
                productTag.InstallDate = product.InstallDate;
                productTag.InstallLocation = product.InstallLocation;

                try { productTag.Language = product.Language; }
                catch (ManagementException) { }

                computer.ProductsTag.ProductTag[productsCount] = productTag;

                productsCount++;
            }

            //Get the assembly's directory.
            Assembly executingAssembly = Assembly.GetExecutingAssembly();
            // Location is the path of the loaded assembly file, so the XML lands in the program's
            // own folder and not in the working directory.
            string exeFile = Path.GetDirectoryName(executingAssembly.Location);

            //Save the XML file.
            exeFile = Path.Combine(exeFile, "Computer.xml");
            // StreamWriter replaces any existing Computer.xml. The writer is opened before the try
            // so that finally can always close it, even if serialization throws partway and leaves
            // a partial file.
            TextWriter tw = new StreamWriter(exeFile);
            try
            {
                //Seriliaze it.
                XmlSerializer xSer = new XmlSerializer(typeof(Computer));
                // XmlSerializer walks the public members of Computer and its tag objects, so the
                // element layout of the file follows those types.
                xSer.Serialize(tw, computer);
            }
            finally
            {
                tw.Dispose();
            }

            //Send the email.
            string from = "inventory@mailhost.example";
            // These defaults hold unless a command-line switch below overrides them.
            string smtp = "smtp.gmail.com";

            // Every argument is scanned. Arguments that do not start with a switch are ignored.
            for (int i = 0; i < args.Length; i++)
            {
                // Matching ignores case, so /MAILFROM: also works. The switch is ten characters
                // long, so Substring(10) keeps only the address, and a later /mailfrom: replaces
                // an earlier one.
                if (args[i].StartsWith("/mailfrom:", StringComparison.InvariantCultureIgnoreCase))
                {
                    from = args[i].Substring(10);
                }
                else if (args[i].StartsWith("/smtp:", StringComparison.InvariantCultureIgnoreCase))
                {
                    // "/smtp:" is six characters, so Substring(6) keeps HOST or HOST:PORT. As with
                    // the sender, the last one wins, and without it the default host stays.
                    smtp = args[i].Substring(6);
                }
            }

            // Runs only after the writer is disposed, so the attachment can open the finished
            // file. A send failure is reported inside SendEmail, and the program still reaches the
            // closing messages.
            SendEmail(exeFile, from, smtp);

            Console.WriteLine();
            Console.WriteLine("----------------------------------------------------------------------------");
            // The confirmation and exit prompt appear whether or not the mail went out.
            Console.WriteLine("Ficheiro XML criado com o nome - Computer.xml - !!!");
            Console.WriteLine("----------------------------------------------------------------------------");
            Console.WriteLine();
            Console.WriteLine("Pressione em qualquer tecla para sair...");
            // Waits for a key so the console window stays open until the user has read the output.
            Console.ReadKey();
        }

        /// <summary>
        /// Builds a message from mailFrom to the fixed support mailbox, attaches the file at _path
        /// and sends it over SMTP through smtpServer, given as HOST or HOST:PORT, with the given
        /// credentials. Any exception from building or sending the message is caught and reported
        /// on the console with its reason, so a failed send does not end the program. The message,
        /// with its attachment, and the client are disposed on the way out, so the file is not held
        /// open while the program waits for a key.
        /// </summary>
        private static void SendEmail(string _path, string mailFrom, string smtpServer)
        {
            try
            {
                using MailMessage mail = new MailMessage(mailFrom, "inventory@mailhost.example");

                // Specify the message content.
                mail.Subject = "Dados sobre o computador";
                mail.Body = "Ficheiro XML gerado pelo QuasaVia sobre o computador.";

                // Attach a file to the email message.
                System.Net.Mail.Attachment attachment;
                // The attachment reads the file at _path and takes its name from that path, so the
                // recipient receives a file named Computer.xml.
                attachment = new System.Net.Mail.Attachment(_path);
                // Once added to the message, the attachment is disposed together with mail when
                // the using scope ends, which releases the file.
                mail.Attachments.Add(attachment);

                // Send the email message.
                // Specify a valid Internet SMTP server 
                // that is capable of sending the email.
                // The following code creates a username/password credential
                // and uses that credential to authenticate with the
                // Gmail SMTP server.
                System.Net.NetworkCredential credentials = new System.Net.NetworkCredential("SMTP_USERNAME", "SMTP_PASSWORD");

                // The following code creates a client for the SMTP server named by smtpServer
                // (Gmail's unless /smtp: names another) and uses it to send the email.
                string[] server = smtpServer.Split(':');
                using System.Net.Mail.SmtpClient clientSmtp = new System.Net.Mail.SmtpClient(server[0]);
                // Without a port, SmtpClient's default port stays.
                if (server.Length > 1)
                {
                    // The text after the first colon must parse as an int: "mail.example:587"
                    // gives host "mail.example" and port 587. A non-numeric port throws
                    // FormatException, which the catch below reports, and any part after a second
                    // colon is ignored.
                    clientSmtp.Port = int.Parse(server[1]);
                }
                clientSmtp.Credentials = credentials;
                // Send blocks until the server accepts or rejects the message, and a rejection or
                // connection failure surfaces as an exception caught below.
                clientSmtp.Send(mail);
            }
            catch (Exception ex)
            {
                // Errors here only print a message with the innermost reason, such as a refused
                // connection. The XML file stays on disk whether or not the mail went out.
                Console.WriteLine();
                // GetBaseException follows InnerException down to the deepest exception, so an
                // SmtpException that wraps a socket error reports the socket's message.
                Console.WriteLine("ERRO - Não foi possivel enviar o email. {0}", ex.GetBaseException().Message);
            }
        }
    }
}
