using System;
using System.Linq;
using System.Reflection;

namespace AlroVex.SI.Data {
    /// <summary>
    /// Copies public members between objects by name, ignoring case. Classes use their public
    /// properties and structures their public fields.
    /// </summary>
    public static class ObjectReflector {

        /// <summary>
        /// Copy all properties, matched by name, from the source object to the target object.
        /// An exception is thrown if any member of the source object is unable to match a member on the target object.
        /// </summary>
        public static void Copy(Type typeSource, Type typeTarget, object sourceObject, object targetObject) {
            Copy(typeSource, typeTarget, sourceObject, targetObject, false);
        }

        /// <summary>
        /// Copy all properties, matched by name, from the source object to the target object.
        /// The object properties can be a mix of classes and structures.
        /// An exception is thrown if any member of the source object is unable to match a member on the target
        /// object, unless the 'ignoremismatches' parameter is set to true, in which case the mismatch is ignored.
        /// </summary>
        public static void Copy(Type typeSource, Type typeTarget, object sourceObject, object targetObject, bool ignoremismatches) {

            // A struct-to-struct pair matches no branch and returns without copying anything.
            if (typeSource.IsClass && typeTarget.IsClass) {

                CopyClassPropertiesToClassProperties(typeSource, typeTarget, sourceObject, targetObject, ignoremismatches);

            } else if (typeSource.IsClass && typeTarget.IsValueType) {

                // The target is boxed, so values land in that box only. The caller must read the
                // struct back from the same object reference, since an unboxed copy is not
                // updated.
                CopyClassToStruct(typeSource, typeTarget, sourceObject, targetObject, ignoremismatches);

            } else if (typeSource.IsValueType && typeTarget.IsClass) {

                CopyStructToClassProperties(typeSource, typeTarget, sourceObject, targetObject, ignoremismatches);

            }

        }

        private static void CopyClassPropertiesToClassProperties(Type typeSource, Type typeTarget, object sourceObject, object targetObject, bool ignoremismatches) {

            PropertyInfo[] propertiesTarget = typeTarget.GetProperties();

            foreach (var propertySource in typeSource.GetProperties()) {

                // Names are compared ignoring case, so "Speed" on the source fills "speed" on the
                // target. If two target members differ only in case, the first one returned wins.
                var propertyMatch = (from item in propertiesTarget where item.Name.ToLower() == propertySource.Name.ToLower() select item).FirstOrDefault();

                if (propertyMatch == null) {
                    if (!ignoremismatches) {
                        // Members copied before the mismatch have already been written, so the
                        // target is left partly updated.
                        throw new Exception($"Member: {propertySource.Name}, not located on target object");
                    }
                } else {
                    // A read-only target property or a type that cannot be assigned throws here
                    // even when ignoremismatches is true. Only the class-to-struct path catches
                    // set failures.
                    propertyMatch.SetValue(targetObject, propertySource.GetValue(sourceObject, null), null);
                }

            }

        }

        private static void CopyStructToClassProperties(Type typeSource, Type typeTarget, object sourceObject, object targetObject, bool ignoremismatches) {

            PropertyInfo[] propertiesTarget = typeTarget.GetProperties();

            foreach (var fieldSource in typeSource.GetFields()) {

                var propertyMatch = (from item in propertiesTarget where item.Name.ToLower() == fieldSource.Name.ToLower() select item).FirstOrDefault();

                if (propertyMatch == null) {
                    if (!ignoremismatches) {
                        throw new Exception($"Member: {fieldSource.Name}, not located on target object");
                    }
                } else {
                    propertyMatch.SetValue(targetObject, fieldSource.GetValue(sourceObject), null);
                }

            }

        }

        private static void CopyClassToStruct(Type typeSource, Type typeTarget, object sourceObject, object targetObject, bool ignoremismatches) {

            FieldInfo[] fieldsTarget = typeTarget.GetFields();

            foreach (var property in typeSource.GetProperties()) {

                var fieldMatch = (from item in fieldsTarget where item.Name.ToLower() == property.Name.ToLower() select item).FirstOrDefault();

                if (fieldMatch == null) {
                    if (!ignoremismatches) {
                        throw new Exception($"Member: {property.Name}, not located on target object");
                    }
                } else {
                    try {
                        fieldMatch.SetValue(targetObject, property.GetValue(sourceObject, null));
                    } catch {
                        if (ignoremismatches) {
                            continue;
                        }
                        throw;
                    }
                }

            }

        }

    }

}
