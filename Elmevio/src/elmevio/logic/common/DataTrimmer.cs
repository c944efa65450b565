using System.Windows.Forms;
namespace elmevio.logic.common{
using LimitedTreeData=elmevio.odl.intf.types.datatypes.LimitedTreeData;
using TreeData=elmevio.odl.intf.types.datatypes.TreeData;
using TreeDataLimits=elmevio.odl.intf.types.datatypes.TreeDataLimits;
using ArrDataLimits=elmevio.odl.intf.types.datatypes.ArrDataLimits;
using TreeDataLimitsArray=elmevio.odl.intf.types.datatypes.TreeDataLimitsArray;
using FieldData=elmevio.odl.intf.types.datatypes.FieldData;
using ArrData=elmevio.odl.intf.types.datatypes.ArrData;
using Err=ocean.common.Err;

/// <summary>
/// Cuts tree data down to at most TOP_LIMIT elements per top-level array and SUB_LIMIT per nested
/// array, and records in the limits whether more data existed.
/// </summary>
public class DataTrimmer{
    
    
    private class LimitedFieldData{
        public readonly FieldData data;
        public readonly ArrDataLimits limits;
        public LimitedFieldData(FieldData data,ArrDataLimits limits):base(){
            this.data=data;
            this.limits=limits;
        }
    }
    /// <summary>
    /// The public trimData below never reads this flag or calls the private overload, so changing
    /// it alone has no effect.
    /// </summary>
    private const bool DATA_TRIMMER_ENABLED=false;
    private const int TOP_LIMIT=100;
    private const int SUB_LIMIT=25;
	/// <summary>
	/// Returns the input unchanged; no trimming happens on this path.
	/// </summary>
	public static LimitedTreeData trimData(LimitedTreeData data){
        LimitedTreeData res=data;
        return res;
    }
    private static LimitedTreeData trimData(TreeData data,TreeDataLimits limits,int limit){
        TreeData treeData=TreeData.EMPTY;
        TreeDataLimits treeLimits=TreeDataLimits.EMPTY;
        foreach (TreeData.Entry ent in data.getAll()){
            // A key with no recorded limits is treated as "no more data, no child limits".
            ArrDataLimits arrLimits=limits.tryGet(ent.key);
            if(null==arrLimits){
                arrLimits=ArrDataLimits.create(false,TreeDataLimitsArray.EMPTY);
            }
            DataTrimmer.LimitedFieldData res=DataTrimmer.trimField(ent.value,arrLimits,limit);
            treeData=treeData.put(ent.key,res.data);
            treeLimits=treeLimits.put(ent.key,res.limits);
        }
        LimitedTreeData result=LimitedTreeData.create(treeData,treeLimits);
        return result;
    }
    /// <summary>
    /// Scalars, idents, nulls and errors pass through with their limits. Arrays keep their first
    /// `limit` elements, and each element is trimmed with a limit of 25. Any other kind throws.
    /// </summary>
    private static DataTrimmer.LimitedFieldData trimField(FieldData data,ArrDataLimits arrLimits,int limit){
        DataTrimmer.LimitedFieldData res=null;
        if(data.isScalar()||data.isIdent()||data.isNull()||data.isError()){
            res=new DataTrimmer.LimitedFieldData(data,arrLimits);
        }
        else if(data.isArr()){
            ArrData arr=data.asArr();
            int size=arr.size();
            ArrData a=ArrData.EMPTY;
            TreeDataLimitsArray b=TreeDataLimitsArray.EMPTY;
            for(int i=0;i < limit&&i < size;i++){
                LimitedTreeData subRes=DataTrimmer.trimData(arr.get(i),DataTrimmer.getElemLimit(arrLimits,i),SUB_LIMIT);
                a=a.add(subRes.getData());
                b=b.add(subRes.getLimits());
            }
            // The flag stays true once set: earlier truncation is kept, and new truncation adds to
            // it. For example, size 30 with limit 25 gives true even when the incoming flag is
            // false.
            bool moreData=arrLimits.getMoreData()||size > limit;
            res=new DataTrimmer.LimitedFieldData(FieldData.createArr(a),ArrDataLimits.create(moreData,b));
        }
        else{
            throw Err.errM(data);
        }
        return res;
    }
    /// <summary>
    /// Indexes past the recorded child limits get empty limits, so elements with no recorded limits
    /// still trim without an index error.
    /// </summary>
    private static TreeDataLimits getElemLimit(ArrDataLimits arrLimits,int ix){
        TreeDataLimits res=null;
        if(ix >= arrLimits.getChildren().size()){
            res=TreeDataLimits.EMPTY;
        }
        else{
            res=arrLimits.getChildren().get(ix);
        }
        return res;
    }
}
}
