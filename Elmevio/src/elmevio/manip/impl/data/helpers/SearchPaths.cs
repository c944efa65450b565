/*
 * Builds a graph of how entities can be reached from a set of start nodes by following the
 * relationships of an ER schema and its user-defined relationships. search first records loops
 * from start nodes whose entity is the target entity. It then repeats oneStep breadth first,
 * expanding the frontier of node indices in SearchInfo across every allowed relationship. Each
 * reached entity gets a single node entry, found through the NodeDict by entity name. Its Enters
 * collect each distinct way in: an edge with its RelLink and source index, or a loop from a start
 * node. searchOneToOne skips steps onto a many side; searchAll takes them all.
 */
using System;

using Math = System.Math;
using StringBuilder = System.Text.StringBuilder;
using StringBuffer = System.Text.StringBuilder;
using StringReader = System.IO.StringReader;
using StringWriter = System.IO.StringWriter;
using Stack = java.util.Stack;
using TreeSet = java.util.TreeSet;
using elmevio.manip.impl.err;
using elmevio.manip.impl.types;
using elmevio.odl.helpers;
using elmevio.odl.intf.types;
using elmevio.odl.intf.types.erschema;
using elmevio.odl.intf.types.query;
using UserDefERSchema = elmevio.odl.intf.types.erschema.UserdefERSchema;
namespace elmevio.manip.impl.data.helpers
{
	public class SearchPaths
	{
		private readonly NodeRelationshipDefs edges;
		
		private readonly System.String entity;
		
		private SearchPaths(UserDefERSchema schema, System.String entity)
		{
			this.edges = this.createFastEdges(schema.getEr(), schema.getUf());
			this.entity = entity;
		}
		
		/// <summary>
		/// Indexes every relationship under both of its end entities, with fwd true under the from
		/// entity and false under the to entity. A relationship from an entity to itself therefore
		/// appears twice in that entity's list, once per direction.
		/// </summary>
		private NodeRelationshipDefs createFastEdges(ERSchema schema, UserDefRels udRels)
		{
			NodeRelationshipDefs defn = elmevio.manip.impl.types.NodeRelationshipDefs.EMPTY;
			elmevio.odl.intf.types.erschema.RelationshipDefs.Entry[] rels = schema.getRels().getAll();
			for (int i = 0; i < rels.Length; i++)
			{
				defn = this.addRel(defn, rels[i].value.getEntFrom().getEntityName(), elmevio.manip.impl.types.RelationshipName.createErschemaRel(rels[i].key), rels[i].value, true);
				defn = this.addRel(defn, rels[i].value.getEntTo().getEntityName(), elmevio.manip.impl.types.RelationshipName.createErschemaRel(rels[i].key), rels[i].value, false);
			}
			for (int i = 0; i < udRels.size(); ++i)
			{
				elmevio.odl.intf.types.erschema.UserDefRel def = udRels.get(i);
				elmevio.manip.impl.types.RelationshipName relName = elmevio.manip.impl.types.RelationshipName.createUserDefRel(def);
				Relationship rel = def.getRel();
				defn = this.addRel(defn, rel.getEntFrom().getEntityName(), relName, rel, true);
				defn = this.addRel(defn, rel.getEntTo().getEntityName(), relName, rel, false);
			}
			return defn;
		}
		
		private NodeRelationshipDefs addRel(NodeRelationshipDefs defs, System.String entityName, RelationshipName relName, Relationship relationship, bool fwd)
		{
			NodeRelationship nodeRel = defs.tryGet(entityName);
			if (nodeRel == null)
				nodeRel = elmevio.manip.impl.types.NodeRelationship.EMPTY;
			return defs.put(entityName, nodeRel.add(RelationshipWithName.create(relName, relationship, fwd)));
		}
		
		private SearchInfo oneStep(SearchInfo oldSearch, bool all)
		{
			NodePathArray paths = this.makeUniquePaths(oldSearch.getPaths());
			NodeDict dict = oldSearch.getNodeDict();
			NodeMap map = oldSearch.getNodeMap();
			NodePathArray pathsRet = elmevio.manip.impl.types.NodePathArray.EMPTY;
			
			for (int i = 0; i < paths.size(); ++i)
			{
				int ix = paths.get(i);
				// An entity with no relationships has no entry here, so it expands to nothing.
				NodeRelationship nodeRel = edges.tryGet(map.get(ix).getEntity().getEntityName());
				for (int j = 0; nodeRel != null && j < nodeRel.size(); ++j)
				{
					if (this.canGo(map, dict, ix, nodeRel.get(j), all))
					{
						EntityRef newEntityRef = this.getDestEntity(map, ix, nodeRel.get(j).getRelationship());
						if (dict.tryGet(newEntityRef.getEntityName()) == null)
						{
							map = map.add(elmevio.manip.impl.types.NodeInfo.create(newEntityRef, NodeInfoType.createNode(elmevio.manip.impl.types.Enters.EMPTY)));
							// A first visit appends a new node entry to the map and records its
							// index under the entity name, so later steps to the same entity reuse
							// that entry.
							dict = dict.put(newEntityRef.getEntityName(), map.size() - 1);
						}
						int ix2 = dict.tryGet(newEntityRef.getEntityName()).intValue();
						// The destination joins the next frontier every time a step reaches it;
						// makeUniquePaths removes the repeats at the start of the next round.
						pathsRet = pathsRet.add(ix2);
						RelationshipWithName rel = nodeRel.get(j);
						bool destDir = this.getDestDirection(map, ix, rel.getRelationship(), rel.getFwd());
						RelationshipName n = nodeRel.get(j).getName();
						RelLink nodeRef;
						if (n.isErschemaRel())
							nodeRef = RelLink.create(RelRef.create(n.asErschemaRel()), destDir, (UserDefRel) null, false);
						else if (n.isUserDefRel())
							nodeRef = RelLink.create(RelRef.create(""), destDir, n.asUserDefRel(), false);
						else
							throw ManipErrors.inconsistentSchema();
						map = this.insertEdgeWalk(map, ix, ix2, nodeRef);
					}
				}
			}
			SearchInfo newSearch = SearchInfo.create(map, dict, pathsRet);
			return newSearch;
		}
		
		/// <summary>
		/// For a relationship from an entity to itself both ends match, so the direction indexed in
		/// createFastEdges decides. Otherwise, leaving from the from end is forward and leaving
		/// from the to end is backward.
		/// </summary>
		private bool getDestDirection(NodeMap map, int ixFrom, Relationship relationship, bool fwd)
		{
			System.String entityName = map.get(ixFrom).getEntity().getEntityName();
			System.String entityNameFrom = relationship.getEntFrom().getEntityName();
			System.String entityNameTo = relationship.getEntTo().getEntityName();
			if ((System.String.Equals(entityNameFrom, entityNameTo) && System.String.Equals(entityNameFrom, entityName)))
			{
				return fwd;
			}
			else if (System.String.Equals(entityNameFrom, entityName))
			{
				return true;
			}
			else if (System.String.Equals(entityNameTo, entityName))
			{
				return false;
			}
			else
			{
				throw ManipErrors.internalError();
			}
		}
		
		private EntityRef getDestEntity(NodeMap map, int ixFrom, Relationship relationship)
		{
			System.String entityName = map.get(ixFrom).getEntity().getEntityName();
			if (System.String.Equals(relationship.getEntFrom().getEntityName(), entityName))
			{
				return relationship.getEntTo();
			}
			else if (System.String.Equals(relationship.getEntTo().getEntityName(), entityName))
			{
				return relationship.getEntFrom();
			}
			else
			{
				throw ManipErrors.internalError();
			}
		}
		
		/// <summary>
		/// Keys each index by its decimal text so repeats collapse. For example, [2, 5, 2] yields
		/// the two values 2 and 5, in whatever order getAllValues gives them.
		/// </summary>
		private NodePathArray makeUniquePaths(NodePathArray paths)
		{
			IntDict dict = elmevio.manip.impl.types.IntDict.EMPTY;
			NodePathArray pathsRet = elmevio.manip.impl.types.NodePathArray.EMPTY;
			for (int i = 0; i < paths.size(); ++i)
			{
				dict = dict.put(paths.get(i) + "", paths.get(i));
			}
			int[] values = dict.getAllValues();
			for (int i = 0; i < values.Length; ++i)
			{
				pathsRet = pathsRet.add(values[i]);
			}
			return pathsRet;
		}
		
		private NodeMap insertEdgeWalk(NodeMap map, int ix, int destIx, RelLink @ref)
		{
			NodeInfo destNode = map.get(destIx);
			if (!destNode.getType().isNode())
			{
				throw ManipErrors.internalError();
			}
			Enters paths = destNode.getType().asNode();
			System.String fullName = this.getFullName(@ref);
			// The key joins the relationship name, the direction and the source index; a link
			// named owns going forward from index 3 gives ownstrue3. canGo looks for a key of the
			// same shape, so the same edge from the same source is stored only once.
			paths = paths.put(fullName + ix, NodePath.createEdge(NodePathEdge.create(@ref, ix)));
			NodeMap newMap = map.put(destIx, destNode.setType(NodeInfoType.createNode(paths)));
			return newMap;
		}
		
		private System.String getFullName(RelLink @ref)
		{
			UserDefRel udRel = @ref.tryGetUserDefRel();
			return udRel != null ? udRel.ToString() + (@ref.getForward() ? "true" : "false") : @ref.getRelRef().getRelName() + (@ref.getForward() ? "true" : "false");
		}
		
		private System.String getFullName(RelationshipName name, bool fwd)
		{
			if (name.isErschemaRel())
				return name.asErschemaRel() + (fwd ? "true" : "false");
			else if (name.isUserDefRel())
				return name.asUserDefRel().ToString() + (fwd ? "true" : "false");
			else
				throw ocean.common.Err.errM(name);
		}
		
		private NodeMap insertEmptyWalk(NodeMap map, int ix, int destIx)
		{
			NodeInfo destNode = map.get(destIx);
			if (!destNode.getType().isNode())
			{
				throw ManipErrors.internalError();
			}
			Enters paths = destNode.getType().asNode();
			// A loop key is the bare source index, so each start node adds at most one loop per
			// target node.
			paths = paths.put(ix + "", NodePath.createLoop(ix));
			NodeMap newMap = map.put(destIx, destNode.setType(NodeInfoType.createNode(paths)));
			return newMap;
		}
		
		/// <summary>
		/// Allows a step when the destination entity has no node yet, or when this relationship,
		/// direction and source have not already entered that node. With all false, a many quantity
		/// on the destination side blocks the step before either check.
		/// </summary>
		private bool canGo(NodeMap map, NodeDict dict, int ixFrom, RelationshipWithName rel, bool all)
		{
			System.String entityName = map.get(ixFrom).getEntity().getEntityName();
			Relationship relationship = rel.getRelationship();
			System.String entityNameFrom = relationship.getEntFrom().getEntityName();
			System.String entityNameTo = relationship.getEntTo().getEntityName();
			
			System.String destEntityName;
			RelQty destQty;
			
			if ((System.String.Equals(entityNameFrom, entityNameTo) && System.String.Equals(entityNameFrom, entityName)))
			{
				if (rel.getFwd())
				{
					destEntityName = entityNameTo;
					destQty = relationship.getQtyTo();
				}
				else
				{
					destEntityName = entityNameFrom;
					destQty = relationship.getQtyFrom();
				}
			}
			else if (System.String.Equals(entityNameFrom, entityName))
			{
				destEntityName = relationship.getEntTo().getEntityName();
				destQty = relationship.getQtyTo();
			}
			else if (System.String.Equals(entityNameTo, entityName))
			{
				destEntityName = relationship.getEntFrom().getEntityName();
				destQty = relationship.getQtyFrom();
			}
			else
			{
				throw ManipErrors.internalError();
			}
			
			if (!all && destQty.isMany())
			{
				return false;
			}
			else if (dict.tryGet(destEntityName) == null)
			{
				return true;
			}
			else
			{
				RelationshipName relName = rel.getName();
				// This visited check is what lets search end: every allowed step adds a new enter,
				// and there are only finitely many relationship, direction and source
				// combinations.
				if (map.get(dict.tryGet(destEntityName).intValue()).getType().asNode().tryGet(this.getFullName(relName, rel.getFwd()) + ixFrom + "") == null)
				{
					return true;
				}
				else
				{
					return false;
				}
			}
		}
		
		private SearchInfo search(SearchInfo si, bool all)
		{
			si = this.checkInitial(si);
			// The loop ends after a step that adds no enter at all, because only allowed steps put
			// indices into the next frontier.
			while (si.getPaths().size() > 0)
			{
				si = this.oneStep(si, all);
			}
			return si;
		}
		
		/// <summary>
		/// Start nodes that already hold the target entity get a loop into the target's node entry,
		/// which is created if missing. The start paths pass on unchanged to the first oneStep.
		/// </summary>
		private SearchInfo checkInitial(SearchInfo si)
		{
			NodeMap map = si.getNodeMap();
			NodeDict dict = si.getNodeDict();
			NodePathArray paths = si.getPaths();
			for (int i = 0; i < paths.size(); ++i)
			{
				int ix = paths.get(i);
				if (System.String.Equals(map.get(ix).getEntity().getEntityName(), entity))
				{
					if (dict.tryGet(entity) == null)
					{
						map = map.add(NodeInfo.create(map.get(ix).getEntity(), NodeInfoType.createNode(elmevio.manip.impl.types.Enters.EMPTY)));
						dict = dict.put(entity, map.size() - 1);
					}
					int ix2 = dict.tryGet(entity).intValue();
					map = this.insertEmptyWalk(map, ix, ix2);
				}
			}
			SearchInfo r = SearchInfo.create(map, dict, paths);
			return r;
		}
		
		/// <summary>
		/// Each call builds a new SearchPaths, so the relationship index is rebuilt from the schema
		/// every time.
		/// </summary>
		public static SearchInfo searchOneToOne(UserDefERSchema schema, SearchInfo si, System.String entity)
		{
			SearchPaths self = new SearchPaths(schema, entity);
			SearchInfo r = self.search(si, false);
			return r;
		}
		
		public static SearchInfo searchAll(UserDefERSchema schema, SearchInfo si, System.String entity)
		{
			SearchPaths self = new SearchPaths(schema, entity);
			SearchInfo r = self.search(si, true);
			return r;
		}
	}
}
