/*
 * Holds a device's register set, window layouts and descriptive metadata, and moves them to and
 * from XML files. Open and OpenResource deserialize with a plain XmlSerializer and return null on
 * any failure. Save serializes with overrides that drop most register descriptors, then prunes
 * further device sections from the XML DOM before writing the file. GetDirectoryConfigs tries to
 * open each matching file in a folder to list its metadata. ConvertConfiguration rebuilds one
 * source file for each entry of the available parameter-set versions, carrying register values
 * across by full name.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.IO;
using System.Xml.Serialization;
using System.Xml;
using System.Security.Cryptography;
using System.Linq.Expressions;
using System.Drawing;

namespace RemoteHandler
{
    /// <summary>
    /// Root object of a configuration file: its public Device, Forms and Metadata properties become
    /// child elements of DeviceConfiguration, which is the element path Save later prunes.
    /// </summary>
    [Serializable()]
    public class DeviceConfiguration
    {
        /// <summary>
        /// Writes one file per entry of Device.AvailableParamtersetVersions, named
        /// "V&lt;version&gt;_" plus the target file name in the target's folder; targetfile itself
        /// is never written. Returns false when the source cannot be opened.
        /// </summary>
        public static bool ConvertConfiguration(string sourcefile, string targetfile)
        {
            // Open supplies only the device identity and metadata here; the register values are
            // read again from the same file by the Restore parser, keyed by register address.
            DeviceConfiguration dev = Open(sourcefile);
            if (dev == null)
                return false;
            Device.Restore parser = new Device.Restore(sourcefile);
            DeviceConfiguration target = new DeviceConfiguration();

            // The registers looped over next are the ones this new Device holds for the stored
            // WhoAmI and ParameterSetID, and each gets its value from the parser by its address.
            target.Device = new Device(dev.Device.LTCDevice.WhoAmI, dev.Device.LTCDevice.ParameterSetID);
            foreach (LTCDevice.Register r in target.Device.LTCDevice.Registers)
            {
                r.Value = parser.GetValue(r.Address);
            }
            target.Metadata = new MetaDataDescriptor(dev.Metadata);

            // Each pass builds a separate configuration for version x, starting from the same
            // register values and a fresh metadata copy, then applies the remapping for that
            // version.
            foreach (int x in Device.AvailableParamtersetVersions)
            {
                DeviceConfiguration dc = new DeviceConfiguration();
                dc.Device = new Device(target.Device.WhoAmI, x);
                dc.Metadata = new MetaDataDescriptor(target.Metadata);
                foreach (LTCDevice.Register r in target.Device.Registers)
                {
                    // Values are matched by FullName, not by address, so a register keeps its
                    // value across parameter sets when its full name exists in both.
                    dc.Device[r.FullName].Value = r.Value;
                }
                // Only the conversion of a set-7 source into version 10 changes any values; every
                // other branch keeps the copied values as they are.
                switch (x)
                {
                    case 7:
                        switch (target.Device.ParameterSetID)
                        {
                            case 7:
                                break;
                            case 8:
                                break;
                            case 10:
                                break;
                        }
                        break;
                    case 8:
                        break;
                    case 10:
                        switch (target.Device.ParameterSetID)
                        {
                            case 7:
                                // Version 10 splits the single mechanical margin into top and
                                // bottom, and both take the old value, e.g. a source margin of 5
                                // gives top 5 and bottom 5.
                                dc.Device["TableSpecification.MechanicalMarginTop"].Value = target.Device["TableSpecification.MechanicalMargin"].Value;
                                dc.Device["TableSpecification.MechanicalMarginBottom"].Value = target.Device["TableSpecification.MechanicalMargin"].Value;
                                dc.Device["NormalModeSettings.MechanicalMarginTop"].Value = target.Device["NormalModeSettings.MechanicalMargin"].Value;
                                dc.Device["NormalModeSettings.MechanicalMarginBottom"].Value = target.Device["NormalModeSettings.MechanicalMargin"].Value;

                                //motor blocked
                                dc.Device["MotorDrive.Common.MotorBlockedEvent"].Value = target.Device["MotorDrive.MotorBlockedEvent"].Value;
                                // These motor-blocked lines copy each value from its old
                                // MotorDrive name to the MotorDrive.Common name used in version
                                // 10.
                                dc.Device["MotorDrive.Common.MotorBlockedCurrentThreshold"].Value = target.Device["MotorDrive.MotorBlockedCurrentThreshold"].Value;
                                dc.Device["MotorDrive.Common.MotorBlockedMinimumShift"].Value = target.Device["MotorDrive.MotorBlockedMinimumShift"].Value;

                                //baudrate
                                dc.Device["GenericSettings.BaudRate"].Value = 6;

                                //Drive Temperature Limit
                                dc.Device["GenericSettings.DriveTemperatureLimit"].Value = 90;

                                // The baud rate and drive temperature limit set above are fixed
                                // values in the converted file, replacing whatever was copied from
                                // the source.
                                break;
                            case 8:
                                break;
                            case 10:
                                break;
                        }
                        break;
                }
                // The output path is built from targetfile's folder and name, e.g. targetfile
                // out/a.xml with x = 10 gives out/V10_a.xml.
                FileInfo dcf = new FileInfo(targetfile);
                // The one-argument Save keeps the full register set of dc.
                dc.Save(Path.Combine(dcf.Directory.FullName, "V" + x.ToString() + "_" + dcf.Name));
            }
            return true;
        }

        /// <summary>
        /// Lists metadata for each .xml, .ltc or .ltchub file in the folder. A missing folder gives
        /// an empty list, and files that fail to load are left out.
        /// </summary>
        public static List<MetaDataDescriptor> GetDirectoryConfigs(string configDirectory)
        {
            List<MetaDataDescriptor> DevicesConfigs = new List<MetaDataDescriptor>();

            if (Directory.Exists(configDirectory))
            {
                string[] Files = Directory.GetFiles(configDirectory);
                foreach (string f in Files)
                {
                    // The suffix test is case-sensitive, so a file named A.XML is skipped.
                    if (!f.EndsWith(".xml") && !f.EndsWith(".ltc") && !f.EndsWith(".ltchub"))
                        continue;
                    // Open already returns null on its own errors. This catch also covers failures
                    // after it, such as a file without a Device element, so one bad file does not
                    // end the scan.
                    try
                    {
                        DeviceConfiguration dvc = Open(f);
                        Console.WriteLine(f);
                        // The descriptor copies the stored metadata but sets FileName to the bare
                        // file name, and fills the runtime-only ParameterSetID and WhoAmI from the
                        // loaded device.
                        if (dvc != null)
                            DevicesConfigs.Add(new MetaDataDescriptor(dvc.Metadata) { FileName = new FileInfo(f).Name, ParameterSetID = dvc.Device.ParameterSetID, WhoAmI = (ushort)dvc.Device.LTCDevice.WhoAmI });
                    }
                    catch (Exception)
                    {
                    }
                }
            }

            return DevicesConfigs;
        }

        public Device Device { get; set; }
        public List<FormData> Forms { get; set; }
        public MetaDataDescriptor Metadata { get; set; }

        /// <summary>
        /// Forms and Metadata start non-null, so new objects and files lacking those elements need
        /// no null checks; Device stays null until it is set.
        /// </summary>
        public DeviceConfiguration()
        {
            Forms = new List<FormData>();
            Metadata = new MetaDataDescriptor();
        }

        /// <summary>
        /// Speichert die Datenstruktur in eine XML Datei im UTF-8 Format
        /// </summary>
        /// <param name="filename"></param>
        public void Save(string filename)
        {
            // The short form keeps everything that serialisation writes; pass true to the
            // two-argument form to write only the configuration registers.
            Save(filename, false);
        }

        /// <summary>
        /// Strips a device down to its configuration registers. Registers whose Table equals the
        /// name of a range that is not of Configuration type, or of the range named RemoteSync, are
        /// removed, and then the descriptive collections are emptied.
        /// </summary>
        private void CleanupDevice(Device dev)
        {
            foreach (var range in dev.LTCDevice.RegisterRanges.Where(r => r.Type != LTCDevice.RegisterRange.RangeTypes.Configuration || r.Name == "RemoteSync"))
            {
                dev.Registers.RemoveAll(r => r.Table == range.Name);
            }
            // The ranges are cleared only after the loop, because the loop reads them to decide
            // which registers to drop.
            dev.LTCDevice.RegisterRanges.Clear();
            dev.LTCDevice.ConfigCollection.Clear();
            dev.LTCDevice.DataCollection.Clear();
            dev.LTCDevice.Descriptions.Clear();
            dev.LTCDevice.WizardFields.Clear();
            dev.LTCDevice.RangeOverride.Clear();
        }
        /// <summary>
        /// Builds a stripped copy rather than changing this object, so Save with removeinfo leaves
        /// the in-memory configuration intact. Forms is not copied, so the copy is saved with an
        /// empty form list.
        /// </summary>
        private DeviceConfiguration CleanupConfig()
        {
            DeviceConfiguration dc = new DeviceConfiguration();
            dc.Device = new Device(Device.WhoAmI, (int)Device.ParameterSetID);
            foreach (LTCDevice.Register r in Device.Registers)
            {
                // Values go into the new Device by FullName before CleanupDevice removes the
                // non-configuration registers.
                dc.Device[r.FullName].Value = r.Value;
            }
            CleanupDevice(dc.Device);
            dc.Metadata = new MetaDataDescriptor(Metadata);
            return dc;
        }

        /// <summary>
        /// Speichert die Datenstruktur in eine XML Datei im UTF-8 Format
        /// </summary>
        /// <param name="filename"></param>
        public void Save(string filename, bool removeinfo)
        {
            // config is what gets serialised: this object itself, unless removeinfo asks for the
            // stripped copy.
            DeviceConfiguration config; 
            if (removeinfo)
            {
                config = CleanupConfig();
            }
            else
            {
                config = this;
            }
            // The overrides mark each listed Register member as ignored, so a register is written
            // with its remaining members only; one XmlAttributes instance serves every entry.
            XmlAttributeOverrides xo = new XmlAttributeOverrides();
            XmlAttributes attrs = new XmlAttributes();
            attrs.XmlIgnore = true;
            attrs.XmlElements.Add(new XmlElementAttribute("Register"));
            xo.Add(typeof(LTCDevice.Register), "Title", attrs);
            xo.Add(typeof(LTCDevice.Register), "Table", attrs);
            xo.Add(typeof(LTCDevice.Register), "AltName", attrs);
            xo.Add(typeof(LTCDevice.Register), "Step", attrs);
            xo.Add(typeof(LTCDevice.Register), "Name", attrs);
            xo.Add(typeof(LTCDevice.Register), "ConfigurationFieldType", attrs);
            xo.Add(typeof(LTCDevice.Register), "CategoryKey", attrs);
            xo.Add(typeof(LTCDevice.Register), "MinValue", attrs);
            xo.Add(typeof(LTCDevice.Register), "MaxValue", attrs);
            xo.Add(typeof(LTCDevice.Register), "Hidden", attrs);
            xo.Add(typeof(LTCDevice.Register), "Rights", attrs);
            xo.Add(typeof(LTCDevice.Register), "Unit", attrs);
            xo.Add(typeof(LTCDevice.Register), "Options", attrs);
            xo.Add(typeof(LTCDevice.Register), "Readonly", attrs);
            xo.Add(typeof(LTCDevice.Register), "WizardItemOrder", attrs);
            xo.Add(typeof(LTCDevice.Register), "WizardTab", attrs);
            xo.Add(typeof(LTCDevice.Register), "NumberFormat", attrs);
            xo.Add(typeof(LTCDevice.Register), "RegisterType", attrs);
            xo.Add(typeof(LTCDevice.Register), "Ratio", attrs);

            // Open uses a serializer without these overrides, so the ignored members are simply
            // absent from saved files and keep their constructor values when read back.
            XmlSerializer xs = new XmlSerializer(typeof(DeviceConfiguration), xo);

            // Serialising to a string first lets the XML be edited as a DOM before anything
            // reaches the disk.
            StringBuilder builder = new StringBuilder();
            TextWriter twm = new StringWriter(builder);
            xs.Serialize(twm, config );
            twm.Close();
            
            XmlDocument doc = new XmlDocument();
            doc.LoadXml(builder.ToString());

            // The LTCDevice sections listed here, and the SSID, PSK and ControllerName elements
            // below, are dropped from every saved file, whether or not removeinfo was set.
            XmlNode configroot= doc.SelectSingleNode("/DeviceConfiguration/Device/LTCDevice");
            configroot.RemoveChild(doc.SelectSingleNode("/DeviceConfiguration/Device/LTCDevice/Description"));
            configroot.RemoveChild(doc.SelectSingleNode("/DeviceConfiguration/Device/LTCDevice/Collections"));
            configroot.RemoveChild(doc.SelectSingleNode("/DeviceConfiguration/Device/LTCDevice/DataCollections"));
            configroot.RemoveChild(doc.SelectSingleNode("/DeviceConfiguration/Device/LTCDevice/WizardFields"));
            configroot.RemoveChild(doc.SelectSingleNode("/DeviceConfiguration/Device/LTCDevice/RegisterRanges"));
            configroot.RemoveChild(doc.SelectSingleNode("/DeviceConfiguration/Device/LTCDevice/RangeOverride"));
            configroot.RemoveChild(doc.SelectSingleNode("/DeviceConfiguration/Device/LTCDevice/DefaultValues"));
            configroot.RemoveChild(doc.SelectSingleNode("/DeviceConfiguration/Device/LTCDevice/IncludeParamset"));

            var deviceroot = doc.SelectSingleNode("/DeviceConfiguration/Device");
            deviceroot.RemoveChild(doc.SelectSingleNode("/DeviceConfiguration/Device/SSID"));
            deviceroot.RemoveChild(doc.SelectSingleNode("/DeviceConfiguration/Device/PSK"));
            deviceroot.RemoveChild(doc.SelectSingleNode("/DeviceConfiguration/Device/ControllerName"));

            //Sonderanpassung weil der wert falsch gesetzt wird....
            if ((int)Device.WhoAmI == 0 && Device.FirmwareVersion == 40040 && Device.FirmwareBuild == 100 )
            {
                // Only the written XML changes: the Value attribute of the register at Address
                // 28062 takes the Value of Address 28018, while the register objects keep their
                // own values. The firmware test reads this object's Device even when config is the
                // stripped copy.
                doc.SelectSingleNode("/DeviceConfiguration/Device/LTCDevice/Registers/Register[@Address='28062']").Attributes["Value"].Value = doc.SelectSingleNode("/DeviceConfiguration/Device/LTCDevice/Registers/Register[@Address='28018']").Attributes["Value"].Value;
            }
            // The old file is deleted only once the new content is ready, so a failed serialisation
            // keeps it.
            if (File.Exists(filename))
                File.Delete(filename);
            // The file is UTF-8 without a byte-order mark, and the using block closes the stream
            // even when doc.Save throws.
            using (TextWriter tw = new StreamWriter(filename, false, new UTF8Encoding(false)))
            {
                doc.Save( tw );
            }
        }

        /// <summary>
        /// Liest eine XML Datei im UTF-8 Format als Datenstruktur ein
        /// </summary>
        /// <param name="filename"></param>
        /// <returns></returns>
        public static DeviceConfiguration Open(string filename)
        {
            // A missing file gives null without an attempt to read, the same result as a parse
            // error.
            if (!File.Exists(filename))
                return null;

            try
            {
                // This serializer has none of Save's overrides, and elements missing from the file
                // leave the values set by the constructors.
                XmlSerializer xs = new XmlSerializer(typeof(DeviceConfiguration));

                TextReader reader = new StreamReader(filename);
                DeviceConfiguration Config = (DeviceConfiguration)xs.Deserialize(reader);
                reader.Close();
                return Config;
            }
            catch (Exception e)
            {
                // Each error is reported on the console with the file name, plus the inner
                // exception's message when there is one.
                Console.WriteLine("In " + filename + ":");
                Console.WriteLine(e.Message);
                if (e.InnerException != null)
                    Console.WriteLine(e.InnerException.Message);
                return null;
            }
        }
        /// <summary>
        /// Does the same as Open, but parses XML text held in memory. On failure the whole text is
        /// echoed to the console and null is returned.
        /// </summary>
        public static DeviceConfiguration OpenResource(string xmlcontent)
        {
            try
            {
                XmlSerializer xs = new XmlSerializer(typeof(DeviceConfiguration));

                TextReader reader = new StringReader(  xmlcontent);
                DeviceConfiguration Config = (DeviceConfiguration)xs.Deserialize(reader);
                reader.Close();
                return Config;
            }
            catch (Exception e)
            {
                Console.WriteLine("In XMLContent:");
                Console.WriteLine(xmlcontent);
                Console.WriteLine(e.Message);
                if (e.InnerException != null)
                    Console.WriteLine(e.InnerException.Message);
                return null;
            }
        }

        /// <summary>
        /// Layout of one form saved with a configuration: position, size, column widths and
        /// visibility, poll interval, and the table or property the form shows.
        /// </summary>
        [Serializable()]
        public class FormData
        {
            public Point Location { get; set; }
            public Size Size { get; set; }
            public int DescriptionColumnWith { get; set; }
            /// <summary>
            /// The backing field makes the description column visible by default, also when a saved
            /// form has no DescriptionColumnVisible element.
            /// </summary>
            bool _DescriptionColumnVisible = true;
            public bool DescriptionColumnVisible { get { return _DescriptionColumnVisible; } set { _DescriptionColumnVisible = value; } }
            public int ValueColumnWith { get; set; }
            public int PollInterval { get; set; }
            public string Title { get; set; }
            public string Guid { get; set; }
            public string TableName { get; set; }
            public string PropertyName { get; set; }
            public Device.TableTypes TableType { get; set; }

            public FormData()
            {
            }
            public override string ToString()
            {
                // Example: TableName Motor at Location (10, 20) gives "Motor X: 10 Y: 20".
                return TableName + " X: " + Location.X.ToString() + " Y: " + Location.Y.ToString();
            }
        }
        /// <summary>
        /// Descriptive data about a configuration file; the string members start empty, so a new
        /// descriptor prints and serialises them as empty text rather than null.
        /// </summary>
        [Serializable()]
        public class MetaDataDescriptor
        {
            public string ArticleNumber { get; set; } = "";
            public string Customer { get; set; } = "";
            public string TableType { get; set; } = "";
            public string Remark { get; set; } = "";
            public string FileName { get; set; } = "";
            public ushort VendorProductID { get; set; } = 0;
            public ushort VendorParam1 { get; set; } = 0;
            public ushort VendorParam2 { get; set; } = 0;
            /// <summary>
            /// Zur Laufzeit wird hier die ParameterSetID vom File gehalten... 
            /// wird bei der Liste der Dateien vom Verzeichnis mit GetDirectoryConfigs gesetzt...
            /// </summary>
            public ushort ParameterSetID { get; set; }
            /// <summary>
            /// Like ParameterSetID, this is set from the device when GetDirectoryConfigs lists a
            /// folder.
            /// </summary>
            public ushort WhoAmI { get; set; }

            public MetaDataDescriptor()
            {
            }
            /// <summary>
            /// Copies all ten members, including the runtime ParameterSetID and WhoAmI. They are
            /// strings and ushorts, so the copy shares no mutable state with M.
            /// </summary>
            public MetaDataDescriptor(MetaDataDescriptor M)
            {
                ArticleNumber = M.ArticleNumber;
                Customer = M.Customer;
                TableType = M.TableType;
                Remark = M.Remark;
                FileName = M.FileName;
                VendorProductID = M.VendorProductID;
                VendorParam1 = M.VendorParam1;
                VendorParam2 = M.VendorParam2;
                ParameterSetID = M.ParameterSetID;
                WhoAmI = M.WhoAmI;
            }

            public override string ToString()
            {
                // Example: file a.xml, set 10, WhoAmI 0, article 123 and customer X give "a.xml
                // [10/0] : Art. Nr.123; X".
                return FileName + " [" + ParameterSetID + "/" + WhoAmI + "] : Art. Nr." + ArticleNumber + "; " + Customer;
            }
        }
    }
}
