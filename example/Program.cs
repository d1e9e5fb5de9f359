/*
 * Loads a device metadata xml file, registers one device under id 1 from the command line or
 * built-in defaults, and prints the config object that ConfigObjectFactory builds for each object
 * key. Main sets DeviceServices.DevicesMetaData and DevicesDataMgr before any factory call, and
 * passes that same id 1 to the factory. PrintConfigObject prints the codes of an object and hands
 * its attributes or fields to PrintElements, which hands each data type to PrintDataType, which
 * recurses into composite types.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using TELVEVIO.LC.Base;
using TELVEVIO.LC.CIPFactory;
using TELVEVIO.LC.Device.Configurations.CIPDef;
using TELVEVIO.LC.Device.Interfaces.CIPDef;
using TELVEVIO.LC.Device.Services;

namespace TELVEVIO.LC.CIPFactory.Example
{
    /// <summary>
    /// Builds the config objects of a device from its metadata file and prints them.
    /// </summary>
    public static class Program
    {
        #region Methods

        /// <summary>
        /// Runs the example.
        /// </summary>
        /// <param name="args">
        /// The metadata file, catalog name, product code, firmware and one or more object keys;
        /// none for the shipped file, its device and its objects.
        /// </param>
        /// <returns>
        /// The exit code.
        /// </returns>
        public static int Main(string[] args)
        {
            if (args.Length == 0)
            {
                var metaDataFile = Path.Combine(AppContext.BaseDirectory, "DevicesMetaData.xml");
                // The default file is looked for next to the executable, and the last two entries
                // are the object keys to print.
                args = new[] { metaDataFile, "TV-DRIVE-100", "0x0102", "1.2", "DriveParameters", "EventLog" };
            }
            else if (args.Length < 5)
            {
                // Four arguments or fewer leave no object key, so the run stops with exit code 2.
                Console.Error.WriteLine("usage: [METADATA_FILE CATALOG_NAME PRODUCT_CODE FIRMWARE OBJECT_KEY...]");
                return 2;
            }

            ushort productCode;
            // The returned success flag is ignored, so a string that does not convert leaves the
            // product code 0; "0x0102" takes the hex path and gives 258.
            ConvertUtil.StringToNumber(args[2], out productCode);
            DeviceServices.DevicesMetaData = new DevicesMetaData(args[0]);
            DeviceServices.DevicesDataMgr = new DevicesDataMgr();
            DeviceServices.DevicesDataMgr.AddDeviceData(1, new DeviceData
            {
                CatalogName = args[1],
                ProductCode = productCode,
                FirmwareRevision = Version.Parse(args[3])
            });

            // Every argument from the fifth on is an object key, each printed in the given order.
            foreach (var objectKey in args.Skip(4))
            {
                PrintConfigObject(objectKey, ConfigObjectFactory.CreateConfigObject(1, objectKey));
            }

            return 0;
        }

        private static void PrintConfigObject(string objectKey, IConfigObject configObject)
        {
            var cfgObject = (ConfigObject)configObject;
            Console.WriteLine("{0} {1}: class code 0x{2:X2}, instance id {3}", cfgObject.GetType().Name, objectKey,
                cfgObject.ClassCode, cfgObject.InstanceId);
            Console.WriteLine("  services: {0}", string.Join(", ", cfgObject.ServiceCodes.Select(c => string.Format("0x{0:X2}", c))));
            // Feature codes are cast so they print as numbers, not enum member names.
            Console.WriteLine("  features: {0}", string.Join(", ", cfgObject.FeatureCodes.Select(c => (ushort)c)));

            var cipObject = cfgObject as CIPObject;
            if (cipObject != null)
            {
                PrintElements("class attributes", cipObject.ClassAttributes);
                PrintElements("instance attributes", cipObject.InstanceAttributes);
            }
            else
            {
                // A config object that is not a CIPObject is taken to be a CIPFile, and its fields
                // are listed instead.
                PrintElements("fields", ((CIPFile)cfgObject).Fields);
            }
        }

        private static void PrintElements(string title, IEnumerable<ICIPElement> elements)
        {
            Console.WriteLine("  {0}:", title);
            foreach (var element in elements)
            {
                var head = string.Format("{0} {1} {2}", ((CIPIdentifiableElement)element).Id, element.Name,
                    element.IsReadOnly ? "RO" : "RW");
                PrintDataType(head, element.DataType, "    ");
            }
        }

        private static void PrintDataType(string head, ICIPDataType dataType, string indent)
        {
            var section = dataType as CIPBitsSection;
            // A bits section shows its bit range in place of a type name, for example Start 0 and
            // End 3 print as "bits 0-3".
            var typeName = section == null ? dataType.TypeName : string.Format("bits {0}-{1}", section.Start, section.End);
            // With no default value the suffix is empty, so nothing follows the type name.
            var defaultValue = dataType.DefaultValue == null ? string.Empty : " default " + dataType.DefaultValue;
            Console.WriteLine("{0}{1} {2}{3}", indent, head, typeName, defaultValue);

            var composite = dataType as CIPCompositeDataType;
            if (composite != null)
            {
                // Each nested element is printed under its own name, two more spaces in, to any
                // depth of composite types.
                foreach (var element in composite.Elements)
                {
                    PrintDataType(element.Name, element, indent + "  ");
                }
            }
        }

        #endregion
    }
}
