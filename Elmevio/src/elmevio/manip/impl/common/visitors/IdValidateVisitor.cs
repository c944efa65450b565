/*
 * Checks that every identifier declared by a report's grids, charts, iterations and named
 * expressions is legal and used only once. Each identifier is recorded in a growing dictionary,
 * and a second sighting throws an internal error. For a base reference, it also walks the query's
 * iteration: entity filters, user-function arguments and group-by filters are checked by a fresh
 * IdValidateRefVisitor driven by a VarRefWalker. Because the seen-set lives on the instance, one
 * visitor must be used for a single walk, and identifiers from every element kind share it.
 */
namespace elmevio.manip.impl.common.visitors
{
   using elmevio.manip.impl.common.helpers;
   using elmevio.manip.impl.err;
   using elmevio.manip.impl.types;
   using elmevio.odl.intf.types.erschema;
   using elmevio.odl.intf.types.query;
   using elmevio.odl.helpers;
   using elmevio.reportschema.document;
   using ocean.common;

   public class IdValidateVisitor : DataWalkerVisitor
   {
      /// <summary>
      /// Definitions of all named expressions, passed to each VarRefWalker so that it can resolve
      /// references.
      /// </summary>
      private readonly NewExprDict exprs;

      /// <summary>
      /// Identifiers seen so far. The dictionary is replaced on each put, and its values are
      /// placeholders (unsupported kind, empty stack), so only the keys matter.
      /// </summary>
      private NewExprDict usedExprs;

      public IdValidateVisitor(NewExprDict exprs)
      {
         this.exprs = exprs;
         this.usedExprs = NewExprDict.EMPTY;
      }

      public virtual RSGrid walkGrid(DataEnv env, RSGrid grid)
      {
         string ident = grid.getBaseRef().getIdent();
         // Legality is checked before duplication, so an illegal identifier fails here even if it
         // was seen before.
         if (!IdHelper.isIdLegal(ident)) throw ManipErrors.internalError();

         if (this.usedExprs.tryGet(ident) != null) throw ManipErrors.internalError();

         // The query is walked before the identifier is recorded, so if the walk throws, the
         // identifier stays unrecorded.
         this.walkIterRef(env, grid.getBaseRef());
         this.usedExprs = this.usedExprs.put(ident, NamedExpr.create(NamedExprKind.createUnsupported(), EnvStack.EMPTY));
         return grid;
      }

      public virtual RSChart walkChart(DataEnv env, RSChart chart)
      {
         string ident = chart.getBaseRef().getIdent();
         if (!IdHelper.isIdLegal(ident)) throw ManipErrors.internalError();

         if (this.usedExprs.tryGet(ident) != null) throw ManipErrors.internalError();

         this.walkIterRef(env, chart.getBaseRef());
         this.usedExprs = this.usedExprs.put(ident, NamedExpr.create(NamedExprKind.createUnsupported(), EnvStack.EMPTY));
         return chart;
      }

      public virtual RSIter walkIter(DataEnv env, RSIter iter)
      {
         string ident = iter.getBaseRef().getIdent();
         if (!IdHelper.isIdLegal(ident)) throw ManipErrors.internalError();

         if (this.usedExprs.tryGet(ident) != null) throw ManipErrors.internalError();

         this.walkIterRef(env, iter.getBaseRef());
         this.usedExprs = this.usedExprs.put(ident, NamedExpr.create(NamedExprKind.createUnsupported(), EnvStack.EMPTY));
         return iter;
      }

      /// <summary>
      /// The same legal-and-unique check as for grids, but nothing is walked, because only the name
      /// is claimed.
      /// </summary>
      public virtual IdentExpr walkExpr(DataEnv env, string id, IdentExpr expr)
      {
         if (!IdHelper.isIdLegal(id)) throw ManipErrors.internalError();

         if (this.usedExprs.tryGet(id) != null) throw ManipErrors.internalError();

         this.usedExprs = this.usedExprs.put(id, NamedExpr.create(NamedExprKind.createUnsupported(), EnvStack.EMPTY));
         return expr;
      }

      public virtual Expr walkExpr(DataEnv env, DataEnv folioEnv, Expr expr)
      {
         // A null result means the expression holds no variable reference, so it is returned
         // unchanged.
         VarRefOption option = IdHelper.tryGetVarRefOption(expr);
         if (option == null) return expr;

         if (option.isGlobal())
         {
            this.validate(env, option.asGlobal());
         }
         else if (option.isFolio())
         {
            this.validate(option.asFolio());
         }
         else if (option.isFolioNew())
         {
            // Folio-new references are resolved against the folio environment rather than the
            // element's environment.
            this.validate(folioEnv, option.asFolioNew());
         }
         else if (option.isWordy())
         {
            VarRefWordyStruct wordyStruct = option.asWordy();

            // A wordy expression claims four identifiers (the main id plus those of value, major
            // and minor), so all four must differ from each other and from every earlier
            // identifier.
            this.validate(wordyStruct.getMainId());

            VarRef value = wordyStruct.getValue();
            VarRef major = wordyStruct.getMajor();
            VarRef minor = wordyStruct.getMinor();

            this.validate(env, value);
            this.validate(env, major);
            this.validate(env, minor);
         }
         else if (option.isId())
         {
            this.validate(option.asId());
         }
         else
         {
            // Option kinds not handled above raise an error carrying the option.
            throw Err.errM(option);
         }

         return expr;
      }

      private void validate(string id)
      {
         if (!IdHelper.isIdLegal(id)) throw ManipErrors.internalError();

         if (this.usedExprs.tryGet(id) != null) throw ManipErrors.internalError();

         this.usedExprs = this.usedExprs.put(id, NamedExpr.create(NamedExprKind.createUnsupported(), EnvStack.EMPTY));
      }

      /// <summary>
      /// The reference's own identifier is claimed first, and then its contents are walked with a
      /// fresh visitor and no schema.
      /// </summary>
      private void validate(DataEnv env, VarRef vRef)
      {
         this.validate(vRef.getIdent());

         IdValidateRefVisitor exprRefVisitor = new IdValidateRefVisitor();
         VarRefWalker walker = new VarRefWalker(this.exprs, exprRefVisitor, null);
         walker.walk(vRef, env);
      }

      private void walkIterRef(DataEnv env, IterRef baseRef)
      {
         OrderedForExpr orderedFor = baseRef.getQuery().getExpr();
         this.walkForExpr(env, orderedFor.getIter());
      }

      private void walkForExpr(DataEnv env, ForExpr iter)
      {
         if (iter.isForEntity())
         {
            this.walkForEntity(env, iter.asForEntity());
         }
         else if (iter.isForJoin())
         {
            // Join iterations are rejected outright rather than skipped.
            throw ManipErrors.notYetImplemented();
         }
         else if (iter.isGroupBy())
         {
            this.walkGroupBy(env, iter.asGroupBy());
         }
         else if (iter.isIterGroup() || iter.isError())
         {
         }
         else
         {
            // Iter-group and error iterations pass without being walked, and any other kind is
            // treated as an inconsistent schema.
            throw ManipErrors.inconsistentSchema();
         }
      }

      private void walkGroupBy(DataEnv env, GroupByExpr expr)
      {
         // The inner iteration is walked recursively before the group-by filter, so nested
         // group-bys are all reached.
         this.walkForExpr(env, ForExprHelpers.toForExpr(expr.getIter()));
         this.walkExpr(env, expr.getFilter());
      }

      private void walkForEntity(DataEnv env, ForEntity entity)
      {
         ValueExprWithText filter = entity.getFilter();

         this.walkDomain(env, entity.getDomain());
         this.walkExpr(env, filter.getExpr());
      }

      private void walkDomain(DataEnv env, DomainExpr domain)
      {
         // Link, all and where domains hold nothing that is walked here, and only user-function
         // arguments are checked.
         if (domain.isLink() || domain.isAll())
         {
         }
         else if (domain.isWhere())
         {
         }
         else if (domain.isUserFunct())
         {
            UserFunct userFunct = domain.asUserFunct();
            this.walkArgs(env, userFunct.getArgs());
         }
         else
         {
            throw ManipErrors.inconsistentSchema();
         }
      }

      private void walkArgs(DataEnv env, ValueExprs args)
      {
         // The argument count is read once, and each argument is checked by its own walker.
         for (int i = args.size(), j = 0; j < i; j++) this.walkExpr(env, args.get(j));
      }

      private void walkExpr(DataEnv env, ValueExpr vExpr)
      {
         IdValidateRefVisitor exprRefVisitor = new IdValidateRefVisitor();
         VarRefWalker walker = new VarRefWalker(this.exprs, exprRefVisitor, null);
         walker.walk(vExpr, env);
      }
   } //class
} //namespace
