/*
 * Finds, for a named entity, the ways it can be reached from the initial nodes of a NodeMap, and
 * turns each way into a RemapperAction. extractRemapperActions raises the allowed number of links
 * pass by pass. On each pass it walks backward from every matching node through its enters until
 * it meets an initial node, and it appends the crossed links to the action's link path on the way
 * back up. pathsCount, beginTime and the sticky stop flag are shared by the whole walk and reset
 * by each public call, so calls on one instance must not overlap. getAvaliableEntities separately
 * lists the entities that a data context makes available.
 */
using System;

using Math = System.Math;
using StringBuilder = System.Text.StringBuilder;
using StringBuffer = System.Text.StringBuilder;
using StringReader = System.IO.StringReader;
using StringWriter = System.IO.StringWriter;
using Stack = java.util.Stack;
using TreeSet = java.util.TreeSet;
using elmevio.manip.impl.common.helpers;
using elmevio.manip.impl.err;
using elmevio.manip.impl.types;
using elmevio.odl.helpers;
using elmevio.odl.intf.types.erschema;
using elmevio.odl.intf.types.query;
using elmevio.reportschema;
using elmevio.reportschema.document;
using Stopper = ocean.common.Stopper;
namespace elmevio.manip.impl.data.helpers
{
	public partial class EntityActionsGenerator
	{
		/// <summary>
		/// Pass i allows exactly i links, so the value 6 gives passes that cover link paths of 0
		/// through 5 links.
		/// </summary>
		private const int MAX_LENGTH_PATH = 6;
		
		/// <summary>
		/// isStop ends the walk once this many initial-node actions exist; actions that isUseful
		/// later drops still count.
		/// </summary>
		private const int MAX_PATH_COUNT = 100;
		
		private const int MAX_TIME = 3000;
		
		private int pathsCount;
		
		private int nodeCount;
		
		private long beginTime;
		
		/// <summary>
		/// Once set, it stays set until the next public call, so every loop and every recursion
		/// level stops adding work.
		/// </summary>
		private bool stop;
		
		private readonly Stopper stopper;
		
		private readonly DataEnv env;
		
		public EntityActionsGenerator(DataEnv env)
		{
			this.pathsCount = 0;
			this.nodeCount = 0;
			this.beginTime = 0;
			this.stop = false;
			this.env = env;
			this.stopper = new Stopper();
		}
		
		public virtual RemapperActionArray extractRemapperActions(NodeMap map, System.String entity)
		{
			pathsCount = 0;
			nodeCount = 0;
			
			stop = false;
			beginTime = stopper.getTime();
			
			RemapperActionArray ret = elmevio.reportschema.RemapperActionArray.EMPTY;
			// This is iterative deepening: pass i returns only paths of exactly i links. Results
			// therefore come shortest first, and a stop in the middle of the search still keeps
			// the shorter paths already found.
			for (int i = 0; i < MAX_LENGTH_PATH && !stop; ++i)
			{
				for (int j = 0; j < map.size() && !stop; ++j)
				{
					if (this.isStop() == false && map.get(j).getType().isNode() && System.String.Equals(map.get(j).getEntity().getEntityName(), entity))
					{
						ret = this.appendRemapperActions(ret, this.extractRemapperActions(map, j, 0, i));
					}
				}
			}
			
			return ret;
		}
		
		private RemapperActionArray appendRemapperActions(RemapperActionArray ret, RemapperActionArray array)
		{
			for (int i = 0; i < array.size(); i++)
			{
				RemapperAction act = array.get(i);
				if (this.isUseful(act))
					ret = ret.add(act);
			}
			return ret;
		}
		
		private bool isUseful(RemapperAction act)
		{
			if (act.isAddParam() || act.isAddOptParam() || act.isDomainAll() || act.isIterGroup() || act.isAddVParam() || act.isLinkToValue() || act.isFunction())
			{
				return true;
			}
			else if (act.isLinkTo())
			{
				LinkToAction link = act.asLinkTo();
				return this.isReasonable(link.getLinkPath()) && true;
			}
			else
			{
				throw ManipErrors.inconsistentSchema();
			}
		}
		
		/// <summary>
		/// A path turns back when two neighbouring links use the same relationship ref in opposite
		/// directions. For example, [r forward, r backward] gives false, while [r forward, s
		/// backward] or [r forward, r forward] gives true. Paths of zero or one link always pass.
		/// </summary>
		private bool isReasonable(LinkPath linkPath)
		{
			if (linkPath.size() < 2)
			{
				return true;
			}
			else
			{
				RelLink lastRelLink = linkPath.get(0);
				for (int i = 1; i < linkPath.size(); ++i)
				{
					RelLink relLink = linkPath.get(i);
					if ((relLink.getRelRef().eq(lastRelLink.getRelRef()) && relLink.getForward() == !lastRelLink.getForward()))
					{
						return false;
					}
					lastRelLink = relLink;
				}
				return true;
			}
		}
		
		public static EntityInfoArray getAvaliableEntities(ERSchema schema, DataContext context, bool iterate)
		{
			return EntityActionsGenerator.extractDataContext(schema, context, iterate);
		}
		
		/// <summary>
		/// When iterate is false, each entity parameter adds one entry whose EnvRef is of param
		/// kind. The iterator stack is then pushed, index 0 first, onto a fresh environment built
		/// from the parameters. The entities of that stack are appended through
		/// getStackEntitiesInfo, which also receives the iterate flag.
		/// </summary>
		private static EntityInfoArray extractDataContext(ERSchema schema, DataContext ctx, bool iterate)
		{
			EntityInfoArray array = elmevio.manip.impl.types.EntityInfoArray.EMPTY;
			
			if (!iterate)
			{
				elmevio.reportschema.document.RSEntityParams.Entry[] entities = ctx.getParams().getAll();
				for (int i = 0; i < entities.Length; i++)
				{
					array = array.add(EntityInfo.create(entities[i].value.getRef(), EnvRef.create(EnvRefKind.createParam(entities[i].key), entities[i].value.getRef())));
				}
			}
			DataEnv env = elmevio.manip.impl.common.helpers.DataEnvHelpers.createEmpty(ctx.getParams(), ctx.getVparams());
			RSIterRefArray rsIterArray = ctx.getStack();
			for (int i = 0; i < rsIterArray.size(); ++i)
			{
				elmevio.reportschema.document.IterRef @ref = rsIterArray.get(i);
				env = elmevio.manip.impl.common.helpers.DataEnvManip.push(schema, env, @ref);
			}
			array = array.concat(elmevio.manip.impl.common.helpers.DataEnvHelpers.getStackEntitiesInfo(env, iterate));
			return array;
		}
		
		private RemapperActionArray extractRemapperActions(NodeMap map, int ix, int length, int maxLength)
		{
			if (length > maxLength)
			{
				return elmevio.reportschema.RemapperActionArray.EMPTY;
			}
			else
			{
				NodeInfo node = map.get(ix);
				
				if (node.getType().isInitial())
				{
					
					// An initial node reached before the path has maxLength links yields nothing;
					// the same path is produced on the pass whose maxLength matches its length.
					return length == maxLength?this.extractRemapperActionsFromInitial(node.getEntity(), node.getType().asInitial()):elmevio.reportschema.RemapperActionArray.EMPTY;
				}
				else if (node.getType().isNode())
				{
					// The enters are read from the original entry, but the map passed down has
					// this node's enters emptied. If the walk comes back to this node deeper in
					// the same branch, it finds no enters and cannot cycle.
					return this.extractRemapperActionsFromNode(this.cleanMapNode(map, ix), node.getType().asNode(), length, maxLength);
				}
				else
				{
					throw ManipErrors.inconsistentSchema();
				}
			}
		}
		
		private RemapperActionArray extractRemapperActionsFromInitial(EntityRef entity, EnvRef @ref)
		{
			RemapperActionArray ret = elmevio.reportschema.RemapperActionArray.EMPTY;
			if (this.isStop())
				return ret;
			++pathsCount;
			
			RemapperAction act = elmevio.reportschema.RemapperAction.createLinkTo(elmevio.reportschema.LinkToAction.create(entity, @ref, elmevio.odl.intf.types.query.LinkPath.EMPTY, elmevio.manip.impl.common.helpers.DataEnvHelpers.getIdent(@ref, this.env)));
			return ret.add(act);
		}
		
		/// <summary>
		/// The search stops for good once MAX_PATH_COUNT paths are found or MAX_TIME has passed
		/// since extractRemapperActions began.
		/// </summary>
		private bool isStop()
		{
			if (!stop && (pathsCount >= MAX_PATH_COUNT || stopper.getTime() - beginTime > MAX_TIME))
			{
				stop = true;
			}
			return stop;
		}
		
		private NodeMap cleanMapNode(NodeMap map, int ix)
		{
			return map.put(ix, NodeInfo.create(map.get(ix).getEntity(), NodeInfoType.createNode(elmevio.manip.impl.types.Enters.EMPTY)));
		}
		
		private RemapperActionArray extractRemapperActionsFromNode(NodeMap map, Enters enters, int length, int maxLength)
		{
			RemapperActionArray array = elmevio.reportschema.RemapperActionArray.EMPTY;
			elmevio.manip.impl.types.Enters.Entry[] enterArray = enters.getAll();
			for (int i = 0; i < enterArray.Length; ++i)
			{
				++nodeCount;
				
				if (this.isStop())
					break;
				
				if (enterArray[i].value.isLoop())
				{
					if (length == maxLength)
					{
						elmevio.reportschema.RemapperAction act = this.goByLoopEdge(map.get(enterArray[i].value.asLoop()));
						array = array.add(act);
					}
				}
				else if (enterArray[i].value.isEdge())
				{
					RemapperActionArray arrayRet = this.extractRemapperActions(map, enterArray[i].value.asEdge().getIx(), length + 1, maxLength);
					arrayRet = makeActionsLongerByRel(enterArray[i].value.asEdge().getRef(), arrayRet);
					array = this.appendRemapperActions(array, arrayRet);
				}
				else
				{
					throw ManipErrors.inconsistentSchema();
				}
			}
			
			return array;
		}
		
		private static RemapperActionArray makeActionsLongerByRel(RelLink @ref, RemapperActionArray array)
		{
			// All the work sits in the loop header: the action at i is replaced by a copy with ref
			// appended, then i advances.
			for (int i = 0; i < array.size(); array = array.put(i, makeLinkPathLongerByRel(@ref, array.get(i))), ++i)
			{
			}
			return array;
		}
		
		private static RemapperAction makeLinkPathLongerByRel(RelLink @ref, RemapperAction action)
		{
			if (!action.isLinkTo())
			{
				throw ManipErrors.internalError();
			}
			LinkToAction link = action.asLinkTo();
			link = link.setLinkPath(link.getLinkPath().add(@ref));
			RemapperAction ret = elmevio.reportschema.RemapperAction.createLinkTo(link);
			return ret;
		}
		
		private RemapperAction goByLoopEdge(NodeInfo info)
		{
			if (!info.getType().isInitial())
			{
				throw ManipErrors.internalError();
			}
			RemapperAction act = elmevio.reportschema.RemapperAction.createLinkTo(elmevio.reportschema.LinkToAction.create(info.getEntity(), info.getType().asInitial(), elmevio.odl.intf.types.query.LinkPath.EMPTY, elmevio.manip.impl.common.helpers.DataEnvHelpers.getIdent(info.getType().asInitial(), env)));
			return act;
		}
	}
}
