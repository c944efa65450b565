/*
 * Bundles a NodeMap, a NodeDict and a NodePathArray into one value object. create and the three
 * setters refuse nulls through SchemaException.ensure, and each setter returns a new SearchInfo
 * with one field replaced and the other two carried over. Equality compares the three parts field
 * by field with their own eq, and the hash code is computed once from the parts' hash codes and
 * then cached.
 */
#pragma warning disable 109

using com.ms.vjsharp.lang;
using java.lang;
using schema.runtime;
using schema.runtime.datatypes;
using schema.runtime.err;

namespace elmevio.manip.impl.types {

public class SearchInfo: ImmObject
{
	private const int TYPE_HASH = 1282672278;

	/// <summary>
	/// Cached hash code; 0 means not yet computed, which is why GetHashCode never stores 0.
	/// </summary>
	private int hash;
	private readonly NodeMap nodeMap;
	private readonly NodeDict nodeDict;
	private readonly NodePathArray paths;

	/// <summary>
	/// Reached only through create and the setters, which have already checked every argument for
	/// null.
	/// </summary>
	private SearchInfo(NodeMap nodeMap, NodeDict nodeDict, NodePathArray paths)
	{
		this.hash = 0;
		this.nodeMap = nodeMap;
		this.nodeDict = nodeDict;
		this.paths = paths;
	}

	public static SearchInfo create(NodeMap nodeMap, NodeDict nodeDict, NodePathArray paths)
	{
		SchemaException.ensure(nodeMap != null);
		SchemaException.ensure(nodeDict != null);
		SchemaException.ensure(paths != null);
		var result = new SearchInfo(nodeMap, nodeDict, paths);
		return result;
	}

	public virtual NodeMap getNodeMap()
	{
		var result = nodeMap;
		return result;
	}

	public virtual NodeDict getNodeDict()
	{
		var result = nodeDict;
		return result;
	}

	public virtual NodePathArray getPaths()
	{
		var result = paths;
		return result;
	}

	public virtual SearchInfo setNodeMap(NodeMap nodeMap)
	{
		SchemaException.ensure(nodeMap != null);
		var result = new SearchInfo(nodeMap, nodeDict, paths);
		return result;
	}

	public virtual SearchInfo setNodeDict(NodeDict nodeDict)
	{
		SchemaException.ensure(nodeDict != null);
		var result = new SearchInfo(nodeMap, nodeDict, paths);
		return result;
	}

	public virtual SearchInfo setPaths(NodePathArray paths)
	{
		SchemaException.ensure(paths != null);
		var result = new SearchInfo(nodeMap, nodeDict, paths);
		return result;
	}

	public override bool Equals(object obj)
	{
		var result = obj is SearchInfo && eq((SearchInfo) obj) ? 1 : 0;
		return (result != 0);
	}

	public virtual bool eq(SearchInfo obj)
	{
		if(obj == null) {
			return false;
		}
		if((object) this == (object) obj) {
			return true;
		}
		// Comparison stops at the first differing part, in the order nodeMap, nodeDict, paths. The
		// helpers treat two nulls as equal and a single null as unequal.
		var result =
			eqNodeMap(this, obj)
			&& eqNodeDict(this, obj)
			&& eqPaths(this, obj) ? 1 : 0;
		return (result != 0);
	}

	private static bool eqNodeMap(SearchInfo o1, SearchInfo o2)
	{
		var m1 = o1.getNodeMap();
		var m2 = o2.getNodeMap();
		var result = (m1 == null ? m2 == null : m2 != null && m1.eq(m2)) ? 1 : 0;
		return (result != 0);
	}

	private static bool eqNodeDict(SearchInfo o1, SearchInfo o2)
	{
		var m1 = o1.getNodeDict();
		var m2 = o2.getNodeDict();
		var result = (m1 == null ? m2 == null : m2 != null && m1.eq(m2)) ? 1 : 0;
		return (result != 0);
	}

	private static bool eqPaths(SearchInfo o1, SearchInfo o2)
	{
		var a1 = o1.getPaths();
		var a2 = o2.getPaths();
		var result = (a1 == null ? a2 == null : a2 != null && a1.eq(a2)) ? 1 : 0;
		return (result != 0);
	}

	public override string ToString()
	{
		var result = new StringBuffer();
		result.append("{");
		result.append("nodeMap=");
		result.append((object) getNodeMap());
		result.append(", ");
		result.append("nodeDict=");
		result.append((object) getNodeDict());
		result.append(", ");
		result.append("paths=");
		result.append((object) getPaths());
		result.append("}");
		return result.ToString();
	}

	public override int GetHashCode()
	{
		// Each part's hash is offset by its own constant before being XORed into TYPE_HASH. If the
		// XOR comes out as 0, TYPE_HASH is stored instead, so 0 keeps meaning "not computed" and
		// later calls return the cached value.
		if(hash == 0) {
			var h = TYPE_HASH;
			h ^= nodeMap.GetHashCode() + -289240918;
			h ^= nodeDict.GetHashCode() + -376794584;
			h ^= paths.GetHashCode() + -1598853730;
			hash = h != 0 ? h : TYPE_HASH;
		}
		return hash;
	}

	public virtual object MemberwiseClone()
	{
		ObjectImpl.clone(this);
		var result = base.MemberwiseClone();
		return result;
	}
}
}
