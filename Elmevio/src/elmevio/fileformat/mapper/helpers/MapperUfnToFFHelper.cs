/*
 * Maps UFN model collections and records into their file-format counterparts: attributes,
 * user-defined entities and relations, expressions, database server settings and XML file
 * references. Each array overload walks its source by index and appends converted items to an
 * initially EMPTY target, keeping source order. Parts belonging to other models are handed to
 * other mapper classes. For the ER schema that is MapperErschemaToFF, for queries
 * MapperRSQueryToFF, for types MapperOdlToFF, and for formats and attributes MapperUfnToFF. The
 * tryMap overloads turn a null input into a null result instead of mapping it.
 */
namespace elmevio.fileformat.mapper.helpers {
public class MapperUfnToFFHelper {

    /// <summary>
    /// Each attribute is converted by MapperUfnToFF.map, not by an overload here; for a three-item
    /// source, indices 0, 1, 2 are appended in that order, and an empty source returns EMPTY.
    /// </summary>
    public static elmevio.fileformat.types.ufn.UFAttrArray map(elmevio.ufn.intf.types.UFAttrArray array) {
        elmevio.fileformat.types.ufn.UFAttrArray r = elmevio.fileformat.types.ufn.UFAttrArray.EMPTY;
        for (int i = 0;(i < array.size());i ++) {
            r = r.add(MapperUfnToFF.map(array.get(i)));
        }
        elmevio.fileformat.types.ufn.UFAttrArray r2 = r;
        return(r2);
    }

    /// <summary>
    /// The call inside the loop resolves to the private UFUserDefEnt overload below by the element
    /// type.
    /// </summary>
    public static elmevio.fileformat.types.ufn.UFUserDefEntArray map(elmevio.ufn.intf.types.UFUserDefEntArray array) {
        elmevio.fileformat.types.ufn.UFUserDefEntArray r = elmevio.fileformat.types.ufn.UFUserDefEntArray.EMPTY;
        for (int i = 0;(i < array.size());i ++) {
            r = r.add(map(array.get(i)));
        }
        elmevio.fileformat.types.ufn.UFUserDefEntArray r2 = r;
        return(r2);
    }

    private static elmevio.fileformat.types.ufn.UFUserDefEnt map(elmevio.ufn.intf.types.UFUserDefEnt u) {
        // The name is copied; the entity goes through the ER schema mapper and the kind through
        // the EntKind overload, whose exception on an unknown kind stops the whole array.
        elmevio.fileformat.types.ufn.UFUserDefEnt r = elmevio.fileformat.types.ufn.UFUserDefEnt.create(u.getName(),
MapperErschemaToFF.map(u.getEnt()), map(u.getEntKind()));
        return(r);
    }

    public static elmevio.fileformat.types.ufn.UFUserDefRelArray map(elmevio.ufn.intf.types.UFUserDefRelArray array) {
        elmevio.fileformat.types.ufn.UFUserDefRelArray r = elmevio.fileformat.types.ufn.UFUserDefRelArray.EMPTY;
        for (int i = 0;(i < array.size());i ++) {
            r = r.add(map(array.get(i)));
        }
        elmevio.fileformat.types.ufn.UFUserDefRelArray r2 = r;
        return(r2);
    }

    private static elmevio.fileformat.types.ufn.UFUserDefRel map(elmevio.ufn.intf.types.UFUserDefRel u) {
        // Identifier, forward name and backward name are copied unchanged; only the relation
        // itself is converted.
        elmevio.fileformat.types.ufn.UFUserDefRel r = elmevio.fileformat.types.ufn.UFUserDefRel.create(u.getIdent(),
u.getName(), u.getNameBkw(), MapperErschemaToFF.map(u.getRel()));
        return(r);
    }

    public static elmevio.fileformat.types.ufn.UFExprs map(elmevio.ufn.intf.types.UFExprs array) {
        elmevio.fileformat.types.ufn.UFExprs r = elmevio.fileformat.types.ufn.UFExprs.EMPTY;
        for (int i = 0;(i < array.size());i ++) {
            r = r.add(map(array.get(i)));
        }
        elmevio.fileformat.types.ufn.UFExprs r2 = r;
        return(r2);
    }

    private static elmevio.fileformat.types.ufn.UFExpr map(elmevio.ufn.intf.types.UFExpr u) {
        // The result of tryGetFormat is read twice and given to two different MapperUfnToFF
        // methods, one yielding the expression format and one the break symbol, so both fields
        // come from the same source format.
        elmevio.fileformat.types.ufn.UFExpr r = elmevio.fileformat.types.ufn.UFExpr.create(MapperErschemaToFF.map(u.getEntity()), MapperErschemaToFF.map(u.getAttr()), MapperRSQueryToFF.map(u.getExpr()), MapperOdlToFF.map(u.getType()),
MapperUfnToFF.tryMap(u.tryGetFormat()), MapperUfnToFF.mapBreakSymbol(u.tryGetFormat()));
        return(r);
    }

    /// <summary>
    /// A null option yields null; any other value is delegated to MapperUfnToFF.map.
    /// </summary>
    public static elmevio.fileformat.types.ufn.DatabaseServerOption tryMap(elmevio.ufn.intf.types.DatabaseServerOption pOrNull) {
        elmevio.fileformat.types.ufn.DatabaseServerOption var;
        if ((pOrNull == null)) {
            var = null;
        } else {
            var = MapperUfnToFF.map(pOrNull);
        }
        return(var);
    }

    /// <summary>
    /// Same null passthrough as above, but for schema privileges, delegated to
    /// MapperErschemaToFFHelper.
    /// </summary>
    public static elmevio.fileformat.types.erschema.SchemaPrivileges tryMap(elmevio.odl.intf.types.erschema.SchemaPrivileges pOrNull) {
        elmevio.fileformat.types.erschema.SchemaPrivileges var;
        if ((pOrNull == null)) {
            var = null;
        } else {
            var = MapperErschemaToFFHelper.map(pOrNull);
        }
        return(var);
    }

    public static elmevio.fileformat.types.ufn.DatabaseServer map(elmevio.ufn.intf.types.DatabaseServer u) {
        // The password is taken through tryGetPassword and passed to create as is, with no check
        // of its own here.
        elmevio.fileformat.types.ufn.DatabaseServer r = elmevio.fileformat.types.ufn.DatabaseServer.create(u.getAddress(), u.getDatabase(), u.getUser(), u.tryGetPassword());
        return(r);
    }

    public static elmevio.fileformat.types.ufn.OracleDatabaseServer map(elmevio.ufn.intf.types.OracleDatabaseServer u) {
        elmevio.fileformat.types.ufn.OracleDatabaseServer r = elmevio.fileformat.types.ufn.OracleDatabaseServer.create(map(u.getDescriptor()), u.getUser(), u.tryGetPassword());
        return(r);
    }

    public static elmevio.fileformat.types.ufn.XMLFile map(elmevio.ufn.intf.types.XMLFile u) {
        elmevio.fileformat.types.ufn.XMLFile r = elmevio.fileformat.types.ufn.XMLFile.create(u.getUri(), u.getXsd());
        return(r);
    }

    /// <summary>
    /// Exactly two descriptor variants are recognised; the first matching check wins, and anything
    /// else throws Err.errM with the descriptor.
    /// </summary>
    private static elmevio.fileformat.types.ufn.OracleDatabaseServerDescriptor map(elmevio.ufn.intf.types.OracleDatabaseServerDescriptor o) {
        elmevio.fileformat.types.ufn.OracleDatabaseServerDescriptor var;
        if ((o.isJdbcThin())) {
            var = elmevio.fileformat.types.ufn.OracleDatabaseServerDescriptor.createJdbcThin(map(o.asJdbcThin()));
        } else if ((o.isDotnetOleDb())) {
            var = elmevio.fileformat.types.ufn.OracleDatabaseServerDescriptor.createDotnetOleDb(map(o.asDotnetOleDb()));
        } else {
            throw ocean.common.Err.errM(o);
        }
        return(var);
    }

    private static elmevio.fileformat.types.ufn.OracleJdbcThinDatabaseServerDescriptor map(elmevio.ufn.intf.types.OracleJdbcThinDatabaseServerDescriptor o) {
        elmevio.fileformat.types.ufn.OracleJdbcThinDatabaseServerDescriptor r = elmevio.fileformat.types.ufn.OracleJdbcThinDatabaseServerDescriptor.create(o.getAddress(), o.getDatabase());
        return(r);
    }

    private static elmevio.fileformat.types.ufn.OracleDotnetOleDbDatabaseServerDescriptor map(elmevio.ufn.intf.types.OracleDotnetOleDbDatabaseServerDescriptor o) {
        elmevio.fileformat.types.ufn.OracleDotnetOleDbDatabaseServerDescriptor r = elmevio.fileformat.types.ufn.OracleDotnetOleDbDatabaseServerDescriptor.create(o.getProvider(), o.getDatasource());
        return(r);
    }

    /// <summary>
    /// A stored-procedure kind carries no data, while a user-query kind keeps the value from
    /// asUserQuery unchanged.
    /// </summary>
    private static elmevio.fileformat.types.ufn.EntKind map(elmevio.ufn.intf.types.EntKind k) {
        elmevio.fileformat.types.ufn.EntKind var;
        if ((k.isStProc())) {
            var = elmevio.fileformat.types.ufn.EntKind.createStProc();
        } else if ((k.isUserQuery())) {
            var = elmevio.fileformat.types.ufn.EntKind.createUserQuery(k.asUserQuery());
        } else {
            throw ocean.common.Err.errM(k);
        }
        return(var);
    }


}
} // end of namespace elmevio.fileformat.mapper.helpers
