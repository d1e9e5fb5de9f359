/*
 * Tests that ConfigObjectFactory.CreateConfigObject turns a ConfigObject xml element into a typed
 * model: a CIPObject with class and instance attributes, services and features, or a CIPFile when
 * the class code is 0x37. One shared xml sample covers every data type kind, and the tests check
 * the parsed numbers, the nested element types and the DataTypes registry of the object. Numbers
 * in the xml are written both as hex with 0x and as decimal, so the asserts also pin down that
 * both forms parse to the same value. Invalid definitions must fail with an LcException whose
 * message names the problem.
 */
using System.Linq;
using System.Xml.Linq;
using TELVEVIO.LC.Base;
using TELVEVIO.LC.CIPFactory;
using TELVEVIO.LC.Device.Configurations.CIPDef;
using TELVEVIO.LC.Enums;
using Xunit;

namespace TELVEVIO.LC.CIPFactory.Tests
{
    public class ConfigObjectFactoryTests
    {
        /// <summary>
        /// Sample definition with one class attribute and eight instance attributes, one per data
        /// type kind: enum, three string kinds, fixed array, dynamic array, bitwise interpreter and
        /// nested struct. The SupportedFeatures list mixes a hex code, an enum name and text that
        /// is neither.
        /// </summary>
        private const string ObjectXml = @"<ConfigObject><ClassCode>0x64</ClassCode><InstanceID>3</InstanceID>
<ClassAttributes><CIPAttribute ID='1' Name='Revision' AccessRule='RO' DataType='UINT' Min='1' Max='0xFF' DefaultValue='0x02'/></ClassAttributes>
<InstanceAttributes>
 <CIPAttribute ID='0x0A' Name='Mode' AccessRule='RW' DataType='ENUM' DefaultValue='1'><ENUM DataType='USINT'><Item Value='0' Text='Off'/><Item Value='0x01' Text='On'/></ENUM></CIPAttribute>
 <CIPAttribute ID='2' Name='Label' DataType='STRING' MinLength='1' MaxLength='0x20' DefaultValue='Pump'/>
 <CIPAttribute ID='3' Name='Tag' DataType='STRING2' MaxLength='8'/>
 <CIPAttribute ID='4' Name='Note' DataType='STRINGI' MaxLength='16'/>
 <CIPAttribute ID='5' Name='Limits' DataType='ARRAY'><ARRAY Name='Limit' DataType='INT16' Count='3' Min='-100' DefaultValue='-5'/></CIPAttribute>
 <CIPAttribute ID='6' Name='History' DataType='DYNAMIC_ARRAY'><DYNAMIC_ARRAY DataType='UDINT'/></CIPAttribute>
 <CIPAttribute ID='7' Name='Status' DataType='BITWISE_INTERPRETER' DefaultValue='0x05'><BITWISE_INTERPRETER DataType='BYTE'><Section Name='Ready' Start='0' End='0'/><Section Name='Level' Start='1' End='0x3'/></BITWISE_INTERPRETER></CIPAttribute>
 <CIPAttribute ID='8' Name='Setpoint' DataType='STRUCT'><STRUCT><Item Name='Speed' DataType='WORD' DefaultValue='0x10'/><Item Name='Ramp' DataType='STRUCT'><STRUCT><Item Name='Time' DataType='ULINT'/></STRUCT></Item></STRUCT></CIPAttribute>
</InstanceAttributes>
<SupportedServices><CIPService ServiceCode='0x0E'/><CIPService ServiceCode='16'/></SupportedServices>
<SupportedFeatures><CIPFeature FeatureCode='0x02'/><CIPFeature FeatureCode='NotApplicable'/><CIPFeature FeatureCode='none'/></SupportedFeatures>
</ConfigObject>";

        /// <summary>
        /// Each test builds its own object from the shared xml, so no test sees another's changes;
        /// the cast relies on class code 0x64 giving a CIPObject, as the first test checks.
        /// </summary>
        private static CIPObject CreateObject()
        {
            return (CIPObject)ConfigObjectFactory.CreateConfigObject(XElement.Parse(ObjectXml));
        }

        [Fact]
        public void CreatesCIPObjectWithAttributesServicesAndFeatures()
        {
            var cipObject = CreateObject();

            Assert.Equal(0x64, cipObject.ClassCode);
            Assert.Equal(3, cipObject.InstanceId);
            // Single also asserts that exactly one class attribute was parsed, and AccessRule RO
            // is expected to give IsReadOnly true.
            var revision = (CIPAttribute)cipObject.ClassAttributes.Single();
            Assert.Equal(1, revision.Id);
            Assert.Equal("Revision", revision.Name);
            Assert.True(revision.IsReadOnly);
            Assert.Equal("UINT", revision.DataType.TypeName);
            var mode = (CIPAttribute)cipObject.InstanceAttributes[0];
            // ID '0x0A' must parse as hex to 10, and AccessRule RW gives a writable attribute.
            Assert.Equal(10, mode.Id);
            Assert.False(mode.IsReadOnly);
            Assert.Equal(8, cipObject.InstanceAttributes.Count);
            // Service codes keep their xml order, with 0x0E read as 14 and 16 read as decimal.
            Assert.Equal(new ushort[] { 0x0E, 16 }, cipObject.ServiceCodes);
            // Of the three features only 0x02 is expected to remain: the NotApplicable entry and
            // the unparsable 'none' are both left out of FeatureCodes.
            Assert.Equal(new[] { (CIPFeatureEnum)2 }, cipObject.FeatureCodes);
        }

        [Theory]
        [InlineData("0x37")]
        [InlineData("55")]
        public void CreatesCIPFileForClassCode0x37(string classCode)
        {
            // Both inline values give the class code 55, so the hex and the decimal form must each
            // select the CIPFile model; MaxDataSize 0x100 is expected as 256.
            var xml = string.Format(@"<ConfigObject><ClassCode>{0}</ClassCode><IsReadOnly>true</IsReadOnly>
<DataContent MinDataSize='4' MaxDataSize='0x100'><CIPField ID='1' Name='Count' AccessRule='RO' DataType='UDINT'/><CIPField ID='2' Name='Entry' DataType='STRING' MaxLength='32'/></DataContent>
</ConfigObject>", classCode);

            var cipFile = Assert.IsType<CIPFile>(ConfigObjectFactory.CreateConfigObject(XElement.Parse(xml)));

            Assert.Equal(0x37, cipFile.ClassCode);
            Assert.True(cipFile.IsReadOnly);
            Assert.Equal(4u, cipFile.MinDataSize);
            Assert.Equal(256u, cipFile.MaxDataSize);
            Assert.Equal(new[] { "Count", "Entry" }, cipFile.Fields.Select(f => f.Name));
            // The field list is typed by a base type, so the ID is read through a cast to
            // CIPField.
            Assert.Equal(2, ((CIPField)cipFile.Fields[1]).Id);
            // UDINT is expected as CIPDigital<uint>, and the RO access rule of the first field
            // gives IsReadOnly.
            Assert.IsType<CIPDigital<uint>>(cipFile.Fields[0].DataType);
            Assert.True(cipFile.Fields[0].IsReadOnly);
        }

        [Fact]
        public void DigitalEnumAndStringTypesHoldTheirValues()
        {
            var cipObject = CreateObject();
            var attributes = cipObject.InstanceAttributes;

            // UINT maps to CIPDigital<ushort>; Max 0xFF reads as 255 and DefaultValue 0x02 is kept
            // as the decimal text 2, so defaults are normalized rather than copied as written.
            var revision = Assert.IsType<CIPDigital<ushort>>(cipObject.ClassAttributes[0].DataType);
            Assert.Equal(1, revision.Min);
            Assert.Equal(255, revision.Max);
            Assert.Equal("2", revision.DefaultValue);

            // The ENUM child's DataType USINT sets the value type to byte, and Items maps each
            // Text to its parsed Value, 0x01 giving 1.
            var mode = Assert.IsType<CIPEnum<byte>>(attributes[0].DataType);
            Assert.Equal(0, mode.Items["Off"]);
            Assert.Equal(1, mode.Items["On"]);
            Assert.Equal("1", mode.DefaultValue);

            // MaxLength 0x20 becomes 32, and STRING, STRING2 and STRINGI each map to their own
            // string class.
            var label = Assert.IsType<CIPString>(attributes[1].DataType);
            Assert.Equal(1u, label.MinLength);
            Assert.Equal(32u, label.MaxLength);
            Assert.Equal("Pump", label.DefaultValue);
            Assert.Equal(8u, Assert.IsType<CIPString2>(attributes[2].DataType).MaxLength);
            Assert.Equal(16u, Assert.IsType<CIPStringI>(attributes[3].DataType).MaxLength);
        }

        [Fact]
        public void CompositeTypesHoldTheirElements()
        {
            var attributes = CreateObject().InstanceAttributes;

            // The ARRAY child with Count 3 expands into three separate element types, and FullName
            // joins the attribute name and the element name with a dot.
            var limits = Assert.IsType<CIPArray>(attributes[4].DataType);
            Assert.Equal(3, limits.Elements.Count);
            var limit = Assert.IsType<CIPDigital<short>>(limits.Elements[2]);
            Assert.Equal(-100, limit.Min);
            Assert.Equal("-5", limit.DefaultValue);
            Assert.Equal("Limits.Limit", limit.FullName);

            // A dynamic array starts with no elements and keeps its UDINT child only as
            // ElementDataTypeTemplate.
            var history = Assert.IsType<CIPDynamicArray>(attributes[5].DataType);
            Assert.Empty(history.Elements);
            Assert.IsType<CIPDigital<uint>>(history.ElementDataTypeTemplate);

            var status = Assert.IsType<CIPBitwiseInterpreter>(attributes[6].DataType);
            // The BITWISE_INTERPRETER DataType BYTE sets the value type of the interpreter and of
            // each section; End 0x3 reads as 3, so Level spans bits 1 to 3.
            Assert.Equal(typeof(byte), status.ValueType);
            Assert.Equal("5", status.DefaultValue);
            var level = Assert.IsType<CIPBitsSection>(status.Elements[1]);
            Assert.Equal("Level", level.Name);
            Assert.Equal(1, level.Start);
            Assert.Equal(3, level.End);
            Assert.Equal(typeof(byte), level.ValueType);

            // WORD is expected as CIPDigital<short> with the hex default 0x10 stored as 16, and a
            // STRUCT item with its own STRUCT child nests one level deeper.
            var setpoint = Assert.IsType<CIPStruct>(attributes[7].DataType);
            Assert.Equal("16", Assert.IsType<CIPDigital<short>>(setpoint.Elements[0]).DefaultValue);
            var ramp = Assert.IsType<CIPStruct>(setpoint.Elements[1]);
            Assert.Equal("Time", Assert.IsType<CIPDigital<ulong>>(ramp.Elements.Single()).Name);
        }

        [Fact]
        public void EveryDigitalEnumStringAndSectionIsRegisteredWithItsObject()
        {
            var cipObject = CreateObject();
            var attributes = cipObject.InstanceAttributes;
            var status = (CIPBitwiseInterpreter)attributes[6].DataType;
            var ramp = (CIPStruct)((CIPStruct)attributes[7].DataType).Elements[1];

            // The 13 registered types are seven digitals (Revision, three Limit elements, the
            // History template, Speed and Time), one enum, three strings and two bit sections;
            // containers such as the interpreter itself are not registered, as the last assert
            // checks.
            Assert.Equal(13, cipObject.DataTypes.Count);
            Assert.Contains(cipObject.ClassAttributes[0].DataType, cipObject.DataTypes);
            Assert.Contains(attributes[0].DataType, cipObject.DataTypes);
            Assert.Contains(((CIPArray)attributes[4].DataType).Elements[0], cipObject.DataTypes);
            Assert.Contains(status.Elements[0], cipObject.DataTypes);
            Assert.Contains(ramp.Elements[0], cipObject.DataTypes);
            Assert.DoesNotContain(status, cipObject.DataTypes);
        }

        [Theory]
        [InlineData("<ConfigObject><InstanceID>1</InstanceID></ConfigObject>", "class code")]
        [InlineData("<InstanceAttributes><CIPAttribute ID='1' Name='A' DataType='REAL'/></InstanceAttributes>", "data type REAL")]
        [InlineData("<InstanceAttributes><CIPAttribute ID='1' Name='A' DataType='USINT' DefaultValue='0x100'/></InstanceAttributes>", "Invalid default value")]
        [InlineData("<InstanceAttributes><CIPAttribute ID='1' Name='A' DataType='ENUM'/></InstanceAttributes>", "ENUM definition")]
        public void ReportsErrorsInTheDefinition(string xml, string message)
        {
            // Fragments are wrapped in a ConfigObject with class code 1 so that each case fails
            // for its own reason; only the first case is left without a class code.
            if (!xml.StartsWith("<ConfigObject>"))
            {
                xml = "<ConfigObject><ClassCode>1</ClassCode>" + xml + "</ConfigObject>";
            }

            // Cases in order: no ClassCode, the unsupported type REAL, default 0x100 which is 256
            // and past the 255 limit of USINT, and an ENUM attribute with no ENUM child.
            var error = Assert.Throws<LcException>(() => ConfigObjectFactory.CreateConfigObject(XElement.Parse(xml)));

            Assert.Contains(message, error.Message);
        }

        [Fact]
        public void NullElementGivesNull()
        {
            // The cast selects the XElement overload over the string one that takes a config id.
            Assert.Null(ConfigObjectFactory.CreateConfigObject((XElement)null));
        }
    }
}
