/*
 * Walks and edits a tree of report directories addressed by a ReposedReportPath. The first path
 * element stands for the root directory, later elements are subdirectory ids, and a report id may
 * be the last element. Lookups descend one level per element with linear id searches and return
 * null on any miss. The setter rebuilds each directory along the path from the result of
 * setSubDirs, so the caller gets a new root back. Labels are resolved by trying the path first as
 * a report and then as a directory.
 */
using System;
using elmevio.reportschema.repository;
using elmevio.reportschema.document;
using elmevio.reportschema;
using elmevio.reportschema.@base;
using com.ms.vjsharp.lang;
using java=com.ms.vjsharp;

namespace elmevio.ui.appLogic.helpers{
public class ReportsTreeHelper{


	/// <summary>
	/// The report lookup runs first, so if the last id matches both a report and a subdirectory in
	/// the same parent, the report's label wins; null when neither matches.
	/// </summary>
	public static string tryFindTreeNodeName(

			RRepDirectory root
		  , ReposedReportPath path){
	
		RRepDataNode rNode = tryFindReportNode(root, path);
		if (rNode != null)
			return rNode.getLabel();
			
		RRepDirectory n = tryFindTreeNode(root, path);
		if (n != null)
			return n.getLabel();
			
		return null;
	}


	/// <summary>
	/// Searches only the direct children of parentDir, reports before subdirectories, and returns
	/// parentDir extended with the first match's id; matching is by label, so among duplicate
	/// labels the first one is used.
	/// </summary>
	public static ReposedReportPath tryFindTreeNode(
			RRepDirectory root
		  , ReposedReportPath parentDir
		  , string nodeLabel){


		RRepDirectory pDir = tryFindTreeNode(root, parentDir);

		if (pDir == null)
			return null;
			
		RRepDataNodes rlist = pDir.getReports();
		for (int i = 0; i < rlist.size(); i++){
			RRepDataNode r = rlist.get(i);

			string label = r.getLabel();
			if (StringImpl.equals(label, nodeLabel)){
				ReposedReportPath n = parentDir.add(r.getId());
				return n;
			}
		}
		
		RRepDirectories dlist = pDir.getSubDirs();
		for (int i = 0; i < dlist.size(); i++){
		
			RRepDirectory d = dlist.get(i);
			if (StringImpl.equals(d.getLabel(), nodeLabel)){
				ReposedReportPath n = parentDir.add(d.getId());
				return n;
			}			
		}

		return null;
	}


	public static RRepDataNode tryFindReportNode(RRepDirectory root
		   , ReposedReportPath path){
		   
		if (path.size() == 0)
			return null;
		
		// Index 0 is skipped because it denotes root itself; e.g. [root, a, r] descends into
		// subdirectory a, then looks up report r there. A one-element path never enters the loop
		// and yields null, since the root is not a report.
		for (int i = 1, n = path.size(); i < n; i++){
			
			int ii = -1;
			if (i == n-1){
				ii = findReportByID(root, path.get(i));
			}else {
				ii = findNodeByID(root, path.get(i));
			}
			
			if (ii < 0){
				return null;	
			}
			
			if (i == n-1){	
				return root.getReports().get(ii);
				
			}

			RRepDirectory t = root.getSubDirs().get(ii);
			root = t;

		}
		
		return null;
	}
	


	public static RRepDirectory tryFindTreeNode(RRepDirectory root, ReposedReportPath path){
	
		if (path.size() == 0)
			return null;

		// A one-element path names the root itself; e.g. [root, a, b] resolves a in root, then b
		// in a.
		if (path.size() == 1)
			return root;

		for (int i = 1, n = path.size(); i < n; i++){
			int ii = findNodeByID(root, path.get(i));
			if (ii < 0){
				return null;
			}
			
			
			if (i == n-1){
				return root.getSubDirs().get(ii);
			}
			RRepDirectory t = root.getSubDirs().get(ii);

			root = t;
		}
		
		
		return null;
	}

	private static int findReportByID(RRepDirectory nodes, string id){
		for (int i = 0, n = nodes.getReports().size(); i < n; i++)
			if (StringImpl.equals(id, nodes.getReports().get(i).getId()))
				return i;
		
		return -1;
	}

	private static int findNodeByID(RRepDirectory nodes, string id){
		
		for (int i = 0, n = nodes.getSubDirs().size(); i < n; i++)
			if (StringImpl.equals(id, nodes.getSubDirs().get(i).getId()))
				return i;
		
		return -1;
	}
	
	private static int findNodeByID(RRepDirectories childs, string id){
		for (int i = 0, n = childs.size(); i < n; i++)
			if (StringImpl.equals(id, childs.get(i).getId()))
				return i;
		
		return -1;
	}

	public static RRepDirectory setRepTreeNode(RRepDirectory root, 
		                                       ReposedReportPath path, 
		                                       RRepDirectory node){
		                                       	
		// Replacing the root: node becomes the new root and the old one is dropped.
		if (path.size() == 1) { //this would be the root
			return node;
		}else{
			root = doSetRepTreeNode(root, path, 1, node);
			return root;
		}
	}
	
	private static RRepDirectory doSetRepTreeNode(RRepDirectory n, ReposedReportPath path, 
		                           int i, RRepDirectory node){
		//find the next node to go to
		int nextIdx = findNodeByID(n, path.get(i));
		
		// An id not found at this level leaves this subtree as it was, so a bad path returns an
		// unchanged tree rather than failing.
		if (nextIdx < 0)
			return n;
			
		RRepDirectory child;
		if (path.size() == i + 1){
			child = node;	
		}
		else {
		
			child = n.getSubDirs().get(nextIdx);
			child = doSetRepTreeNode(child, path, i+1, node);
		}
		
		// Writes the new child back at the same index and returns the updated directory, so each
		// ancestor on the path receives the rebuilt child from the recursive call.
		return n.setSubDirs(n.getSubDirs().put(nextIdx, child));

	}

	/// <summary>
	/// Resolves path to a directory and removes id from it, checking subdirectories before reports;
	/// returns that updated directory rather than the root, or null when either the directory or
	/// the id is not found.
	/// </summary>
	private static RRepDirectory tryDeleteTreeNode(RRepDirectory root, 
		                       ReposedReportPath path,
		                       string id){
		
		RRepDirectory d = tryFindTreeNode(root, path);
		if (d == null)
			return null;
		
		int idx = findNodeByID(d, id);
		if (idx < 0){
			//not a directory, so try the report nodes
			int repIdx = findReportByID(d, id);
			if (repIdx < 0)
				return null;
				
			return d.setReports(d.getReports().remove(repIdx));
		}
		
		return d.setSubDirs(d.getSubDirs().remove(idx)); 
	}

  public virtual Object MemberwiseClone() {
    ObjectImpl.clone(this);
    Object tmp = base.MemberwiseClone();
    return tmp;
  }


  public override String ToString() {
    String ret = ObjectImpl.jloToString(this);
    return ret;
  }




}//end of class

}//end of namespace
