/*
 * Scores how well a schema tail, either an entity tail or a value tail, fits a remapper action,
 * and ranks two such scores. getActionValue picks the entity or value branch by tail kind; each
 * branch reads the action type and records a kind match, an extended kind code, type and
 * identifier matches, path suffix match lengths, a stack depth and, for entities, the action's
 * link path length. Stack-based references are resolved against the environment stack held by the
 * DataEnv. cmp then orders two ActionValue results field by field in a fixed priority, so callers
 * can choose the best-fitting action.
 */
using elmevio.manip.impl.common.helpers;
using elmevio.manip.impl.err;
using elmevio.manip.impl.types;
using elmevio.odl.helpers;
using elmevio.odl.intf.types.erschema;
using elmevio.odl.intf.types.query;
using elmevio.reportschema;
using elmevio.reportschema.clipboard;

namespace elmevio.manip.impl.data.helpers
{
    public class ActionValueHelper // UCN-098
    {
        /// <summary>
        /// The isAttribute flag is only passed on for entity tails, where it affects AddParam
        /// actions; a tail that is neither entity nor value raises inconsistentSchema.
        /// </summary>
        public static ActionValue getActionValue(DataEnv env, Tail tail, RemapperAction action, bool isAttribute)
        {
            ActionValue actionValue;

            if (tail.isEntity())
            {
                actionValue = getEntityActionValue(env, tail.asEntity(), action, isAttribute);
            }
            else if (tail.isValue())
            {
                actionValue = getValueActionValue(env, tail.asValue(), action);
            }
            else
            {
                throw ManipErrors.inconsistentSchema();
            }

            return actionValue;
        }

        // =======
        // VALUE
        // =======
        private static ActionValue getValueActionValue(DataEnv env, ValueTail tail, RemapperAction action)
        {
            bool elemKindMatch = false;
            int elemKindMatchExt = 0; // 0 = no match, 1 = entity param, 2 = param, 3 = stack, anticipations
            bool elemTypeMatch = false;

            int cutPathMatch = 0;
            int rootPathMatch = 0;
            bool identMatch = false;
            // int.MaxValue is the weakest depth, because cmp prefers smaller depths; a parameter
            // reference sets -1, which outranks every stack index.
            int stackDepth = int.MaxValue;

            // AddVParam keeps every default: no kind match, code 0 and the weakest stack depth.
            if (action.isAddVParam()) 
            {
            } 
            else if (action.isLinkToValue()) 
            {
                LinkToValueAction lTVa = action.asLinkToValue();
                EnvRefKind envRefKind = lTVa.getRef();

                if (envRefKind.isParam()) 
                {
                    // A parameter reference checks only the tail kind; no type or root path
                    // comparison is made.
                    elemKindMatch = tail.getKind().isParam();
                    elemKindMatchExt = 2;
                    stackDepth = -1;
                }
                else if (envRefKind.isLocal()) 
                {
                    LocalEnvRef ler = envRefKind.asLocal();

                    elemKindMatch = tail.getKind().isStack();
                    elemKindMatchExt = 3;

                    EnvStack envStack = env.getEnv().getStack();

                    stackDepth = ler.getStackIx();
                    // The referenced item's entity is compared with the tail's element type; a
                    // non-entity item becomes the placeholder ref from getEntityRef.
                    EnvItem  envItem   = getItem(envStack.get(stackDepth), ler.getItemIx());
                    EntityRef entityRef = getEntityRef(TailHelper.getEntity(envItem));
                    elemTypeMatch       = entityRef.eq(tail.getElemType());
                    // Counts how many trailing links of the tail's root path equal those of the
                    // root path built from the stack at this depth.
                    rootPathMatch       = getMatch(tail.getRootPath(), TailHelper.getRootPath(env.getEnv().getStack(), stackDepth));


                }
                else 
                {
                    throw ManipErrors.inconsistentSchema();
                }

                // Identifiers are compared only when the kind already matches, so a kind mismatch
                // always leaves identMatch false.
                if (elemKindMatch) 
                {
                    identMatch = checkIdent(tail.getIdent(), getTailIdent(envRefKind, env));
                }
            
            }
            else if (action.isAddParam() || action.isAddOptParam() || 
                     action.isLinkTo()   || action.isDomainAll()   || 
                     action.isIterGroup()|| action.isFunction())   
            {
                // These actions apply only to entity tails, so meeting them with a value tail is
                // reported as wrong data.
                throw ManipErrors.wrongData();

            } 
            else 
            {
                throw ManipErrors.inconsistentSchema();
            }

            // For value tails the cut path match stays 0 and the path length passed is 0.
            return ActionValue.create(elemKindMatch, elemKindMatchExt, elemTypeMatch, rootPathMatch, cutPathMatch,
                                      identMatch, stackDepth, 0);
        }

		/// <summary>
		/// Builds the identifier a tail's identifier is compared with: a parameter reference is
		/// wrapped with item index 0, a local reference uses the identifier of its stack frame
		/// together with its item index.
		/// </summary>
		private static TailIdentWithItemIx getTailIdent(EnvRefKind _ref, DataEnv env)
		{
			TailIdentWithItemIx TailIdentWithItemIx = null;

			if (_ref.isParam())
			{
				TailIdentWithItemIx = TailIdentWithItemIx.create(_ref.asParam(), 0);
			}
			else if (_ref.isLocal())
			{
				LocalEnvRef localEnvRef = _ref.asLocal();
				EnvStack    envStack    = env.getEnv().getStack();

				TailIdentWithItemIx = TailIdentWithItemIx.create(getIdent(envStack.get(localEnvRef.getStackIx())), localEnvRef.getItemIx());
			}
			else
			{
				throw ManipErrors.inconsistentSchema();
			}

			return TailIdentWithItemIx;
		}

		// =================================
		// ENTITY AND VALUE SHARED FUNCTIONS
		// =================================

        private static EntityRef getEntityRef(EntityRefOption entOpt)
        {
            EntityRef entityRef;

            // A non-entity option is replaced by a fixed placeholder ref, so callers always get a
            // value to compare with eq.
            EntityRef entity = EntityRefHelpers.tryAsEntity(entOpt);
            if (entity == null) 
            {
                entityRef = EntityRef.create("emptyEntity");
            } 
            else 
            {
                entityRef = entity;
            }

            return entityRef;
        }

        private static EnvItem getItem(EnvStackItem item, int itemIx)
        {
            // Index 0 selects the frame's main item; index k above 0 selects the (k-1)th extra
            // item, e.g. itemIx 2 reads getItems().get(1).
            return itemIx == 0 ? item.getItem() : item.getItems().get(itemIx - 1);
        }

        private static string getIdent(EnvStackItem envItem)
        {
            EnvIdent ident = envItem.getIdent();

            string str;

            // An unknown identifier becomes the literal marker string, and any other identifier
            // kind raises inconsistentSchema.
            if (ident.isIdent())
            {
                str = ident.asIdent(); 
            }
            else if (ident.isUnknown()) 
            {
                str = "#UNKNOWN#";
            }
            else 
            {
                throw ManipErrors.inconsistentSchema();  
            }

            return str;
        }

        // ========
        // ENTITY
        // ========

        private static ActionValue getEntityActionValue(DataEnv env, EntityTail tail, RemapperAction action, bool isAttribute)
        {
            bool elemKindMatch = false;
            int elemKindMatchExt = 0; // 0 = no match, 1 = entity param, 2 = param, 3 = stack, anticipations
            int cutPathMatch = 0;
            int rootPathMatch = 0;
            bool identMatch = false;
            int stackDepth = int.MaxValue;
            int pathLength = 0;

            if (action.isAddParam()) 
            {
                // Only an attribute parameter earns code 1; elemKindMatch stays false for every
                // AddParam.
                if (isAttribute) 
                {
                    elemKindMatchExt = 1; // 1 = attribute parameter which is not (yet) assigned
                }

            } 
            else if (action.isAddOptParam() || action.isAddVParam() || action.isLinkToValue()) 
            {
                // These actions target value tails, so seeing them with an entity tail is wrong
                // data.
                throw ManipErrors.wrongData();

            } 
            else if (action.isLinkTo()) 
            {
                LinkToAction lTa = action.asLinkTo();
                // The link path length is only used by cmp when distinguishPathLength is set,
                // where a shorter path ranks higher.
                pathLength = lTa.getLinkPath().size();

                EnvRefKind envRefKind = lTa.getEnvRef().getRef();

                if (envRefKind.isParam()) 
                {
                    elemKindMatch = tail.getKind().isParam();
                    elemKindMatchExt = 2;
                    cutPathMatch = getMatch(tail.getCutPath(), lTa.getLinkPath());
                    // When the whole cut path matches, the leading links left over in the link
                    // path form the prefix. Example: cut path [b,c], link path [a,b,c] gives 2,
                    // prefix [a], and the root path is then matched against [a]; with link path
                    // [b,c] the prefix is empty and the count becomes 3, one above the cut path
                    // size, ranking an exact fit above a partial one.
                    if (cutPathMatch == tail.getCutPath().size()) 
                    {
                        LinkPath prefix = getPrefix(lTa.getLinkPath(), lTa.getLinkPath().size() - cutPathMatch);
                        if (prefix.size() == 0) 
                        {
                            cutPathMatch++;
                        } 
                        else 
                        {
                            rootPathMatch = getMatch(tail.getRootPath(), prefix);
                        }
                    }
                    stackDepth = -1;
                }
                else if (envRefKind.isLocal()) 
                {
                    LocalEnvRef ler = envRefKind.asLocal();

                    elemKindMatch = tail.getKind().isStack();
                    elemKindMatchExt = 3;
                    stackDepth = ler.getStackIx();
                    cutPathMatch = getMatch(tail.getCutPath(), lTa.getLinkPath());
                    if (cutPathMatch == tail.getCutPath().size()) 
                    {
                        LinkPath prefix = getPrefix(lTa.getLinkPath(), lTa.getLinkPath().size() - cutPathMatch);
                        if (prefix.size() == 0) 
                        {
                            cutPathMatch++;
                        }
        
                        // Unlike the parameter case, the root path is matched even when the prefix
                        // is empty, against the stack frame's root path extended by the prefix.
                        rootPathMatch = getMatch(tail.getRootPath(), TailHelper.getRootPath(env.getEnv().getStack(), stackDepth).concat(prefix));
                    }
                    // A fully matched root path gets one extra point. With an empty tail root path
                    // this also happens when the cut path did not fully match, since both values
                    // are 0.
                    if (rootPathMatch == tail.getRootPath().size()) 
                    {
                        rootPathMatch++;
                    }
                }
                else 
                {
                    throw ManipErrors.inconsistentSchema();
                }

                if (elemKindMatch) 
                {
                    identMatch = checkIdent(tail.getIdent(), getTailIdent(envRefKind, env));
                }

            }
            else if (action.isDomainAll())
            {
                elemKindMatch = tail.getKind().isDomainAll();
                // DomainAll shares code 1 with attribute parameters and function actions.
                elemKindMatchExt = 1;

            }
            else if (action.isIterGroup()) 
            {
                elemKindMatch = tail.getKind().isIterGroup();
                elemKindMatchExt = 4;
                // The group's stack index comes from the action, and the tail identifier is
                // compared with that frame's identifier at item index 0.
                stackDepth = action.asIterGroup().getRef();
                rootPathMatch = 0;
                identMatch = elemKindMatch && checkIdent(tail.getIdent(), TailIdentWithItemIx.create(getIdent(env.getEnv().getStack().get(stackDepth)), 0));

            }
            else if (action.isFunction()) 
            {
                // function parameters are "assigned automatically" when the corresponding function is loaded in function table 
                // that is - even after a delete remap all the function tails with positive numbers
                // that are to be assigned to function parameters with negative numbers will have the _exact_ match - not only a full one, - hense the anticipation
                elemKindMatch = false;
                elemKindMatchExt = 1;

            } 
            else 
            {
                throw ManipErrors.inconsistentSchema();
            }

            // The type match flag is passed as true for every entity action.
            return ActionValue.create(elemKindMatch, elemKindMatchExt, true, cutPathMatch, rootPathMatch, identMatch, stackDepth, pathLength);
        }

        /// <summary>
        /// Copies the first len links into a new path starting from EMPTY; a len of 0 or below
        /// yields EMPTY.
        /// </summary>
        private static LinkPath getPrefix(LinkPath linkPath, int len)
        {
            LinkPath resLinkPath = LinkPath.EMPTY;

            for (int i = 0; i < len; i++) 
            {
                resLinkPath = resLinkPath.add(linkPath.get(i));
            }

            return resLinkPath;
        }

        /// <summary>
        /// A tail with no identifier never matches; an identifier tail is compared by eq with the
        /// identifier and item index pair; other kinds raise inconsistentSchema.
        /// </summary>
        private static bool checkIdent(TailIdent ident, TailIdentWithItemIx ident2)
        {
            bool b = false;


            if (ident.isNone()) 
            {
                b = false;
            } 
            else if (ident.isIdent()) 
            {
                b = ident.asIdent().eq(ident2);
            } 
            else 
            {
                throw ManipErrors.inconsistentSchema();
            }
            return b;
        }

        /// <summary>
        /// Counts equal links walking both paths backward from their last elements, stopping at the
        /// first mismatch or at the shorter length. Example: tail [x,b,c] and action [a,b,c]
        /// compare c=c, b=b, x≠a and return 2; an empty path gives 0.
        /// </summary>
        private static int getMatch(LinkPath tailPath, LinkPath actionPath) //UCN-110
        {
            int matchLen = 0; // returns a full match length
            int minLen   = tailPath.size() <= actionPath.size() ? tailPath.size() : actionPath.size();

            for (int i = 0, n1 = tailPath.size() - 1, n2 = actionPath.size() - 1; i < minLen; i++, n1--, n2--) 
            {
                if (tailPath.get(n1).eq(actionPath.get(n2))) {
                    // if has more matching links and we're not done - goes to the next iteration
                    // otherwise - exits
                    matchLen++;
                } else {
                    break;
                }
            }
            return matchLen;
        }

        // =============
        // COMPARATOR
        // =============

        public static int cmp(ActionValue a, ActionValue b, bool distinguishPathLength) // UCN-112
        {
            int res;


            res = cmpBool(a.getElemKindMatch(), b.getElemKindMatch());
            if (res != 0) 
            {
                return res;
            }

            res = cmpInt(a.getElemKindMatchExt(), b.getElemKindMatchExt());
            if (res != 0) 
            {
                return res;
            }

            res = cmpBool(a.getElemTypeMatch(), b.getElemTypeMatch());
            if (res != 0) 
            {
                return res;
            }

            res = cmpBool(a.getIdentMatch(), b.getIdentMatch());
            if (res != 0) 
            {
                return res;
            }

            res = cmpInt(a.getCutPathMatch(), b.getCutPathMatch());
            if (res != 0) 
            {
                return res;
            }
        
            res = cmpInt(a.getRootPathMatch(), b.getRootPathMatch());
            if (res != 0) 
            {
                return res;
            }

            res = cmpInt(b.getStackDepth(), a.getStackDepth()); // note : inverted order
            if (res != 0) 
            {
                return res;
            }

            // When distinguishPathLength is false, res still holds the 0 from the depth tie, so
            // equal scores return 0.
            if (distinguishPathLength) {
                res = cmpInt(b.getPathLength(), a.getPathLength()); // note : inverted order
            }
            return res;
        }

        /// <summary>
        /// Returns -1, 0 or 1 instead of subtracting, since depths can be int.MaxValue and -1 and
        /// int.MaxValue minus -1 would overflow.
        /// </summary>
        private static int cmpInt(int a, int b)
        {
            int res;

            if (a == b) 
            {
                res = 0;
            }
            else if (a < b) 
            {
                res = -1;
            } 
            else 
            {
                res = 1;
            }
            return res;
        }

        /// <summary>
        /// A true value ranks above false, so a matching flag always wins over a non-matching one.
        /// </summary>
        private static int cmpBool(bool a, bool b)
        {
            int res;

            if (a == b) 
            {
                res = 0;
            }
            else if (a) 
            {
                res = 1;
            } 
            else 
            {
                res = -1;
            }
            return res;
        }
    }
}
