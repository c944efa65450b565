using System.Windows.Forms;
namespace elmevio.logic.appliers.helpers{
using RSClipboard=elmevio.reportschema.clipboard.RSClipboard;
using RemapperAction=elmevio.reportschema.RemapperAction;
using EntityRef=elmevio.odl.intf.types.erschema.EntityRef;
using SelectedRemapperArray=elmevio.reportschema.SelectedRemapperArray;
using PasteCmd=elmevio.logic.intf.appliers.PasteCmd;
using SelectedRemapper=elmevio.reportschema.SelectedRemapper;
using ClipboardDataToPaste=elmevio.convertschema.ClipboardDataToPaste;
using AttrRef=elmevio.odl.intf.types.erschema.AttrRef;
using EntityWithAttrs=elmevio.logic.intf.appliers.EntityWithAttrs;
using UFNIntf=elmevio.ufn.intf.UFNIntf;
using UFNames=elmevio.ufn.intf.types.UFNames;
using UFNFactory=elmevio.ufn.UFNFactory;
using ExprFormat=elmevio.reportschema.document.ExprFormat;
using SelectedEntityField=elmevio.reportschema.clipboard.SelectedEntityField;
using SelectedEntityFieldArray=elmevio.reportschema.clipboard.SelectedEntityFieldArray;
using EnvRefKind=elmevio.odl.intf.types.query.EnvRefKind;
using RemapperKey=elmevio.reportschema.RemapperKey;
using EnvRefKey=elmevio.reportschema.EnvRefKey;
using ScalarLinkPath=elmevio.odl.intf.types.query.ScalarLinkPath;
using LinkPath=elmevio.odl.intf.types.query.LinkPath;
using EntityTail=elmevio.reportschema.clipboard.EntityTail;
using TailKind=elmevio.reportschema.clipboard.TailKind;
using TailIdent=elmevio.reportschema.clipboard.TailIdent;
using Qty=elmevio.reportschema.clipboard.Qty;
using EntityPart=elmevio.reportschema.clipboard.EntityPart;
using SelectedAttrOrExpr=elmevio.reportschema.clipboard.SelectedAttrOrExpr;
using ExprFormatKind=elmevio.reportschema.document.ExprFormatKind;
using BreakSymbolFormat=elmevio.reportschema.document.BreakSymbolFormat;

/// <summary>
/// Builds a paste command for a one-level table listing the given entity's attributes, paired with
/// the remapper that binds that entity in the target report.
/// </summary>
public class SimpleGridPasteHelper{
    public static PasteCmd createSimpleGridToPaste(EntityWithAttrs entity,UFNames ufn){
        // The clipboard is built before the remapper array, but neither step reads the other's
        // result, so their order carries no dependency.
        RSClipboard gridClipboard=SimpleGridPasteHelper.createGridClipboard(entity,ufn);
        SelectedRemapperArray selRemappers=SimpleGridPasteHelper.createEmptySelectRemapperArray(entity);
        ClipboardDataToPaste data=ClipboardDataToPaste.createOwn(gridClipboard);
        return PasteCmd.create(data,selRemappers);
    }
    /// <summary>
    /// Yields exactly one remapper, keyed by a parameter env-ref for the entity. With no parameter
    /// name it maps the whole domain, otherwise it adds a parameter under that name with an empty
    /// link path.
    /// </summary>
    private static SelectedRemapperArray createEmptySelectRemapperArray(EntityWithAttrs entity){
        string paramName=entity.tryGetParamName();
        RemapperAction remAct=null;
        if(null==paramName){
            remAct=RemapperAction.createDomainAll(EntityRef.create(entity.getEntity()));
        }
        else{
            remAct=RemapperAction.mkAddParam(EntityRef.create(entity.getEntity()),paramName,new LinkPath());
        }
        EnvRefKind ek=EnvRefKind.createParam(entity.getEntity());
        // The false flag passed to EnvRefKey.create is kept exactly as given; the key must stay
        // the same as the one the pasted grid refers to.
        SelectedRemapper sr=SelectedRemapper.create(RemapperKey.createEnvRef(EnvRefKey.create(ek,false)),remAct);
        return (new SelectedRemapperArray()).add(sr);
    }
    /// <summary>
    /// One column per attribute, in the order getAttrs returns them. Each has plain formatting, no
    /// break symbol and a simple empty link path. With no attributes the tail is pasted with an
    /// empty field array.
    /// </summary>
    private static RSClipboard createGridClipboard(EntityWithAttrs entity,UFNames ufn){
        EntityRef er=EntityRef.create(entity.getEntity());
        UFNIntf ufnInt=UFNFactory.create();
        string entUFName=ufnInt.getEntityUFName(ufn,er);
        // The tail is a stack over many rows (Qty.createMany), with no identifier and empty link
        // paths, titled with the entity's user-facing name.
        EntityTail tail=EntityTail.create(TailKind.createStack(),TailIdent.createNone(),er,LinkPath.EMPTY,false,LinkPath.EMPTY,Qty.createMany(),true,entUFName);
        SelectedEntityFieldArray segArr=new SelectedEntityFieldArray();
        for(int i=0;i < entity.getAttrs().size();i++){
            AttrRef a=AttrRef.create(entity.getAttrs().get(i));
            ExprFormat frm=ExprFormat.create(ExprFormatKind.createPlain(),BreakSymbolFormat.createNone());
            string UFName=ufnInt.getAttrUFName(ufn,er,a);
            // SelectedEntityFieldArray.add returns the array that is kept, so the result must be
            // reassigned; the loop never relies on the old reference being updated.
            segArr=segArr.add(SelectedEntityField.create(SelectedAttrOrExpr.createAttr(a),ScalarLinkPath.createSimple(LinkPath.EMPTY),UFName,frm));
        }
        return RSClipboard.createEntityPart(EntityPart.mkEntity(tail,segArr));
    }
}
}
