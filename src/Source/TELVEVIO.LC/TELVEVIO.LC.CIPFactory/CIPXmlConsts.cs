/*
 * Holds the element names, attribute names and data type keys used when reading CIP definitions
 * from XML, so every creator matches the same spellings. In the code here, container names such as
 * ClassAttributes and SupportedServices are used with Element, and repeated child names such as
 * CIPAttribute, CIPService and Item are used with Elements. ServiceCode, DataType, MinLength and
 * MaxLength are used with Attribute.
 */
namespace TELVEVIO.LC.CIPFactory
{
    public static class CIPXmlConsts
    {
        public const string ClassCode = "ClassCode";
        public const string InstanceID = "InstanceID";
        public const string ClassAttributes = "ClassAttributes";
        public const string InstanceAttributes = "InstanceAttributes";
        public const string DataContent = "DataContent";
        public const string CIPField = "CIPField";
        public const string MinDataSize = "MinDataSize";
        public const string MaxDataSize = "MaxDataSize";
        public const string SupportedServices = "SupportedServices";
        /// <summary>
        /// Same text as the literal key that CIPObjectCreator passes to
        /// CIPCreatorsTable.GetCreator.
        /// </summary>
        public const string CIPAttribute = "CIPAttribute";
        public const string CIPService = "CIPService";
        public const string ServiceCode = "ServiceCode";
        public const string ServiceName = "ServiceName";
        public const string SupportedFeatures = "SupportedFeatures";
        public const string CIPFeature = "CIPFeature";
        public const string FeatureCode = "FeatureCode";
        public const string FeatureName = "FeatureName";

        public const string Name = "Name";
        public const string ID = "ID";
        public const string DataType = "DataType";

        /// <summary>
        /// The values from here to BITWISE_INTERPRETER are DataType keys. STRUCT is the same text
        /// that CIPStructCreator passes to GetCompositeXElement.
        /// </summary>
        public const string DataTypeArray = "ARRAY";

        public const string DataTypeDynamicArray = "DYNAMIC_ARRAY";

        public const string DataTypeEnum = "ENUM";

        public const string DataTypeStruct = "STRUCT";

        public const string DataTypeString = "STRING";

        public const string DataTypeString2 = "STRING2";

        public const string DataTypeShortString = "SHORT_STRING";

        public const string DataTypeStringI = "STRINGI";

        public const string DataTypeBitwiseInterpreter = "BITWISE_INTERPRETER";

		public const string Section = "Section";

        public const string AccessRule = "AccessRule";

        public const string AccessRuleReadOnly = "RO";

        public const string AccessRuleReadWrite = "RW";

        public const string DefaultValue = "DefaultValue";

        public const string Downloadable = "Downloadable";

        public const string Item = "Item";

        public const string Value = "Value";

        public const string Text = "Text";

        public const string Min = "Min";

        public const string Max = "Max";

        /// <summary>
        /// MinLength and MaxLength serve both as XML attribute names and as the ParsersDictionary
        /// keys that CIPStringCreator registers.
        /// </summary>
        public const string MinLength = "MinLength";

        public const string MaxLength = "MaxLength";

        public const string Encode = "Encode";

        public const string Unicode = "Unicode";

        public const string Ascii = "ASCII";

        public const string Count = "Count";

        public const string Start = "Start";

        public const string End = "End";

        public const string IsReadOnly = "IsReadOnly";

        public const string StaticDataBlock = "STATICDATABLOCK";

        public const string DynamicDataBlock = "DYNAMICDATABLOCK";
    }
}
