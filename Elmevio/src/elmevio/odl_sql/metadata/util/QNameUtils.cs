/*
 * Stores and looks up integer positions by qualified name in a three-level QNameIndex: first
 * schema, then name, then either a direct value for names without a package or a value per
 * package. putEntry rebuilds each level along the path and returns the new top index, which
 * callers must keep. hasQName and tryGetEntry walk the same path and report absence as false or
 * -1.
 */
using elmevio.odl_sql.metadata.types;
using Integer = java.lang.Integer;

namespace elmevio.odl_sql.metadata.util {
    public class QNameUtils {
        /// <summary>
        /// A packaged name leaves the name's direct value untouched, so one name can hold an
        /// unpackaged position and several packaged ones side by side. A new name entry starts with
        /// no direct value and an empty package index.
        /// </summary>
        public static QNameIndex putEntry(QNameIndex index, ISQName qname, int i) {
            SchemaIndexEntry schemaIdx = index.tryGet(qname.getSchema());
            if (schemaIdx == null) {
                schemaIdx = SchemaIndexEntry.create(qname.getSchema(), NameIndex.EMPTY);
            }
            NameIndex nameIdx = schemaIdx.getName();
            NameIndexEntry nameIdxVal = nameIdx.tryGet(qname.getName());
            if (nameIdxVal == null) {
                nameIdxVal = NameIndexEntry.create(qname.getName(), null, PackageIndex.EMPTY);
            }
            string packageName = qname.tryGetPackageName();
            PackageIndex packageIdx;
            if (packageName == null) {
                nameIdxVal = nameIdxVal.setIdxVal(new Integer(i));
            } else {
                packageIdx = nameIdxVal.getPackageVal();
                packageIdx = packageIdx.put(PackageIndexEntry.create(packageName, i));
                nameIdxVal = nameIdxVal.setPackageVal(packageIdx);
            }
            nameIdx = nameIdx.put(nameIdxVal);
            schemaIdx = schemaIdx.setName(nameIdx);
            QNameIndex ret = index.put(schemaIdx);
            return ret;
        }

        public static bool hasQName(QNameIndex index, ISQName qname) {
            SchemaIndexEntry schemaIdx = index.tryGet(qname.getSchema());
            bool ret;
            if (schemaIdx == null) {
                ret = false;
            } else {
                NameIndexEntry nameIdx = schemaIdx.getName().tryGet(qname.getName());
                if (nameIdx == null) {
                    ret = false;
                } else {
                    string package = qname.tryGetPackageName();
                    if (package == null) {
                        int i2;
                        // Without a package, the name counts as present only if a direct value is
                        // set; an entry created solely by packaged puts gives false.
                        if (nameIdx.tryGetIdxVal() == null) {
                            i2 = 0;
                        } else {
                            i2 = 1;
                        }
                        ret = i2 != 0;
                    } else {
                        ret = nameIdx.getPackageVal().hasKey(package);
                    }
                }
            }
            return ret;
        }

        /// <summary>
        /// Because -1 also means not found, a stored -1, as in MetadataUtil's invalid sets, looks
        /// the same as absence here; those sets are only queried through hasQName.
        /// </summary>
        public static int tryGetEntry(QNameIndex index, ISQName qname) {
            SchemaIndexEntry schemaIdx = index.tryGet(qname.getSchema());
            int ret;
            if (schemaIdx == null) {
                ret = -1;
            } else {
                NameIndexEntry nameIdx = schemaIdx.getName().tryGet(qname.getName());
                if (nameIdx == null) {
                    ret = -1;
                } else {
                    string packageName = qname.tryGetPackageName();
                    Integer idx = tryGetIntVal(nameIdx, packageName);
                    if (idx == null) {
                        ret = -1;
                    } else {
                        ret = idx.intValue();
                    }
                }
            }
            return ret;
        }

        /// <summary>
        /// Returns a boxed Integer so that null can signal a missing value in either the direct
        /// slot or the package slot.
        /// </summary>
        private static Integer tryGetIntVal(NameIndexEntry nameIdx, string packageNameOrNull) {
            Integer ret;
            if (packageNameOrNull == null) {
                ret = nameIdx.tryGetIdxVal();
            } else {
                PackageIndexEntry packageIdx = nameIdx.getPackageVal().tryGet(packageNameOrNull);
                if (packageIdx == null) {
                    ret = null;
                } else {
                    ret = new Integer(packageIdx.getIdxVal());
                }
            }
            return ret;
        }
    }
}
