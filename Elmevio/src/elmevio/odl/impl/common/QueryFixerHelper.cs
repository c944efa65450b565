/*
 * Builds QueryFixerMsg values that say why a query could not be fixed. Each value wraps a
 * category-specific message type (types, privileges, functions, entities, relationships,
 * attributes, expressions, parameters or stack) built from the given names or positions. The three
 * argument-free messages are built once when the class loads and then shared. Every other member
 * is a static factory that builds a new message on each call. Position-based factories first pack
 * a stack index and an item index into an ItemPosFixerMsg. No state is kept and no argument is
 * checked; values pass straight to the underlying create methods.
 */
namespace elmevio.odl.impl.common {
    public class QueryFixerHelper {
        /// <summary>
        /// These static readonly fields are built once, so every use returns the same instance
        /// rather than a fresh message per report.
        /// </summary>
        public static readonly elmevio.odl.intf.types.fixer.QueryFixerMsg INCORRECT_TYPES = elmevio.odl.intf.types.fixer.QueryFixerMsg.createTypes(elmevio.odl.intf.types.fixer.TypesFixerMsgType.createIncorrect());
        public static readonly elmevio.odl.intf.types.fixer.QueryFixerMsg NO_SQL_WHERE_ACCESS = elmevio.odl.intf.types.fixer.QueryFixerMsg.createPrivileges(elmevio.odl.intf.types.fixer.PrivilegesFixerMsgType.createNoSQLWhereAccess());
        public static readonly elmevio.odl.intf.types.fixer.QueryFixerMsg NO_SQL_ACCESS = elmevio.odl.intf.types.fixer.QueryFixerMsg.createPrivileges(elmevio.odl.intf.types.fixer.PrivilegesFixerMsgType.createNoSQLAccess());
        /// <summary>
        /// The function name goes unchanged into the functions category through createNoFunction.
        /// </summary>
        public static elmevio.odl.intf.types.fixer.QueryFixerMsg mkNoFunction(string function) {
            elmevio.odl.intf.types.fixer.QueryFixerMsg fixerMsg = elmevio.odl.intf.types.fixer.QueryFixerMsg.createFunctions(elmevio.odl.intf.types.fixer.FunctionsFixerMsgType.createNoFunction(function));
            return fixerMsg;
        }
        public static elmevio.odl.intf.types.fixer.QueryFixerMsg mkNoEntity(string entity) {
            elmevio.odl.intf.types.fixer.QueryFixerMsg fixerMsg = elmevio.odl.intf.types.fixer.QueryFixerMsg.createEntities(elmevio.odl.intf.types.fixer.EntitiesFixerMsgType.createNoEntity(entity));
            return fixerMsg;
        }
        /// <summary>
        /// This is filed under entities, like mkNoEntity but through createNoReference;
        /// mkNoExpressionReference files a reference under expressions instead.
        /// </summary>
        public static elmevio.odl.intf.types.fixer.QueryFixerMsg mkNoEntityReference(string reference) {
            elmevio.odl.intf.types.fixer.QueryFixerMsg fixerMsg = elmevio.odl.intf.types.fixer.QueryFixerMsg.createEntities(elmevio.odl.intf.types.fixer.EntitiesFixerMsgType.createNoReference(reference));
            return fixerMsg;
        }
        /// <summary>
        /// This carries only the relationship name; mkUnkRelationship also records the owning
        /// entity.
        /// </summary>
        public static elmevio.odl.intf.types.fixer.QueryFixerMsg mkNoRelationship(string relationship) {
            elmevio.odl.intf.types.fixer.QueryFixerMsg fixerMsg = elmevio.odl.intf.types.fixer.QueryFixerMsg.createRelationships(elmevio.odl.intf.types.fixer.RelationshipsFixerMsgType.createNoRelationship(relationship));
            return fixerMsg;
        }
        /// <summary>
        /// AttributeFixerMsg.create takes the entity first and the attribute second, in the same
        /// order as this method's parameters.
        /// </summary>
        public static elmevio.odl.intf.types.fixer.QueryFixerMsg mkNoAttr(string entity, string attr) {
            elmevio.odl.intf.types.fixer.QueryFixerMsg fixerMsg = elmevio.odl.intf.types.fixer.QueryFixerMsg.createAttributes(elmevio.odl.intf.types.fixer.AttributesFixerMsgType.createNoAttribute(elmevio.odl.intf.types.fixer.AttributeFixerMsg.create(entity, attr)));
            return fixerMsg;
        }
        /// <summary>
        /// The entity and relationship are paired in a RelationshipFixerMsg in the order given and
        /// filed under relationships.
        /// </summary>
        public static elmevio.odl.intf.types.fixer.QueryFixerMsg mkUnkRelationship(string entity, string relationship) {
            elmevio.odl.intf.types.fixer.QueryFixerMsg fixerMsg = elmevio.odl.intf.types.fixer.QueryFixerMsg.createRelationships(elmevio.odl.intf.types.fixer.RelationshipsFixerMsgType.createUnkRelationship(elmevio.odl.intf.types.fixer.RelationshipFixerMsg.create(entity, relationship)));
            return fixerMsg;
        }
        /// <summary>
        /// An unsupported hierarchy link is filed under relationships with its name, while
        /// mkNoHierarchyExpr and mkNoHierarchyEnv below go under expressions and carry no argument.
        /// </summary>
        public static elmevio.odl.intf.types.fixer.QueryFixerMsg mkNoHierarchyLink(string link) {
            elmevio.odl.intf.types.fixer.QueryFixerMsg fixerMsg = elmevio.odl.intf.types.fixer.QueryFixerMsg.createRelationships(elmevio.odl.intf.types.fixer.RelationshipsFixerMsgType.createNoHierarchySupported(link));
            return fixerMsg;
        }
        public static elmevio.odl.intf.types.fixer.QueryFixerMsg mkNoHierarchyExpr() {
            elmevio.odl.intf.types.fixer.QueryFixerMsg fixerMsg = elmevio.odl.intf.types.fixer.QueryFixerMsg.createExpressions(elmevio.odl.intf.types.fixer.ExpressionsFixerMsgType.createNoHierarchySupported());
            return fixerMsg;
        }
        public static elmevio.odl.intf.types.fixer.QueryFixerMsg mkNoHierarchyEnv() {
            elmevio.odl.intf.types.fixer.QueryFixerMsg fixerMsg = elmevio.odl.intf.types.fixer.QueryFixerMsg.createExpressions(elmevio.odl.intf.types.fixer.ExpressionsFixerMsgType.createNoHierarchyEnv());
            return fixerMsg;
        }
        /// <summary>
        /// A singular-link failure is filed under the attributes category, not relationships.
        /// </summary>
        public static elmevio.odl.intf.types.fixer.QueryFixerMsg mkNoSingularLink(string link) {
            elmevio.odl.intf.types.fixer.QueryFixerMsg fixerMsg = elmevio.odl.intf.types.fixer.QueryFixerMsg.createAttributes(elmevio.odl.intf.types.fixer.AttributesFixerMsgType.createNoSingularLink(link));
            return fixerMsg;
        }
        /// <summary>
        /// Parameter messages pair the parameter name with a ParamFixerMsgType. Only this variant
        /// also records an entity name; the two below carry just the parameter.
        /// </summary>
        public static elmevio.odl.intf.types.fixer.QueryFixerMsg mkUnkParamEntity(string param, string entity) {
            elmevio.odl.intf.types.fixer.QueryFixerMsg fixerMsg = elmevio.odl.intf.types.fixer.QueryFixerMsg.createParameters(elmevio.odl.intf.types.fixer.ParamFixerMsg.create(param, elmevio.odl.intf.types.fixer.ParamFixerMsgType.createUnknownEntity(entity)));
            return fixerMsg;
        }
        public static elmevio.odl.intf.types.fixer.QueryFixerMsg mkUnkEntityParam(string param) {
            elmevio.odl.intf.types.fixer.QueryFixerMsg fixerMsg = elmevio.odl.intf.types.fixer.QueryFixerMsg.createParameters(elmevio.odl.intf.types.fixer.ParamFixerMsg.create(param, elmevio.odl.intf.types.fixer.ParamFixerMsgType.createUnknownEntityParam()));
            return fixerMsg;
        }
        public static elmevio.odl.intf.types.fixer.QueryFixerMsg mkUnkValueParam(string param) {
            elmevio.odl.intf.types.fixer.QueryFixerMsg fixerMsg = elmevio.odl.intf.types.fixer.QueryFixerMsg.createParameters(elmevio.odl.intf.types.fixer.ParamFixerMsg.create(param, elmevio.odl.intf.types.fixer.ParamFixerMsgType.createUnknownValueParam()));
            return fixerMsg;
        }
        /// <summary>
        /// This takes only a stack index, while mkPosOutsideItems takes an already built item
        /// position.
        /// </summary>
        public static elmevio.odl.intf.types.fixer.QueryFixerMsg mkPosOutsideStack(int stackIx) {
            elmevio.odl.intf.types.fixer.QueryFixerMsg fixerMsg = elmevio.odl.intf.types.fixer.QueryFixerMsg.createStack(elmevio.odl.intf.types.fixer.StackFixerMsgType.createPosOutsideStack(stackIx));
            return fixerMsg;
        }
        public static elmevio.odl.intf.types.fixer.QueryFixerMsg mkPosOutsideItems(elmevio.odl.intf.types.fixer.ItemPosFixerMsg msg) {
            elmevio.odl.intf.types.fixer.QueryFixerMsg fixerMsg = elmevio.odl.intf.types.fixer.QueryFixerMsg.createStack(elmevio.odl.intf.types.fixer.StackFixerMsgType.createPosOutsideItems(msg));
            return fixerMsg;
        }
        public static elmevio.odl.intf.types.fixer.QueryFixerMsg mkNoGroupAtStackPos(int stackIx) {
            elmevio.odl.intf.types.fixer.QueryFixerMsg fixerMsg = elmevio.odl.intf.types.fixer.QueryFixerMsg.createStack(elmevio.odl.intf.types.fixer.StackFixerMsgType.createNoGroupAtPos(stackIx));
            return fixerMsg;
        }
        /// <summary>
        /// The two indexes go into ItemPosFixerMsg.create stack first, so (2, 5) records stack 2,
        /// item 5.
        /// </summary>
        public static elmevio.odl.intf.types.fixer.QueryFixerMsg mkNoEntityItemAtItemsPos(int stackIx, int itemIx) {
            elmevio.odl.intf.types.fixer.ItemPosFixerMsg itemPos = elmevio.odl.intf.types.fixer.ItemPosFixerMsg.create(stackIx, itemIx);
            elmevio.odl.intf.types.fixer.QueryFixerMsg fixerMsg = elmevio.odl.intf.types.fixer.QueryFixerMsg.createStack(elmevio.odl.intf.types.fixer.StackFixerMsgType.createNoEntityItemAtPos(itemPos));
            return fixerMsg;
        }
        public static elmevio.odl.intf.types.fixer.QueryFixerMsg mkNoExpressionReference(string reference) {
            elmevio.odl.intf.types.fixer.QueryFixerMsg fixerMsg = elmevio.odl.intf.types.fixer.QueryFixerMsg.createExpressions(elmevio.odl.intf.types.fixer.ExpressionsFixerMsgType.createNoReference(reference));
            return fixerMsg;
        }
        public static elmevio.odl.intf.types.fixer.QueryFixerMsg mkEntityExpressionNotAllowed() {
            elmevio.odl.intf.types.fixer.QueryFixerMsg fixerMsg = elmevio.odl.intf.types.fixer.QueryFixerMsg.createEntities(elmevio.odl.intf.types.fixer.EntitiesFixerMsgType.createEntityExpressionNotAllowed());
            return fixerMsg;
        }
        public static elmevio.odl.intf.types.fixer.QueryFixerMsg mkCannotParamForHierarchy(string param) {
            elmevio.odl.intf.types.fixer.QueryFixerMsg fixerMsg = elmevio.odl.intf.types.fixer.QueryFixerMsg.createStack(elmevio.odl.intf.types.fixer.StackFixerMsgType.createCannotParamForHierarchy(param));
            return fixerMsg;
        }
        public static elmevio.odl.intf.types.fixer.QueryFixerMsg mkNoPrivilegeGroup(string group) {
            elmevio.odl.intf.types.fixer.QueryFixerMsg fixerMsg = elmevio.odl.intf.types.fixer.QueryFixerMsg.createPrivileges(elmevio.odl.intf.types.fixer.PrivilegesFixerMsgType.createNoGroupDefinition(group));
            return fixerMsg;
        }
        /// <summary>
        /// The position is built here and passed with the entity name. The next method instead
        /// hands the raw indexes to StackFixerMsgType.mkUnkEntityItemAtPos.
        /// </summary>
        public static elmevio.odl.intf.types.fixer.QueryFixerMsg mkNoPkEntityItemAtPos(string ent, int stackIx, int itemIx) {
            elmevio.odl.intf.types.fixer.QueryFixerMsg fixerMsg = elmevio.odl.intf.types.fixer.QueryFixerMsg.createStack(elmevio.odl.intf.types.fixer.StackFixerMsgType.mkNoPkEntityItemAtPos(ent, elmevio.odl.intf.types.fixer.ItemPosFixerMsg.create(stackIx, itemIx)));
            return fixerMsg;
        }
        public static elmevio.odl.intf.types.fixer.QueryFixerMsg mkUnkEntityItemAtPos(int stackIx, int itemIx) {
            elmevio.odl.intf.types.fixer.QueryFixerMsg fixerMsg = elmevio.odl.intf.types.fixer.QueryFixerMsg.createStack(elmevio.odl.intf.types.fixer.StackFixerMsgType.mkUnkEntityItemAtPos(stackIx, itemIx));
            return fixerMsg;
        }
        /// <summary>
        /// The entity name comes first and the attribute second, as
        /// PrivilegesFixerMsgType.mkNoAttrAccess receives them.
        /// </summary>
        public static elmevio.odl.intf.types.fixer.QueryFixerMsg mkNoAttrAcess(string ent, string attribute) {
            elmevio.odl.intf.types.fixer.QueryFixerMsg fixerMsg = elmevio.odl.intf.types.fixer.QueryFixerMsg.createPrivileges(elmevio.odl.intf.types.fixer.PrivilegesFixerMsgType.mkNoAttrAccess(ent, attribute));
            return fixerMsg;
        }
        public static elmevio.odl.intf.types.fixer.QueryFixerMsg mkNoEntityAccess(string entityName) {
            elmevio.odl.intf.types.fixer.QueryFixerMsg fixerMsg = elmevio.odl.intf.types.fixer.QueryFixerMsg.createPrivileges(elmevio.odl.intf.types.fixer.PrivilegesFixerMsgType.createNoEntityAccess(entityName));
            return fixerMsg;
        }
        public static elmevio.odl.intf.types.fixer.QueryFixerMsg mkNoFuncAccess(string func) {
            elmevio.odl.intf.types.fixer.QueryFixerMsg fixerMsg = elmevio.odl.intf.types.fixer.QueryFixerMsg.createPrivileges(elmevio.odl.intf.types.fixer.PrivilegesFixerMsgType.createNoFuncAccess(func));
            return fixerMsg;
        }
        /// <summary>
        /// The stack and item indexes are read from the LocalEnvRef, giving the same kind of
        /// message as mkPosOutsideItems. The reference must be non-null because its getters are
        /// called directly.
        /// </summary>
        public static elmevio.odl.intf.types.fixer.QueryFixerMsg mkLocalPositionOutside(elmevio.odl.intf.types.query.LocalEnvRef giRef) {
            elmevio.odl.intf.types.fixer.ItemPosFixerMsg itemPos = elmevio.odl.intf.types.fixer.ItemPosFixerMsg.create(giRef.getStackIx(), giRef.getItemIx());
            elmevio.odl.intf.types.fixer.QueryFixerMsg fixerMsg = elmevio.odl.intf.types.fixer.QueryFixerMsg.createStack(elmevio.odl.intf.types.fixer.StackFixerMsgType.createPosOutsideItems(itemPos));
            return fixerMsg;
        }
        public static elmevio.odl.intf.types.fixer.QueryFixerMsg mkVRLocalPositionOutside(elmevio.odl.intf.types.query.LocalEnvRef @ref) {
            elmevio.odl.intf.types.fixer.ItemPosFixerMsg itemPos = elmevio.odl.intf.types.fixer.ItemPosFixerMsg.create(@ref.getStackIx(), @ref.getItemIx());
            elmevio.odl.intf.types.fixer.QueryFixerMsg fixerMsg = elmevio.odl.intf.types.fixer.QueryFixerMsg.createStack(elmevio.odl.intf.types.fixer.StackFixerMsgType.createVRPosOutsideItems(itemPos));
            return fixerMsg;
        }
        /// <summary>
        /// This is the VR form of an item-position message: the indexes are packed stack first and
        /// passed to createVRNoValueItemAtPos.
        /// </summary>
        public static elmevio.odl.intf.types.fixer.QueryFixerMsg mkVrNoValueItemAtItemsPos(int stackIx, int itemIx) {
            elmevio.odl.intf.types.fixer.ItemPosFixerMsg itemPos = elmevio.odl.intf.types.fixer.ItemPosFixerMsg.create(stackIx, itemIx);
            elmevio.odl.intf.types.fixer.QueryFixerMsg fixerMsg = elmevio.odl.intf.types.fixer.QueryFixerMsg.createStack(elmevio.odl.intf.types.fixer.StackFixerMsgType.createVRNoValueItemAtPos(itemPos));
            return fixerMsg;
        }
        /// <summary>
        /// This is the VR counterpart of mkPosOutsideStack and takes only the stack index.
        /// </summary>
        public static elmevio.odl.intf.types.fixer.QueryFixerMsg mkVRPosOutsideStack(int stackIx) {
            elmevio.odl.intf.types.fixer.QueryFixerMsg fixerMsg = elmevio.odl.intf.types.fixer.QueryFixerMsg.createStack(elmevio.odl.intf.types.fixer.StackFixerMsgType.createVRPosOutsideStack(stackIx));
            return fixerMsg;
        }
        /// <summary>
        /// attr1 belongs to fromName and attr2 to toName. For example, ("id", "Order", "orderId",
        /// "Line") builds a join from (Order, id) to (Line, orderId).
        /// </summary>
        public static elmevio.odl.intf.types.fixer.QueryFixerMsg mkIncorrectJoinColumnsType(string attr1, string fromName, string attr2, string toName) {
            elmevio.odl.intf.types.fixer.AttributeFixerMsg fromAttr = elmevio.odl.intf.types.fixer.AttributeFixerMsg.create(fromName, attr1);
            elmevio.odl.intf.types.fixer.AttributeFixerMsg toAttr = elmevio.odl.intf.types.fixer.AttributeFixerMsg.create(toName, attr2);
            elmevio.odl.intf.types.fixer.JoinFixerMsg join = elmevio.odl.intf.types.fixer.JoinFixerMsg.create(fromAttr, toAttr);
            elmevio.odl.intf.types.fixer.QueryFixerMsg fixerMsg = elmevio.odl.intf.types.fixer.QueryFixerMsg.createRelationships(elmevio.odl.intf.types.fixer.RelationshipsFixerMsgType.createIncorrectJoinColumnsType(join));
            return fixerMsg;
        }
    }
}
