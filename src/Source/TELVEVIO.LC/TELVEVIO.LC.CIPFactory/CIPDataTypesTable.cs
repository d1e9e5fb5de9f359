/*
 * Maps the nine CIP numeric type names to the CLR types used for their values and rejects any
 * other name.
 */
using System;
using System.Collections.Generic;
using TELVEVIO.LC.Base;

namespace TELVEVIO.LC.CIPFactory
{
    public static class CIPDataTypesTable
    {
        #region Constants
        public const string Byte = "BYTE";
        public const string UsInt = "USINT";
        public const string UInt = "UINT";
        public const string Int16 = "INT16";
        public const string Word = "WORD";
        public const string DWord = "DWORD";
        public const string LWord = "LWORD";
        public const string UdInt = "UDINT";
        public const string ULInt = "ULINT";
        #endregion

        #region Fields
        private static Dictionary<string, Type> _cipDataTypesDic;
        #endregion

        #region Properties
        private static Dictionary<string, Type> CIPDataTypeMap
        {
            get
            {
                // Filled on first access. BYTE and USINT both map to byte, and UINT, UDINT and
                // ULINT map to unsigned types. WORD, DWORD and LWORD map to the signed Int16,
                // Int32 and Int64.
                return _cipDataTypesDic ?? (_cipDataTypesDic = new Dictionary<string, Type>
                {
                    {Byte, typeof(byte)},
                    {UsInt, typeof(byte)},
                    {UInt, typeof(UInt16)},
                    {Int16, typeof(Int16)},
                    {UdInt, typeof(UInt32)},
                    {ULInt, typeof(UInt64)},
                    {Word, typeof(Int16)},
                    {DWord, typeof(Int32)},
                    {LWord, typeof(Int64)}
                });
            }
        }
        #endregion

        #region Methods
        public static Type GetType(string cipDataType)
        {
            // Unlike CIPCreatorsTable.GetCreator, this throws instead of returning null, so a name
            // such as ENUM or STRING raises LcException. Names are matched case-sensitively.
            if (!CIPDataTypeMap.ContainsKey(cipDataType))
            {
                throw new LcException(typeof(CIPDataTypesTable).ToString(), string.Format("The data type {0} is not supported.", cipDataType));
            }
            var type = CIPDataTypeMap[cipDataType];
            return type;
        }
        #endregion
    }
}
