/*
 * Exposes the ODL services behind ODLIntf as a thin facade: nearly every public method passes its
 * arguments to one static helper and returns that helper's result unchanged. The class keeps no
 * fields of its own. Its only logic is addMissingInfo, which threads a schema through a fixed
 * chain of appenders, each step taking the previous step's output.
 */
using System.Runtime.CompilerServices;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;

using elmevio.odl.intf.types.datatypes;
namespace elmevio.odl.impl
{
    using elmevio.odl.impl.common;
    using TypeChecker = elmevio.odl.impl.common.TypeChecker;
    using elmevio.odl.impl.utils;
    using elmevio.odl.intf.types.erschema;
    using elmevio.odl.intf.types.query;


    [JavaInterfaces("1;elmevio/odl/intf/ODLIntf;")]
    public class ODLImpl
        : elmevio.odl.intf.ODLIntf
    {
        #region Public instance methods.

        /// <summary>
        /// Works out which data type a value expression yields, given the query environment and ER
        /// schema it is evaluated in.
        /// </summary>
        public virtual elmevio.odl.intf.types.datatypes.DataType tryResolveType(ValueExpr expr, QueryEnv env, ERSchema er)
        {
            elmevio.odl.intf.types.datatypes.DataType result = TypeChecker.resolveType(expr, env, er);
            return result;
        }

        /// <summary>
        /// Compares the two strings by Polish collation, as done by CollatorPolish, rather than by
        /// plain ordinal order.
        /// </summary>
        public virtual int compareLocalePL(string s1, string s2)
        {
            int result = CollatorPolish.cmpStringPolish(s1, s2);
            return result;
        }

        public virtual elmevio.odl.intf.types.erschema.ODDLIndex getIndex(ODDLSchema oddl)
        {
            elmevio.odl.intf.types.erschema.ODDLIndex result = ODDLIndexUtils.getIndex(oddl);
            return result;
        }

        public virtual EntityAttrRefs extractAttrRefs(ValueExpr expr, QueryEnv env, ERSchema er)
        {
            EntityAttrRefs result = AttrRefsExtractor.extractAttrRefs(expr, env, er);
            return result;
        }

        /// <summary>
        /// Overload for a whole query node. The GroupItem overload below does the same for a single
        /// group item, with the same stack and item references.
        /// </summary>
        public virtual elmevio.odl.intf.types.query.RSQueryNode inlineGroupItem(elmevio.odl.intf.types.query.RSQueryNode node, int stackRef, int itemRef, GroupItem grpItem)
        {
            elmevio.odl.intf.types.query.RSQueryNode result = GroupItemInliner.inlineGroupItem(node, stackRef, itemRef, grpItem);
            return result;
        }

        public virtual GroupItem inlineGroupItem(GroupItem expr, int stackRef, int itemRef, GroupItem grpItem)
        {
            GroupItem result = GroupItemInliner.inlineGroupItem(expr, stackRef, itemRef, grpItem);
            return result;
        }

        /// <summary>
        /// Pairs with expand below, which turns the compact form back into a full ODDLSchema.
        /// </summary>
        public virtual ODDLCompact compactify(ODDLSchema oddl)
        {
            ODDLCompact result = ODDLCompactifier.compactify(oddl);
            return result;
        }

        public virtual ODDLSchema expand(ODDLCompact oddl)
        {
            ODDLSchema result = ODDLCompactifier.expand(oddl);
            return result;
        }

        /// <summary>
        /// Narrows the SQL mapping against the given ER schema. narrowXml does the same for XML
        /// mappings.
        /// </summary>
        public virtual SQLMapping narrowSql(SQLMapping sql, ERSchema er)
        {
            SQLMapping result = ODDLNarrower.narrowSql(sql, er);
            return result;
        }

        public virtual XMLMapping narrowXml(XMLMapping xml, ERSchema er)
        {
            XMLMapping result = ODDLNarrower.narrowXml(xml, er);
            return result;
        }

        public virtual ERSchema extractSupport(RSQuery query, ODDLSchema oddl)
        {
            ERSchema result = SupportExtractor.extractSupport(query, oddl);
            return result;
        }

        /// <summary>
        /// print is overloaded for a single for-expression and for a whole query, and QueryPP
        /// renders both.
        /// </summary>
        public virtual string print(ForExpr fexpr)
        {
            string result = QueryPP.print(fexpr);
            return result;
        }

        public virtual string print(RSQuery query)
        {
            string result = QueryPP.print(query);
            return result;
        }

        #endregion

        #region Private instance methods.


        /// <summary>
        /// Merges parts of appOddl into baseOddl in a fixed order: ProcResAppender first, then
        /// KeyAppender, then RelAppender only when addRels is set. Each appender receives the
        /// previous step's output, so later steps see what earlier ones added.
        /// </summary>
        private ODDLSchema addMissingInfo(ODDLSchema baseOddl, ODDLSchema appOddl, bool addRels)
        {
            // The third argument is always true here, and callers of this method cannot change it.
            ODDLSchema schema = ProcResAppender.append(baseOddl, appOddl, true);
            schema = KeyAppender.append(schema, appOddl);

            if (addRels)
            {
                schema = RelAppender.append(schema, appOddl);
            }

            return schema;
        }

        public virtual elmevio.odl.intf.types.datatypes.Datetime tryParseDatetime(string datetime)
        {
            elmevio.odl.intf.types.datatypes.Datetime result = DatetimeHelpers.tryParseDatetime(datetime);
            return result;
        }

        public virtual ODDLSchema synchERSchemaToMapping(ODDLSchema oddl, bool strict)
        {
            oddl = ERSchemaToMappingSynch.process(oddl, strict);
            return oddl;
        }

        /// <summary>
        /// Combines three schemas. The data-source schema is first completed from docOddl without
        /// relations. That result is then completed from grsOddl with relations. Finally
        /// ODDLAppender appends grsOddl, with sameServer passed through.
        /// </summary>
        public virtual ODDLSchema addMissingInfo(ODDLSchema dataSourceOddl, ODDLSchema docOddl, ODDLSchema grsOddl, bool sameServer)
        {
            ODDLSchema schema = this.addMissingInfo(dataSourceOddl, docOddl, false);
            schema = this.addMissingInfo(schema, grsOddl, true);
            schema = ODDLAppender.append(schema, grsOddl, sameServer);
            return schema;
        }

        public virtual ODDLSchema checkMapping(elmevio.odl.intf.ODDLDataSource dataSource, elmevio.odl.intf.types.erschema.ODDLSchema oddlSchema, bool validate)
        {
            oddlSchema = MappingChecker.check(dataSource, oddlSchema, validate);
            return oddlSchema;
        }

        #endregion

    }
}
