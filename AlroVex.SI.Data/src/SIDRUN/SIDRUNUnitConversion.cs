using System;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;

namespace AlroVex.SI.Data.SIDRUN
{
    class ESIDRUNUnitConversion : Exception
    {
        public ESIDRUNUnitConversion(string message) : base(message) { }
    }

    /// <summary>
    /// Marks a public instance field of a marshalled structure for in-place conversion by
    /// ConvertStructureFields.
    /// </summary>
    [AttributeUsage(AttributeTargets.Field, Inherited = false)]
    public class UnitConversionAttribute : System.Attribute
    {
        #region private members
        private enumSIUnits _sourceunitsystem;
        private enumSIUnits _targetunitsystem;
        private enumConversionTypes _conversion;
        #endregion

        #region public acessors
        public UnitConversionAttribute(enumSIUnits sourceunitsystem, enumSIUnits targetunitsystem, enumConversionTypes conversion)
        {
            _sourceunitsystem = sourceunitsystem;
            _targetunitsystem = targetunitsystem;
            _conversion = conversion;
        }

        public enumSIUnits SourceUnitSystem { get { return _sourceunitsystem; } }
        public enumSIUnits TargetUnitSystem { get { return _targetunitsystem; } }
        public enumConversionTypes Conversion { get { return _conversion; } }
        #endregion
    }

    internal static class UnitConversion
    {
        /// <summary>
        /// Each factor converts imperial to metric by multiplication and metric to imperial by
        /// division, for example 100 ft * 0.3048 = 30.48 m.
        /// </summary>
        const float FACTOR_FEET_2_METRES = 0.3048f;
        const float FACTOR_MILES_2_KM = 1.609344f;
        const float FACTOR_POUNDS_2_KG = 0.45359236f;
        /// <summary>
        /// Litres to US gallons: 10 L * 0.264173 = 2.64 gal. Division gives the reverse direction.
        /// </summary>
        const float FACTOR_LITRES_2_GALLONS = 0.264173f;
        const float FACTOR_L100KM_2_MPG = 235.2145f;


        /// <summary>
        /// Convert a floating point number based on the specified conversion type
        /// </summary>
        /// <param name="num">a floating point number to be converted</param>
        /// <param name="conversiontype">unit conversion type as defined in the enumeration enumConversionTypes</param>
        /// <returns>the converted floating point number</returns>
        public static float ConvertUnits(this float num, enumConversionTypes conversiontype)
        {
            return DoConversion(conversiontype, num);
        }


        /// <summary>
        /// Overloaded extension method - convert a floating point number based on the specified conversion type
        /// </summary>
        /// <param name="str">an SIDRUNFloatUserGiven object to be converted</param>
        /// <param name="conversiontype">unit conversion type as defined in the enumeration enumConversionTypes</param>
        /// <returns>the converted floating point number</returns>
        public static SIDRUNFloatUserGiven ConvertUnits(this SIDRUNFloatUserGiven str, enumConversionTypes conversiontype)
        {
            // The result holds only the converted value; usergiven keeps its default, unlike the
            // reflection path, which copies it.
            return new SIDRUNFloatUserGiven()
            {
                value = DoConversion(conversiontype, str.value)
            };
        }


        private static bool UnitConversionFilter (MemberInfo m, object filterCriteria)
        {
            // The cast assumes only fields are passed in, as FindMembers is called with
            // MemberTypes.Field.
            return (m as FieldInfo).GetCustomAttributes(typeof(UnitConversionAttribute), false).Length > 0;
        }

        private static bool NonUnitConversionFilter (MemberInfo m, object filterCriteria)
        {
            // Picks out non-primitive, non-array fields without the attribute, such as nested
            // structures, which ConvertStructureFields itself does not visit.
            return !(m as FieldInfo).FieldType.IsPrimitive && !(m as FieldInfo).FieldType.IsArray && (m as FieldInfo).GetCustomAttributes(typeof(UnitConversionAttribute), false).Length == 0;
        }

        private static bool ArrayFieldsFilter (MemberInfo m, object filterCriteria)
        {
            return (m as FieldInfo).FieldType.IsArray;
        }


        private static object GetConvertedValue (UnitConversionAttribute attributeconversion, object orignalvalue)
        {
            // Only float and SIDRUNFloatUserGiven are accepted; any other field type carrying the
            // attribute throws ESIDRUNUnitConversion instead of being left unchanged.
            if (orignalvalue.GetType() == typeof(float))
                return ConvertUnits((float)orignalvalue, attributeconversion.Conversion);
            else if (orignalvalue.GetType() == typeof(SIDRUNFloatUserGiven))
                return new SIDRUNFloatUserGiven ()
                {
                    usergiven = ((SIDRUNFloatUserGiven)orignalvalue).usergiven,
                    value = (float)GetConvertedValue (attributeconversion, ((SIDRUNFloatUserGiven)orignalvalue).value)
                };
            else
                throw new ESIDRUNUnitConversion (Properties.Resources.EXCEPTION_UNIT_CONVERSION_UNSUPPORTED_TYPE);
        }


        /// <summary>
        /// Convert the unit of measure of a primitive type
        /// </summary>
        /// <param name="typeObject">the type of the primitive object</param>
        /// <param name="ptrObject">pointer to the primitive object to be converted</param>
        /// <param name="attrConvert">unit conversion attribute as defined in the class UnitConversionAttribute</param>
        public static void ConvertPrimitiveObject (Type typeObject, IntPtr ptrObject, UnitConversionAttribute attrConvert)
        {
            // Reads a copy of the field; changes reach native memory only through the
            // StructureToPtr call below.
            object t1 = Marshal.PtrToStructure (ptrObject, typeObject);
            object t2 = GetConvertedValue (attrConvert, t1);

            // fDeleteOld is true, so the old value at the pointer is released through its layout
            // before the converted one is written back in place.
            Marshal.StructureToPtr (t2, ptrObject, true);
        }


        /// <summary>
        /// Convert the unit of measure of all specified fields of a structure
        /// </summary>
        /// <param name="typeObject">the type of the structure</param>
        /// <param name="ptrStructure">pointer to the structure</param>
        public static void ConvertStructureFields (Type typeObject, IntPtr ptrStructure)
        {
            /* find and retrive all fields which are marked for unit of measure conversion in the structure.
             */
            FieldInfo [] arrayCandidateFields = typeObject.FindMembers (MemberTypes.Field, BindingFlags.Public | BindingFlags.Instance, UnitConversionFilter, null).Cast<FieldInfo>().ToArray();
            // A structure with no marked public instance fields is left untouched.
            if (!(arrayCandidateFields.Length > 0)) return;


            foreach (FieldInfo fi in arrayCandidateFields)
            {
                // Only the first UnitConversionAttribute is used; its Conversion decides the
                // factor, and the source and target unit systems play no part here.
                var attrConvert = fi.GetCustomAttributes (typeof (UnitConversionAttribute), false).OfType<UnitConversionAttribute>().FirstOrDefault();
                // The field address is the structure base plus the marshalled offset of the field,
                // so the layout seen by Marshal must match the native memory; OffsetOf throws for
                // types without a marshalling layout.
                IntPtr ptrFieldOfInterest = new IntPtr (ptrStructure.ToInt64() + Marshal.OffsetOf(typeObject, fi.Name).ToInt64());
                ConvertPrimitiveObject(fi.FieldType, ptrFieldOfInterest, attrConvert);
            }
        }


        /// <summary>
        /// Does the actual unit conversion, based on the specified conversion type
        /// </summary>
        /// <param name="conversionType">type of conversion as defined in the enumConversionTypes</param>
        /// <param name="value">the floating point number to be converted</param>
        /// <returns>converted value</returns>
        private static float DoConversion(enumConversionTypes conversionType, float value)
        {
            switch (conversionType)
            {
                case enumConversionTypes.FeetToMetres:
                    return value * FACTOR_FEET_2_METRES;

                case enumConversionTypes.MetresToFeet:
                    return value / FACTOR_FEET_2_METRES;

                case enumConversionTypes.MilesToKM:
                    return value * FACTOR_MILES_2_KM;

                case enumConversionTypes.KMToMiles:
                    return value / FACTOR_MILES_2_KM;

                case enumConversionTypes.PoundsToKG:
                    return value * FACTOR_POUNDS_2_KG;

                case enumConversionTypes.KGToPounds:
                    return value / FACTOR_POUNDS_2_KG;

                case enumConversionTypes.LToGal:
                    return value * FACTOR_LITRES_2_GALLONS;

                case enumConversionTypes.GalToL:
                    return value / FACTOR_LITRES_2_GALLONS;

                case enumConversionTypes.MPGtoL100KM:
                case enumConversionTypes.L100KMtoMPG:
                    // The same expression serves both directions because the relation is
                    // reciprocal: 235.2145 / 10 L/100km gives about 23.5 mpg, and 235.2145 / 23.5
                    // mpg gives back about 10 L/100km. A value of zero yields infinity, not an
                    // exception.
                    return FACTOR_L100KM_2_MPG / value;
                    
                default:
                    // Thrown for any conversion type without a case, so newly added enum members
                    // need a case here.
                    throw new Exception (Properties.Resources.EXCEPTION_INVALID_CONVERSION);
            }
        }
    }

}
