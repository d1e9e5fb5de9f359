/*
 * Tests the three lookups of ConfigObjectFactory that go through the static DeviceServices
 * registry: by config id, by catalog name, product code, firmware and object key, and by
 * registered device id and object key. Each test gets fresh static state from the constructor,
 * which Dispose clears again.
 */
using System;
using System.IO;
using System.Linq;
using TELVEVIO.LC.Base;
using TELVEVIO.LC.Device.Configurations.CIPDef;
using TELVEVIO.LC.Device.Services;
using Xunit;

namespace TELVEVIO.LC.CIPFactory.Tests
{
    public class DeviceServicesTests : IDisposable
    {
        public DeviceServicesTests()
        {
            // xUnit makes a new instance per test, so this runs before each one;
            // DevicesMetaData.xml must sit next to the test assembly, or XElement.Load fails.
            DeviceServices.DevicesMetaData = new DevicesMetaData(Path.Combine(AppContext.BaseDirectory, "DevicesMetaData.xml"));
            DeviceServices.DevicesDataMgr = new DevicesDataMgr();
            // Device 1 carries the catalog name, product code and firmware that the explicit
            // lookup test passes.
            DeviceServices.DevicesDataMgr.AddDeviceData(1, new DeviceData
            {
                CatalogName = "TV-DRIVE-100",
                ProductCode = 0x0102,
                FirmwareRevision = new Version(1, 2)
            });
        }

        public void Dispose()
        {
            // The registry is static and shared across tests, so it is cleared to keep one test's
            // setup from reaching the next.
            DeviceServices.DevicesMetaData = null;
            DeviceServices.DevicesDataMgr = null;
        }

        [Fact]
        public void BuildsByConfigId()
        {
            var cipFile = Assert.IsType<CIPFile>(ConfigObjectFactory.CreateConfigObject("TV-DRIVE-100.EventLog"));

            Assert.Equal(200, cipFile.InstanceId);
            Assert.Equal(new[] { "Count", "Severity", "Message" }, cipFile.Fields.Select(f => f.Name));
        }

        [Fact]
        public void BuildsByCatalogNameProductCodeFirmwareAndObjectKey()
        {
            var configObject = ConfigObjectFactory.CreateConfigObject("TV-DRIVE-100", 0x0102, "1.2", "DriveParameters");

            var cipObject = Assert.IsType<CIPObject>(configObject);
            Assert.Equal(0x64, cipObject.ClassCode);
            Assert.Equal("Trace", cipObject.InstanceAttributes.Last().Name);
        }

        [Fact]
        public void BuildsByDeviceIdAndObjectKey()
        {
            var cipFile = Assert.IsType<CIPFile>(ConfigObjectFactory.CreateConfigObject(1, "EventLog"));

            Assert.Equal(0x37, cipFile.ClassCode);
        }

        [Fact]
        public void FailsWhenMetaDataIsNotRegistered()
        {
            DeviceServices.DevicesMetaData = null;

            var error = Assert.Throws<LcException>(() => ConfigObjectFactory.CreateConfigObject("TV-DRIVE-100.EventLog"));

            Assert.Equal("Failed to get device meta data.", error.Message);
        }

        [Fact]
        public void FailsForAnObjectKeyTheDeviceDoesNotList()
        {
            // Identity is not listed for the device, and GetConfigId puts the object key into its
            // error message.
            var error = Assert.Throws<LcException>(() => ConfigObjectFactory.CreateConfigObject(1, "Identity"));

            Assert.Contains("Identity", error.Message);
        }
    }
}
