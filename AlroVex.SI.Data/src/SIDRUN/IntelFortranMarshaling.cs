#region Using directives

using AlroVex.SI.Data.Properties;
using System;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Text;

#endregion

namespace AlroVex.SI.Data.SIDRUN
{
    /// <summary>
    /// Encapsulates the marshaling functions that allow native Intel(R) Fortran data structures to be
    /// marshaled to and from corresponding CLR data structures for use with the internal SIDRUN COM
    /// component.
    /// </summary>
    internal sealed class IntelFortranMarshaling
    {
        #region Constants...

        /// <summary>
        /// Fortran supports up to 7 array dimensions.
        /// </summary>
        internal const int MAX_ARRAY_DIMENSIONS = 7;

        #endregion

        #region Functions...

        /// <summary>
        /// Gets the size in bytes that would be occupied by the array data store for an object graph.
        /// </summary>
        /// <param name="ob">The object graph to determine the size of.</param>
        /// <returns>The size of the array data store in bytes.</returns>
        public static int GetNativeArrayDataSize(object ob)
        {
            // Value types and strings add nothing here because their bytes sit inline and are
            // counted by GetNativeObjectSize, and a null object holds no array. Only array
            // contents go to the separate data store.
            if (ob == null || ob is string)
            {
                return 0;
            }
            Type type = ob.GetType();
            if (type.IsValueType)
            {
                return 0;
            }
            else if (type.IsClass)
            {
                int nTotalSize = 0;
                foreach (FieldInfo fieldInfo in type.GetFields())
                {
                    // An array field adds Length times its element size, so a float[3,4] field
                    // adds 12 × 4 = 48 bytes. Any other field is walked recursively for arrays
                    // nested inside it.
                    nTotalSize += (fieldInfo.FieldType.IsArray) ? (fieldInfo.GetValue(ob) as Array).Length
                        * Marshal.SizeOf(fieldInfo.FieldType.GetElementType()) : GetNativeArrayDataSize(fieldInfo.GetValue(ob));
                }
                return nTotalSize;
            }
            else
            {
                throw new NotImplementedException();
            }
        }
        
        /// <summary>
        /// Gets the size in bytes that would be occupied by the specified object in native memory.
        /// </summary>
        /// <param name="ob">The object to determine the size of.</param>
        /// <returns>The size of the object in bytes.</returns>
        public static int GetNativeObjectSize(object ob)
        {
            // A null object takes no inline space.
            if (ob == null)
            {
                return 0;
            }
            Type type = ob.GetType();
            if(type.IsArray)
            {
                // Only the descriptor and one dimension descriptor per rank are inline, so a
                // rank-2 array takes one descriptor plus two dimension descriptors. The element
                // data is counted by GetNativeArrayDataSize.
                return Marshal.SizeOf(typeof(FortranArrayDescriptor)) + (ob as Array).Rank 
                    * Marshal.SizeOf(typeof(FortranArrayDimensionDescriptor));
            }
            else if(type.IsPrimitive)
            {
                return Marshal.SizeOf(type);
            }
            else if (type.IsClass || type.IsValueType)
            {
                // A type whose public fields are all primitives or structs is sized by the
                // marshaler as a whole.
                if (HasPrimitiveFieldsOnly(type))
                {
                    return Marshal.SizeOf(type);
                }
                else
                {
                    int nTotalSize = 0;
                    foreach (FieldInfo fieldInfo in type.GetFields())
                    {
                        if (fieldInfo.FieldType == typeof(string))
                        {
                            try
                            {
                                // A string occupies exactly its SizeConst bytes whatever its
                                // content. A string field without a MarshalAs attribute fails here
                                // and is reported as ESIDRUNMarshaling.
                                nTotalSize += (Attribute.GetCustomAttribute(fieldInfo, typeof(MarshalAsAttribute)) as
                                    MarshalAsAttribute).SizeConst;
                            }
                            catch (Exception)
                            {
                                throw new ESIDRUNMarshaling(String.Format(Properties.Resources.EXCEPTION_MARSHALING_STRING_SIZE, fieldInfo.Name,
                                    ob.ToString()));
                            }
                        }
                        else if (fieldInfo.FieldType.IsArray && fieldInfo.GetValue(ob) == null)
                        {
                            // A null array has no rank to read, so room for the largest possible
                            // descriptor, with seven dimension descriptors, is reserved.
                            nTotalSize += Marshal.SizeOf(typeof(FortranArrayDescriptor)) + MAX_ARRAY_DIMENSIONS 
                                * Marshal.SizeOf(typeof(FortranArrayDimensionDescriptor));
                        }
                        else
                        {
                            nTotalSize += GetNativeObjectSize(fieldInfo.GetValue(ob));
                        }
                    }
                    return nTotalSize;
                }
            }
            else
            {
                throw new NotImplementedException();
            }
        }

        /// <summary>
        /// Marshals the data stored in a managed array to a Fortran array data structure.
        /// </summary>
        /// <param name="pArrayMem">
        /// The address at which to store the native data.
        /// </param>
        /// <param name="a">
        /// The source array that contains the data to be marshalled.
        /// </param>
        /// <param name="doconversions">
        /// A value indicating whether unit conversions are to be applied.
        /// </param>
        public static void MarshalManagedArrayDataToFortran(ref IntPtr pArrayMem, Array a, bool doconversions)
        {
            IntPtr pElementMem = new IntPtr();
            Type type = a.GetType().GetElementType();
            int counter = 0;
            // Enumerating a multidimensional array runs with the last index fastest. Element i
            // lands at pArrayMem + i × element size, so with 4-byte elements the third goes at
            // byte 8.
            // Primitive elements are stored as primitive fields are, since the object marshaler
            // rejects a bare primitive.
            foreach (Object ob in a)
            {
                if (type.IsPrimitive)
                    MarshalManagedPrimitiveFieldToFortran(new IntPtr(pArrayMem.ToInt64() + Marshal.SizeOf(type) * counter++), ob, null, doconversions);
                else
                    MarshalManagedObjectToFortran(new IntPtr(pArrayMem.ToInt64() + Marshal.SizeOf(type) * counter++), 
                                                  ref pElementMem, ob, doconversions);
            }
            // Leaves pArrayMem just past this array's data, so the next array in the graph is
            // packed directly behind it.
            pArrayMem = new IntPtr(pArrayMem.ToInt64() + Marshal.SizeOf(type) * a.Length);
        }

        /// <summary>
        /// Marshals the data stored in a Fortran array data structure to a managed array.
        /// </summary>
        /// <param name="pArrayData">
        /// The address of the natively stored data.
        /// </param>
        /// <param name="a">
        /// The destination array that will contain the marshalled data.
        /// </param>
        /// <param name="doconversions">
        /// A value indicating whether unit conversions are to be applied.
        /// </param>
        public static void MarshalManagedArrayDataFromFortran(ref IntPtr pArrayData, Array a, bool doconversions)
        {
            Type typeElement = a.GetType().GetElementType();
            // create an integer array to store array indices
            int[] indices = new int[a.Rank];
            int[] multipliers = new int[a.Rank];
            if (a.Rank == 1)
            {
                multipliers[0] = 1;
            }
            else
            {
                // Each multiplier is the product of the extents after its dimension, which makes
                // the last managed index vary fastest, the order in which
                // MarshalManagedArrayDataToFortran wrote the data. For extents 2, 3, 4 the
                // multipliers are 12, 4, 1, and element 7 maps to indices 0, 1, 3.
                for (int dim = 0; dim < a.Rank; dim++)
                {
                    multipliers[dim] = 1;
                    for (int w = a.Rank - 1; w > dim; w--)
                    {
                        multipliers[dim] *= a.GetUpperBound(w) + 1;
                    }
                }
            }
            // loop through the elements in the marshalled (native) Fortran array
            for (int e = 0; e < a.Length; e++)
            {
                // work out the indices equivalent to the linear offset into the (flat) Fortran array
                // (the first dimension varies fastest in Fortran)
                for (int dim = 1; dim <= a.Rank; dim++)
                {
                    indices[dim - 1] = (e / multipliers[dim - 1]) % (a.GetUpperBound(dim - 1) + 1);
                }
                // copy element from native array to CLR array
                if (doconversions)
                {
                    // Conversion is given only the type and the native address, so it has to run
                    // before PtrToStructure reads those bytes.
                    UnitConversion.ConvertStructureFields(typeElement, pArrayData);
                }
                a.SetValue(Marshal.PtrToStructure(pArrayData, typeElement), indices);
                // The caller's pointer ends just past the last element read.
                pArrayData = new IntPtr(pArrayData.ToInt64() + Marshal.SizeOf(typeElement));
            }
        }

        /// <summary>
        /// Gets an iteration filter for fields that are neither primitives nor value types.
        /// </summary>
        /// <param name="m">The <code>MemberInfo</code> object representing the field.</param>
        /// <param name="filterCriteria">An arbitrary criteria to test the field against.</param>
        /// <returns>A value indicating whether the field is neither a primitive nor a value type.</returns>
        private static bool NonPrimitiveFilter(MemberInfo m, Object filterCriteria)
        {
            // return true if field is not a primitive and not a structure (i.e. value type)
            return !((m as FieldInfo).FieldType.IsPrimitive || (m as FieldInfo).FieldType.IsValueType);
        }

        /// <summary>
        /// Determines whether the specified data type only contains primitive public fields, including those at
        /// all ancestral levels of the class hierarchy of the data type.
        /// </summary>
        /// <param name="type">The data type against which to check that it only contains public primitive fields.</param>
        /// <returns>A value indicating whether data type only contains primitive public fields.</returns>
        private static bool HasPrimitiveFieldsOnly(Type type)
        {
            // Only public instance fields are examined, inherited ones included. A struct field
            // counts like a primitive, while strings, arrays and classes do not. A type with no
            // public fields also qualifies.
            MemberInfo[] members = type.FindMembers(MemberTypes.Field, BindingFlags.Instance | BindingFlags.Public, 
                new MemberFilter(NonPrimitiveFilter), null);
            return members.Length == 0;
        }

        /// <summary>
        /// Marshals a primitive object to native memory.
        /// </summary>
        /// <param name="ptr">The address at which to store the native data.</param>
        /// <param name="ob">The primitive object to be stored in native memory.</param>
        /// <param name="attrConvert">
        /// A reference to any unit conversion attribute that is defined for the object.
        /// </param>
        /// <param name="doconversions">
        /// A value indicating whether unit conversions are to be applied.
        /// </param>
        /// <returns>The address of the next available native memory location.</returns>
        private static IntPtr MarshalManagedPrimitiveFieldToFortran(IntPtr ptr, Object ob, UnitConversionAttribute attrConvert,
                                                                    bool doconversions)
        {
            // store object
            Marshal.StructureToPtr(ob, ptr, false);

            // apply unit conversions if required (not applicable on marshaling back to CLR from native memory)
            if (attrConvert != null)
            {
                // Conversion needs both a UnitConversion attribute on the field and doconversions.
                // It rewrites the value already stored at ptr, so it must follow the store.
                if (doconversions)
                {
                    UnitConversion.ConvertPrimitiveObject(ob.GetType(), ptr, attrConvert);
                }
            }

            // return address of next available native memory location
            return new IntPtr(ptr.ToInt64() + Marshal.SizeOf(ob));
        }
        
        /// <summary>
        /// Marshals a managed (CLR) data structure to native memory as a Fortran data structure.
        /// </summary>
        /// <param name="pNativeMem">The address at which to store the native data.</param>
        /// <param name="pArrayMem">The address at which to store the native array data associated with the marshalled data.</param>
        /// <param name="ob">The object to be marshalled.</param>
        /// <param name="doconversions">A value indicating whether unit conversions are to be applied.</param>
        /// <returns>The address of the next available native memory location.</returns>
        /// <remarks>
        /// This currently contains no marshaling of objects derived from the ones being marshaled.
        /// </remarks>
        public static IntPtr MarshalManagedObjectToFortran(IntPtr pNativeMem, ref IntPtr pArrayMem, Object ob,
                                                           bool doconversions)
        {
            // Every array and nested object in the graph must be non-null when writing. Only
            // string fields have their own null handling below.
            if (ob == null)
            {
                throw new ESIDRUNMarshaling(Properties.Resources.EXCEPTIOIN_MARSHALING_NULL_OBJECT);
            }
            IntPtr pNextMem;
            Type type = ob.GetType();
            if (type.IsArray)
            {
                // marshal array
                pNextMem = MarshalManagedArrayToFortran(pNativeMem, ref pArrayMem, ob as Array, doconversions);
            }
            else if (type.IsPrimitive)
            {
                // Primitives are written only as fields or array elements, through
                // MarshalManagedPrimitiveFieldToFortran, so a bare primitive is rejected here.
                throw new NotSupportedException();
            }
            else if (type.IsClass || type.IsValueType)
            {
                if (HasPrimitiveFieldsOnly(type))
                {
                    // marshal primitives only
                    Marshal.StructureToPtr(ob, pNativeMem, false);
                    // Conversion runs after the whole structure is stored and works on the native
                    // copy, since it receives only the type and the address.
                    if (doconversions)
                    {
                        // apply unit conversions if required (not applicable on marshaling back to CLR from native memory)
                        UnitConversion.ConvertStructureFields(type, pNativeMem);
                    }
                    pNextMem = new IntPtr(pNativeMem.ToInt64() + Marshal.SizeOf(type));
                }
                else
                {
                    // marshal more complex structure
                    pNextMem = new IntPtr(pNativeMem.ToInt64());
                    // Fields are written back to back, without padding, in the order GetFields
                    // returns them, so that order has to match the native layout.
                    foreach (FieldInfo fieldInfo in type.GetFields())
                    {
                        if (fieldInfo.FieldType == typeof(string))
                        {
                            byte[] byteRaw;
                            try
                            {
                                // get the marshal as size to figure out the expected 
                                string str = (fieldInfo.GetValue(ob) == null) ? "" : fieldInfo.GetValue(ob) as string;
                                // A null string is written as empty. Text whose UTF-8 form exceeds
                                // SizeConst is replaced by SizeConst copies of the overflow
                                // character.
                                int nSize = (Attribute.GetCustomAttribute(fieldInfo, typeof(MarshalAsAttribute)) as
                                    MarshalAsAttribute).SizeConst;
                                // encode the string to UTF8 and place it in the byte array
                                byte[] byteArr = Encoding.UTF8.GetBytes((Encoding.UTF8.GetByteCount(str) > nSize) ? 
                                    new string(Properties.Resources.STRING_OVERFLOW_CHAR[0], nSize) : str);
                                // The field is zero-filled first and the text copied over it, so
                                // shorter text is followed by zero bytes: with SizeConst 8, "AB"
                                // yields two text bytes and six zeros.
                                byteRaw = new byte[nSize];
                                Array.Clear(byteRaw, 0, byteRaw.Length);
                                Marshal.Copy(byteRaw, 0, pNextMem, byteRaw.Length);
                                Marshal.Copy(byteArr, 0, pNextMem, byteArr.Length);
                                // Strings always advance by SizeConst, the same amount
                                // GetNativeObjectSize counts.
                                pNextMem = new IntPtr(pNextMem.ToInt64() + nSize);
                            }
                            catch (Exception)
                            {
                                throw new ESIDRUNMarshaling(String.Format(Properties.Resources.EXCEPTION_MARSHALING_STRING_SIZE,
                                    fieldInfo.Name, ob.ToString()));
                            }
                        }
                        else if(fieldInfo.FieldType.IsPrimitive || fieldInfo.FieldType == typeof(SIDRUNFloatUserGiven))
                        {
                            // get any unit conversion (SI to User) required for this field
                            UnitConversionAttribute attrConvert = fieldInfo.GetCustomAttributes(typeof(UnitConversionAttribute), false).
                                OfType<UnitConversionAttribute>().FirstOrDefault();
                            // marshal the primitive field
                            pNextMem = MarshalManagedPrimitiveFieldToFortran(pNextMem, fieldInfo.GetValue(ob), attrConvert,
                                doconversions);
                        }
                        else
                        {
                            // Arrays, structs and classes recurse with the shared pArrayMem. All
                            // array data in the graph therefore goes to one separate block, while
                            // descriptors and scalars stay inline.
                            pNextMem = MarshalManagedObjectToFortran(pNextMem, ref pArrayMem, fieldInfo.GetValue(ob),
                                doconversions);
                        }
                    }
                }
            }
            else
            {
                throw new NotImplementedException();
            }
            
            // return address of next available native memory location
            return pNextMem;
        }

        /// <summary>
        /// Marshals a native Fortran data structure to a managed (CLR) data structure.
        /// </summary>
        /// <param name="pNativeMem">The address from which to retrieve the native data.</param>
        /// <param name="ob">The data structure into which to marshal the native data.</param>
        /// <param name="doconversions">A value indicating whether unit conversions are to be applied.</param>
        /// <returns>
        /// The address of the next available native memory location.
        /// </returns>
        public static IntPtr MarshalFortranToManagedObject(IntPtr pNativeMem, object ob, bool doconversions)
        {
            if (ob == null)
            {
                throw new ESIDRUNMarshaling(Properties.Resources.EXCEPTIOIN_MARSHALING_NULL_OBJECT);
            }
            Type type = ob.GetType();
            // Only class instances are accepted, because PtrToStructure(IntPtr, object) fills
            // reference types only.
            if (type.IsPrimitive || type.IsValueType)
            {
                throw new NotImplementedException();
            }
            else if (type.IsClass || type.IsValueType)
            {
                if (HasPrimitiveFieldsOnly(type))
                {
                    // marshal primitives only
                    if (doconversions)
                    {
                        // apply unit conversions if required (not applicable on marshaling back to CLR from native memory)
                        UnitConversion.ConvertStructureFields(type, pNativeMem);
                    }
                    // Fills the existing instance rather than creating one, so the caller keeps
                    // its reference.
                    Marshal.PtrToStructure(pNativeMem, ob);
                    return new IntPtr(pNativeMem.ToInt64() + Marshal.SizeOf(ob));
                }
                else
                {
                    // marshal more complex structure
                    IntPtr pNextMem = new IntPtr(pNativeMem.ToInt64());
                    foreach (FieldInfo fieldInfo in type.GetFields())
                    {
                        if (fieldInfo.FieldType == typeof(string))
                        {
                            // Strings are not read back, so a type with a string field cannot be
                            // filled from native memory.
                            throw new NotImplementedException();
                        }
                        else if (fieldInfo.FieldType.IsArray)
                        {
                            // marshal array
                            Array a = null;
                            // A fresh array sized from the native descriptor replaces whatever the
                            // field held. An unallocated native array leaves the field null.
                            pNextMem = MarshalFotranArrayToManaged(pNextMem, ref a,
                                fieldInfo.FieldType.GetElementType(), doconversions);
                            fieldInfo.SetValue(ob, a);
                        }
                        else if (fieldInfo.FieldType.IsPrimitive || fieldInfo.FieldType.IsValueType)
                        {
                            // Struct fields are converted in native memory before being read, as
                            // whole structures are.
                            if (doconversions)
                            {
                                // marshal primitive value type from native memory applying conversions as required
                                // (conversions not applicable on marshaling back to CLR from native memory)
                                UnitConversion.ConvertStructureFields(fieldInfo.FieldType, pNextMem);
                            }
                            // marshal primitive value type
                            Object o = Marshal.PtrToStructure(pNextMem, fieldInfo.FieldType);
                            fieldInfo.SetValue(ob, o);
                            pNextMem = new IntPtr(pNextMem.ToInt64() + Marshal.SizeOf(fieldInfo.FieldType));
                        }
                        else
                        {
                            try
                            {
                                // Nested objects are filled in place, so each must already exist.
                                // A null one raises ESIDRUNMarshaling.
                                pNextMem = MarshalFortranToManagedObject(pNextMem, fieldInfo.GetValue(ob), doconversions);
                            }
                            catch (Exception)
                            {
                                throw;
                            }
                        }
                    }
                    return pNextMem;
                }
            }
            else
            {
                throw new NotImplementedException();
            }
        }

        /// <summary>
        /// Marshals an array from native memory that contains an actual Fortran array and raw data values to a
        /// new corresponding managed array.
        /// </summary>
        /// <param name="pNativeData">The descriptor of the native data to be marshalled.</param>
        /// <param name="arrayNew">The destination array into which the marshalled data will be placed.  The method will
        /// create an array automatically.</param>
        /// <param name="typeElement">The type of those elements in the marshalled array that are actually value types
        /// (properly organized structures).</param>
        /// <param name="doconversions">A value indicating whether unit conversions are to be applied.</param>
        /// <returns>The address of the next available native memory.</returns>
        public static IntPtr MarshalFotranArrayToManaged(IntPtr pNativeData, ref Array arrayNew, Type typeElement,
                                                         bool doconversions)
        {
            FortranArrayDescriptor faDescriptor = (FortranArrayDescriptor)Marshal.PtrToStructure(
                pNativeData, typeof(FortranArrayDescriptor));
            IntPtr pArrayMem = new IntPtr(pNativeData.ToInt64() + Marshal.SizeOf(typeof(FortranArrayDescriptor)));
            // if the array is not allocated, just return a null array
            if ((faDescriptor.flags & 1) == 0)
            {
                // Bit 0 of flags marks an allocated array, and MarshalManagedArrayToFortran sets
                // it through the value 5. Here the returned address lies right after the
                // descriptor and its dimension descriptor.
                arrayNew = null;
                // Every output array has a single dimension, whose descriptor is there even when the
                // array is unallocated (as the graph always is when there is none), so it is skipped.
                pArrayMem = new IntPtr(pArrayMem.ToInt64() + Marshal.SizeOf(typeof(FortranArrayDimensionDescriptor)));
                return pArrayMem;
            }
            // else get the array size
            int[] lengths = new int[faDescriptor.dimensions];
            // Dimension descriptors are read in the same reverse order they were written, so the
            // first native descriptor gives the last managed dimension and lengths come out in
            // managed order.
            for (int d = faDescriptor.dimensions - 1; d >= 0; d--)
            {
                FortranArrayDimensionDescriptor fadDimensionDescriptor = (FortranArrayDimensionDescriptor)
                        Marshal.PtrToStructure(pArrayMem, typeof(FortranArrayDimensionDescriptor));
                lengths[d] = fadDimensionDescriptor.elements;
                pArrayMem = new IntPtr(pArrayMem.ToInt64() + Marshal.SizeOf(typeof(FortranArrayDimensionDescriptor)));
            }

            // create the array
            arrayNew = Array.CreateInstance(typeElement, lengths);

            // marshal array from native memory into the CLR array
            MarshalManagedArrayDataFromFortran(ref faDescriptor.arraypointer, arrayNew, doconversions);
            // Element data is read through the descriptor's own pointer, so the returned address
            // follows the dimension descriptors and not the data.
            return pArrayMem;
        }

        /// <summary>
        /// Marshals a managed array to native memory as a Fortran array.
        /// </summary>
        /// <param name="pObjectMem">The address at which to store the native array information.</param>
        /// <param name="pArrayMem">The address at which to store the native array data associated with the marshalled
        /// array.</param>
        /// <param name="a">The array to be marshalled.</param>
        /// <param name="doconversions">A value indicating whether unit conversions are to be applied.</param>
        /// <returns>
        /// The address of the next available native memory location.
        /// </returns>
        public static IntPtr MarshalManagedArrayToFortran(IntPtr pObjectMem, ref IntPtr pArrayMem, Array a,
                                                          bool doconversions)
        {
            // get the type of the array elements
            Type type = a.GetType().GetElementType();

            // see the marshalling.h header file for an explanation of the following data structures, which
            // represent the structure of the Fortran array as it will be marshaled

            // construct the array descriptor
            FortranArrayDescriptor fad = new FortranArrayDescriptor();
            fad.arraypointer = pArrayMem;       // base address of array data
            fad.dimensions = a.Rank;            // number of dimensions
            fad.elementsize = Marshal.SizeOf(type);  // byte size of individual element
            fad.offset = -Marshal.SizeOf(type);
            fad.flags = 5;                      // non-contigous & allocated
            fad.reserved = 0;                   // a reserved value

            // write the array descriptor
            IntPtr pAddress = pObjectMem;
            Marshal.StructureToPtr(fad, pAddress, false);
            // Dimension descriptors follow the descriptor directly, one per rank, matching the
            // size from GetNativeObjectSize.
            IntPtr pDimensionMem = new IntPtr(pAddress.ToInt64() + Marshal.SizeOf(typeof(FortranArrayDescriptor)));

            // construct an array dimension descriptor for each of the dimensions in the array
            for (int d = a.Rank - 1; d >= 0; d--)
            {
                // construct the array dimension descriptor
                FortranArrayDimensionDescriptor fadd = new FortranArrayDimensionDescriptor();
                // Managed dimensions are written last first, so the last managed index, which
                // varies fastest in the data, becomes the first Fortran dimension.
                fadd.elements = a.GetUpperBound(d) + 1;	// number of elements in this dimension
                int v = Marshal.SizeOf(type);		    // size of element in this dimension
                for (int w = d; w < a.Rank - 1; w++)
                {
                    v *= a.GetUpperBound(w + 1) + 1;
                }
                // The width is the byte stride: element size times the extents of all later
                // managed dimensions. For a float[2,3], the first descriptor written has 3
                // elements of width 4 and the second has 2 elements of width 12.
                fadd.elementwidth = v;
                fadd.lowerbound = 1;					// the lower bound of this dimension (always set to 1)

                // write the array dimension descriptor
                Marshal.StructureToPtr(fadd, pDimensionMem, false);
                pDimensionMem = new IntPtr(pDimensionMem.ToInt64() + Marshal.SizeOf(typeof(FortranArrayDimensionDescriptor)));
            }

            // serialize the array data to the native array space
            MarshalManagedArrayDataToFortran(ref pArrayMem, a, doconversions);

            // Returns the address after the dimension descriptors. The data went to pArrayMem,
            // which now points past it.
            return pDimensionMem;
        }

        #endregion
    }
}
