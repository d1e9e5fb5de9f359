/*
 * Maps each XML data-type name to one shared creator instance, building and initializing all
 * eleven creators on first access. Creators call GetCreator while parsing, so nesting such as a
 * CIPField whose DataType is ARRAY of UINT resolves through this table at each level. One
 * CIPDigitalCreator serves all nine numeric names and picks the concrete type per element.
 */
using System.Collections.Generic;

namespace TELVEVIO.LC.CIPFactory
{
    public static class CIPCreatorsTable
    {
        #region Fields
        private static Dictionary<string, ICIPElementCreator> _creatorDic;
        #endregion

        #region Properties
        private static Dictionary<string, ICIPElementCreator> CreatorsMap
        {
            get
            {
                // Built once on first use and then reused, so every lookup returns the same
                // creator objects.
                if (_creatorDic == null)
                {
                    var digitalCreator = new CIPDigitalCreator();
                    // Initialize fills each creator's parser dictionary. Without it CreateInstance
                    // would skip every attribute, and calling it twice would throw on the
                    // duplicate keys.
                    digitalCreator.Initialize();
                    var enumCreator = new CIPEnumCreator();
                    enumCreator.Initialize();
                    var strCreator = new CIPStringCreator();
                    strCreator.Initialize();
                    var str2Creator = new CIPString2Creator();
                    str2Creator.Initialize();
                    var strICreator = new CIPStringICreator();
                    strICreator.Initialize();
                    var arrayCreator = new CIPArrayCreator();
                    arrayCreator.Initialize();
                    var dynArrayCreator = new CIPDynamicArrayCreator();
                    dynArrayCreator.Initialize();
                    var interpreterCreator = new CIPBitwiseInterpreterCreator();
                    interpreterCreator.Initialize();
                    var structCreator = new CIPStructCreator();
                    structCreator.Initialize();
                    var attributeCreator = new CIPAttributeCreator();
                    attributeCreator.Initialize();
                    var fieldCreator = new CIPFieldCreator();
                    fieldCreator.Initialize();

                    // The nine numeric names match the keys of CIPDataTypesTable, which
                    // CIPDigitalCreator uses to choose the CLR type.
                    var dic = new Dictionary<string, ICIPElementCreator>
                    {
                        {"CIPAttribute", attributeCreator},
                        {"CIPField", fieldCreator},
                        {"BYTE", digitalCreator},
                        {"DWORD", digitalCreator},
                        {"LWORD", digitalCreator},
                        {"UDINT", digitalCreator},
                        {"UINT", digitalCreator},
                        {"USINT", digitalCreator},
                        {"ULINT", digitalCreator},
                        {"WORD", digitalCreator},
                        {"INT16", digitalCreator},
                        {"ENUM", enumCreator},
                        {"STRING", strCreator},
                        {"STRINGI", strICreator},
                        {"STRING2", str2Creator},
                        {"ARRAY", arrayCreator},
                        {"DYNAMIC_ARRAY", dynArrayCreator},
                        {"BITWISE_INTERPRETER", interpreterCreator},
                        {"STRUCT", structCreator}
                    };

                    _creatorDic = dic;
                }

                return _creatorDic;
            }
        }
        #endregion

        #region Methods
        public static ICIPElementCreator GetCreator(string dataType)
        {
            // Returns null rather than throwing for an unknown or differently cased name; the
            // callers here turn that into an LcException.
            return CreatorsMap.ContainsKey(dataType) ? CreatorsMap[dataType] : null;
        }
        #endregion
    }
}
