/*
 * Runs a two-step modal wizard that builds a link to a report in the repository and returns it as
 * a RepositoryLinkSpec, or null on cancel. All wizard state is one immutable LinkSpec (name,
 * destination path, parameter mappings) held in linkSpecSM; every edit reads it, derives a changed
 * copy and stores the copy, and the dialogs' enable flags and input fields are FilterModels over
 * that same model. The first step picks a report from the repository tree and names the link; the
 * second, reached only for reports with parameters, maps each value parameter to an expression and
 * the entity parameters through a remapper dialog. On OK the final LinkSpec is converted into the
 * reportschema types.
 */
using elmevio.logic.intf.types;
using elmevio.odl.intf.types.datatypes;
using elmevio.odl.intf.types.erschema;
using elmevio.odl.intf.types.query;
using elmevio.reportschema;
using elmevio.reportschema.document;
using elmevio.reportschema.repository;
using elmevio.ufn.intf.types;
using elmevio.ui.appLogic.comps;
using elmevio.ui.appLogic.ctrls.exprcreator;
using elmevio.ui.appLogic.ctrls.exprcreator.types;
using elmevio.ui.appLogic.dialog;
using elmevio.ui.appLogic.dialog.types;
using elmevio.ui.appLogic.fd;
using elmevio.ui.appLogic.helpers;
using elmevio.ui.appLogic.intf;
using elmevio.ui.appLogic.layouts;
using elmevio.ui.appLogic.portal.repository.impl.types;
using elmevio.ui.compLib.@base;
using elmevio.ui.compLib.types;
using elmevio.ui.framework;
using elmevio.ui.framework.types;
using elmevio.ui.lang;
using ocean.common;
using ocean.models;
using ValueParamMapping = elmevio.ui.appLogic.portal.repository.impl.types.ValueParamMapping;
using ValueParamMappings = elmevio.ui.appLogic.portal.repository.impl.types.ValueParamMappings;

namespace elmevio.ui.appLogic.portal.repository.impl
{
/// <summary>
/// Both nested step classes and the helper classes below reach into this instance's private fields
/// and methods, so the wizard object is the single owner of linkSpecSM for the whole dialog
/// session.
/// </summary>
public class CreateLinkWizard  {
  /// <summary>
  /// Only entry point: builds a fresh wizard per call, so no state survives between two shows of
  /// the dialog.
  /// </summary>
  public static RepositoryLinkSpec tryShow(CompsFactory factory, Dictionary dictionary, ParentComp pc, ExpressionCreatorIntf exprCreator, ReportParamsFunc paramMapper, ERSchema erschema, UFSchema ufn, ReportRepository root, ReposedReportPath selected, string proposedLabel)
    {
    CreateLinkWizard cw = new CreateLinkWizard(factory, dictionary, pc, exprCreator, paramMapper, erschema, ufn, root, proposedLabel, selected);
    return cw.tryShow();
    }
  /// <summary>
  /// Drives the wizard size, the report tree size in the first step and the scroll area size in the
  /// second.
  /// </summary>
  private static readonly Dim WIZARD_DIM = Dim.create(450, 350);
  private readonly CompsFactory cFactory;
  private readonly Dictionary dictionary;
  private readonly ParentComp parentComp;
  private readonly ExpressionCreatorIntf exprCreator;
  private readonly ReportParamsFunc paramMapper;
  private readonly ERSchema erschema;
  private readonly UFSchema ufn;
  private readonly ReportRepository root;
  /// <summary>
  /// Holds a LinkSpec whose params are null until the parameter step has built mappings, or again
  /// after the user picks another report.
  /// </summary>
  private readonly SimpleModel linkSpecSM;
  private CreateLinkWizard(CompsFactory factory, Dictionary dictionary, ParentComp pc, ExpressionCreatorIntf exprCreator, ReportParamsFunc paramMapper, ERSchema erschema, UFSchema ufn, ReportRepository root, string proposedLabel, ReposedReportPath selected)
    {
    cFactory = factory;
    this.dictionary = dictionary;
    parentComp = pc;
    this.exprCreator = exprCreator;
    this.paramMapper = paramMapper;
    this.erschema = erschema;
    this.ufn = ufn;
    this.root = root;
    // Params start as null, which the parameter step reads as not yet mapped and answers by
    // building initial mappings for the chosen report.
    linkSpecSM = new SimpleModel(LinkSpec.create(proposedLabel, selected, (ParamMappings) null));
  }
  private RepositoryLinkSpec tryShow()
  {
    // The first step is always ChooseReportDialog; later steps come from its getNext and getPrev.
    DialogResult result =
        Wizard.show(parentComp, cFactory, dictionary.getAddLink(), WIZARD_DIM, new ChooseReportDialog(this), dictionary);
    if (result.isOK())
    {
      return convert(getLinkSpec());
    }
    if (result.isCANCEL())
    {
      return null;
    }
    // Any result other than OK or CANCEL ends in a thrown error.
    throw Err.errM(result);
  }
  private static RepositoryLinkSpec convert(LinkSpec linkSpec)
  {
    // Takes whatever LinkSpec is in linkSpecSM when OK is pressed, with its params converted by
    // the overload below.
    return RepositoryLinkSpec.create(
        linkSpec.getName(),
        linkSpec.getDest(),
        convert(linkSpec.tryGetParams()));
  }
  private static ReportParamsSpec convert(ParamMappings mappingsOrNull)
  {
    // Null mappings, as when OK is pressed on the first step for a report without parameters,
    // become empty value mappings and an empty remapper array.
    if (mappingsOrNull == null)
    {
      return ReportParamsSpec.create(elmevio.reportschema.ValueParamMappings.EMPTY, SelectedRemapperArray.EMPTY);
    }
    return ReportParamsSpec.create(
        convert(mappingsOrNull.getValueParams()), mappingsOrNull.getEntityParams());
  }
  /// <summary>
  /// Folds the UI mappings one by one into a reportschema ValueParamMappings starting from EMPTY,
  /// keeping the order returned by getAll.
  /// </summary>
  private static elmevio.reportschema.ValueParamMappings convert(elmevio.ui.appLogic.portal.repository.impl.types.ValueParamMappings valueParams)
  {
    ValueParamMapping[] mappings = valueParams.getAll();
    elmevio.reportschema.ValueParamMappings result = elmevio.reportschema.ValueParamMappings.EMPTY;
    for (int i = 0; i < mappings.Length; i++)
    {
      ValueParamMapping mapping = mappings[i];
      Err.errN(mapping);
      result = result.add(convert(mapping));
    }
    return result;
  }
  private static elmevio.reportschema.ValueParamMapping convert(elmevio.ui.appLogic.portal.repository.impl.types.ValueParamMapping map)
  {
    // The StringInput is reduced to its text and rewrapped as a valid input of the reportschema
    // type.
    string value = InputHelper.getString(map.getValue());
    return elmevio.reportschema.ValueParamMapping.create(map.getName(), StringInput.createValid(value));
  }
  /// <summary>
  /// Returns null when the path does not lead to a report node, for example when a folder is
  /// selected in the tree.
  /// </summary>
  private ReposedReport tryGetReport(ReposedReportPath path)
  {
    RRepDataNode reportNode = ReportsTreeHelper.tryFindReportNode(root.getRoot(), path);
    if (reportNode == null)
    {
      return null;
    }
    return reportNode.getReport();
  }
  private static bool hasParameters(ReposedReport rr)
  {
    // Counts value and entity parameters together, so a report with 0 value and 2 entity
    // parameters gives 0 + 2 = 2 and counts as having parameters.
    bool result = getValueParamsDef(rr).size() + getEntityParamsDef(rr).size() > 0;
    return result;
  }
  private static RSEntityParams getEntityParamsDef(ReposedReport rr)
  {
    RSEntityParams result = rr.getRpt().getEntityParams();
    return result;
  }
  private static RSQueryValueParams getValueParamsDef(ReposedReport rr)
  {
    RSQueryValueParams result = rr.getRpt().getValueParams();
    return result;
  }
  private static TreeView getTreeView(SimpleModel treeSM)
  {
    TreeView result = (TreeView) treeSM.get();
    return result;
  }
  /// <summary>
  /// Called only from ChooseReportDialog.getNext; changed is true once the user has clicked a tree
  /// node in that step.
  /// </summary>
  private void setSelectedPath(ReposedReportPath selectedPath, bool changed)
  {
    LinkSpec result = getLinkSpec();
    result = result.setDest(selectedPath);
    //link spec changed reseting param mappings:
    if (changed)
    {
      // Dropping the mappings forces ParamsMappingDialog to build new ones, since mappings keyed
      // by the old report's parameter names would not match the new report.
      result = result.setParams(null);
    }
    // Storing the new LinkSpec notifies every FilterModel built on linkSpecSM, so enable flags and
    // fields re-evaluate.
    linkSpecSM.set(result);
  }
  private void setParamsMapping(ParamMappings paramsMapping)
  {
    LinkSpec result = getLinkSpec();
    result = result.setParams(paramsMapping);
    linkSpecSM.set(result);
  }
  private void setLinkName(string linkName)
  {
    LinkSpec result = getLinkSpec();
    result = result.setName(linkName);
    linkSpecSM.set(result);
  }
  private LinkSpec getLinkSpec()
  {
    LinkSpec result = (LinkSpec) linkSpecSM.get();
    return result;
  }
  /// <summary>
  /// Callers run only after the parameter step has stored mappings; a null here goes to Err.errN.
  /// </summary>
  private ParamMappings getParamsMapping()
  {
    ParamMappings result = getLinkSpec().tryGetParams();
    Err.errN(result);
    return result;
  }
  /// <summary>
  /// Returns true at the first mapping that is not valid input, fails the syntax check, or fails
  /// the semantic check against the parameter's declared type; an empty mapping list gives false.
  /// </summary>
  private bool haveErrors(elmevio.ui.appLogic.portal.repository.impl.types.ValueParamMappings valueParams, RSQueryValueParams paramsDef)
  {
    foreach (ValueParamMapping mapping in valueParams.getAll())
    {
      Err.errN(mapping);
      StringInput value = mapping.getValue();
      string valueS = tryAsValid(value);
      if (valueS == null)
      {
        return true;
      }
      ParamDataType type = paramsDef.tryGet(mapping.getName());
      Err.errN(type);
      // The semantic check runs only after the syntax check reports ok, and it receives the
      // parameter's type converted by convertType.
      ExprCorrectOption option = exprCreator.checkSyntaxExprCorrect(valueS);
      if (option.isOk())
      {
        bool result = exprCreator.checkSemanticExprCorrect(
            valueS, convertType(type));
        if (!result)
        {
          return true;
        }
      }
      else
      {
        if (option.isError())
        {
          return true;
        }
        // An option that is neither ok nor error ends in a thrown error rather than being treated
        // as valid.
        throw Err.errM(option);
      }
    }
    return false;
  }
  /// <summary>
  /// Returns the text only for valid input; semantically or syntactically invalid input gives null,
  /// which haveErrors counts as an error, and any other state throws.
  /// </summary>
  private static string tryAsValid(StringInput value)
  {
    if (value.isValid())
    {
      return value.asValid();
    }
    if (value.isSemInvalid() || value.isSynInvalid())
    {
      return null;
    }
    throw Err.errM(value);
  }
  /// <summary>
  /// Gives every value parameter an empty but valid expression, so a report with parameters a and b
  /// starts with a and b mapped to empty strings, plus the entity remappers currently selected in
  /// the remapper dialog.
  /// </summary>
  private static ParamMappings createInitialMapping(ReposedReport report, SelectedRemapperArray remappers)
  {
    RSQueryValueParams defs = getValueParamsDef(report);
    ValueParamMappings valueParamMappings = ValueParamMappings.EMPTY;
    foreach (RSQueryValueParams.Entry type in defs.getAll())
    {
      Err.errN(type);
      valueParamMappings = valueParamMappings.put(
          ValueParamMapping.create(type.key, StringInput.createValid("")));
    }
    return ParamMappings.create(valueParamMappings, remappers);
  }
  private ArgProc getValueParamSetter(string paramName)
  {
    return new ValueParamSetter(this, paramName);
  }
  /// <summary>
  /// The parameter must already exist in the mappings; put then replaces its entry with a copy
  /// carrying the new expression.
  /// </summary>
  private static ParamMappings setValueParam(ParamMappings rpMap, string paramName, StringInput expr)
  {
    ValueParamMappings current = rpMap.getValueParams();
    ValueParamMapping mapping = current.tryGet(paramName);
    Err.errN(mapping);
    rpMap = rpMap.setValueParams(current.put(mapping.setValue(expr)));
    return rpMap;
  }
  /// <summary>
  /// Each field sees only its own parameter's StringInput, extracted from the whole LinkSpec by
  /// ValueParamFilter and wrapped in a CachedModelBeta with an equals comparator.
  /// </summary>
  private Model getValueParamModel(string paramName)
  {
    return
        new CachedModelBeta(
            new FilterModel(this.linkSpecSM.getModel(), new ValueParamFilter(this, paramName)), Comparators.getEqualsComparator());
  }
  /// <summary>
  /// One input field per value parameter, in the order of the report's definitions, all placed in a
  /// single EditBox group with zero insets.
  /// </summary>
  private void addValueParamControls(
      RSQueryValueParams valueParams, Panel panel, DialogContent dialog)
    {
    RSQueryValueParams.Entry[] entries = valueParams.getAll();
    InputField.Array fields = InputField.Array.EMPTY;
    for (int i = 0; i < entries.Length; i++)
      {
      RSQueryValueParams.Entry entry = entries[i];
      Err.errN(entry);
      string paramName = entry.key;
      Model paramM = getValueParamModel(paramName);
      ArgProc setter = getValueParamSetter(paramName);
      InputField control =
          createValueParamControl(paramName, entry
          .value, paramM, setter, panel, dialog);
      fields = fields.add(control);
      }
    CompHandle label = EditBox.createGroup(cFactory, fields, Insets.create(0, 0, 0, 0));
    CompsHelper.addToPanel(panel, label);
    }
  private InputField createValueParamControl(
      string paramName, ParamDataType paramType, Model exprModel, ArgProc exprSetter, Panel panel, DialogContent dialog)
    {
    // The expression creator button is fed the raw text of the field, so it opens with the current
    // expression even when that text is invalid.
    CompHandle createExprButton = mkExprCreatorButton(paramType, stringInputValueM(exprModel), exprSetter);
    return mkExprEditBox(paramName, exprModel, exprSetter, createExprButton,
        dialog);
    }
  /// <summary>
  /// Turns a StringInput of any validity into its plain string through StringInputValueFilter.
  /// </summary>
  private Model stringInputValueM(Model stringInputM)
    {
    return new FilterModel(
        stringInputM, new StringInputValueFilter());
    }
  private InputField mkExprEditBox(
      string paramName, Model exprModel, ArgProc exprSetter, CompHandle createExprButton, DialogContent dialog)
    {
    StringValidator emptyValidator = ValidatorHelper.getEmptyStringValidator();
    // The label is the parameter name followed by a colon, the empty-string validator checks the
    // text, and the creator button sits next to the field.
    InputField field = InputField
        .createStrWithNeighbour(exprModel, exprSetter, new ConstModel(paramName+":"), emptyValidator, 20, CompsHelper.MODEL_TRUE, ToStringFilterHelper.getFromAny(), dialog, createExprButton);
    return field;
    }
  /// <summary>
  /// An expression built in the creator goes through ExprCreatedHandler into the same setter the
  /// field uses, so both paths update linkSpecSM identically.
  /// </summary>
  private CompHandle mkExprCreatorButton(ParamDataType paramType, Model exprModel, ArgProc exprSetter)
    {
    ExpressionCreatorMM exprSetterMM = new ExprCreatedHandler(exprSetter);
    ExpressionCreatorMgr ecMgr = new ExpressionCreatorMgr(
        exprModel,
        exprSetterMM,
        parentComp,
        cFactory,
        CompsHelper.MODEL_TRUE,
        dictionary, exprCreator,
        convertType(paramType));
      CompHandle createExprButton = cFactory
          .createToolbarButton(ecMgr.creatorAction, CompsHelper.EMPTY_PROC);
    return createExprButton;
    }
  /// <summary>
  /// Maps a parameter's simple data type to the matching expression creator return type for the
  /// five supported kinds: integer, boolean, decimal, string and datetime.
  /// </summary>
  private static ExpressionCreatorReturnType convertType(ParamDataType type)
    {
    // List-typed parameters are not supported here and throw.
    if (type.getList())
      {
      throw Err.err();
      }
    DataType dataType = type.getSimpleType();
    if (dataType.isInteger())
      {
      return ExpressionCreatorReturnType.createInteger();
      }
    else if (dataType.isBoolean())
      {
      return ExpressionCreatorReturnType.createBoolean();
      }
    else if (dataType.isDecimal())
      {
      return ExpressionCreatorReturnType.createDecimal();
      }
    else if (dataType.isString())
      {
      return ExpressionCreatorReturnType.createString();
      }
    else if (dataType.isDatetime())
      {
      return ExpressionCreatorReturnType.createDatetime();
      }
    else
      {
      // An error data type and any unrecognised type both throw, through different Err calls.
      if (dataType.isError())
        {
        throw Err.err();
        }
      throw Err.errM(dataType);
      }
    }
  /// <summary>
  /// First wizard step: a report tree above a link name field; it offers Next for reports with
  /// parameters and OK for reports without.
  /// </summary>
  public class ChooseReportDialog
      : WizardStep
  {
    private readonly DialogEngine engine;
    private readonly SimpleModel treeSM;
    /// <summary>
    /// The last path clicked in the tree, written to linkSpecSM only when Next is pressed.
    /// </summary>
    private ReposedReportPath selected;
    /// <summary>
    /// Starts false on every construction, including when the user comes back from the parameter
    /// step, so pressing Next again without clicking the tree keeps existing mappings.
    /// </summary>
    private bool changed;
    private readonly CreateLinkWizard wizard;
    public ChooseReportDialog(CreateLinkWizard wizard)
      {
      this.wizard = wizard;
      // changed and selected are read and written under the linkSpecSM lock here, in getNext and
      // in the tree handler.
      lock (wizard.linkSpecSM)
        {
        this.changed = false;
        this.selected = wizard.getLinkSpec().getDest();
        }
      // The tree opens with the LinkSpec's current destination as its selection.
      this.treeSM = new SimpleModel(
          RepositoryTreeFunc.createTreeView(wizard.root, selected, false));
      Panel panel = FrameworkCreator.createPanelWithInsets(Insets.create(5, 5, 5, 5), new UniLayout(1, 0, 20, 10));
      DialogContent content = new DialogContent(wizard.dictionary.getChooseReposedReport(), panel.getHandle());
      createContent(panel, content);
      engine = new DialogEngine(wizard.cFactory, content);
      }
    public WizardStep getNext()
      {
      lock (wizard.linkSpecSM)
        {
        // Pushes the chosen path into the LinkSpec before the parameter step is built, because
        // ParamsMappingDialog reads the report from that destination.
        wizard.setSelectedPath(selected, changed);
        }
      return new ParamsMappingDialog(wizard);
      }
    public WizardStep getPrev()
      {
      // The first step has no previous step; getPrevEnabled keeps Back disabled.
      throw Err.err();
      }
    public Model getNextEnabled()
      {
      // Next needs a selected report that has parameters and a non-empty link name.
      return andModel(isReportWithParamsSelectedM(), linkNameCorrectM());
      }
    public Model getPrevEnabled()
      {
      return new ConstModel(java.lang.Boolean.FALSE);
      }
    public Model getOkEnabled()
      {
      // OK needs a selected report with no parameters and a non-empty link name, so a report
      // needing mappings can only be finished in the second step.
      return andModel(isReportWithoutParamsSelectedM(), linkNameCorrectM());
      }
    public void dispose()
      {
      engine.dispose();
      }
    public CompHandle getHeader()
      {
      return engine.getHeaderPanel();
      }
    public CompHandle getContent()
      {
      return engine.getContentPanel();
      }
    private void createContent(Panel panel, DialogContent dialog)
      {
      CompsHelper.addToPanel(panel, createTree());
      CompsHelper.addToPanel(panel, createText(dialog));
      }
    private CompHandle createText(DialogContent dialog)
      {
      StringValidator emptyValidator = ValidatorHelper.getEmptyStringValidator();
      ArgProc setter = new LinkNameSetter(this);
      Filter getter = new LinkNameGetter(this);
      Model value = new FilterModel(wizard.linkSpecSM.getModel(), getter);
      InputField field = InputField
          .createStr(value, setter, wizard.dictionary.getLinkName(), emptyValidator, 20, CompsHelper.MODEL_TRUE, ToStringFilterHelper.getFromAny(), dialog);
      CompHandle nameText = EditBox.create(wizard.cFactory, field);
      return nameText;
      }
    private CompHandle createTree()
      {
      SingleTreeMM treeRecv = new ReportTreeHandler(this);
      // With the 450x350 wizard the tree is 420x300, leaving room for the header and the name
      // field.
      Dim wizardSize = Dim.create(WIZARD_DIM.getW()-30, WIZARD_DIM.getH()-50);
      CompHandle tree =
          wizard.cFactory.createSingleTree(
              wizardSize, treeSM.getModel(), treeRecv, new ConstModel(new Menu(
              Menu.ItemArray.ZERO)));
      return tree;
      }
    /// <summary>
    /// Returns null when the selected tree node is not a report.
    /// </summary>
    private ReposedReport tryGetSelectedReport()
      {
      ReposedReportPath path = tryGetSelectedReportPath();
      if (path == null)
      {
        return null;
      }
      return wizard.tryGetReport(path);
      }
    private ReposedReportPath tryGetSelectedReportPath()
      {
      ReposedReportPath path = getSelectedPath();
      if (wizard.tryGetReport(path) == null)
        {
        return null;
        }
      return path;
      }
    private ReposedReportPath getSelectedPath()
      {
      // Reads the current node pointer from the TreeView held in treeSM and converts it to a
      // repository path.
      return RepositoryTreeFunc.convert(getTreeView(treeSM).getNodePtr());
      }
    private Model andModel(Model m1, Model m2)
      {
      // Combines two boolean models; AndFilter evaluates both current values whenever either model
      // changes.
      MultiFilter getter = new AndFilter();
      Model mm = new MultiFilterModel(
          new Model[]{m1, m2}, getter);
      return mm;
      }
    private Model linkNameCorrectM()
      {
      Filter getter = new LinkNameCorrectFilter(this);
      Model m = new FilterModel(wizard.linkSpecSM.getModel(), getter);
      return m;
      }
    private Model isReportWithParamsSelectedM()
      {
      return isReportSelectedM(true);
      }
    private Model isReportWithoutParamsSelectedM()
      {
      return isReportSelectedM(false);
      }
    public WizardStep tryGetAfterOk()
    {
    return null;
    }
    /// <summary>
    /// The filter ignores the tree value it receives and re-reads the selection, so the result
    /// always follows the current tree state.
    /// </summary>
    private Model isReportSelectedM(bool withParams)
      {
      return new FilterModel(
          treeSM.getModel(), new ReportSelectedFilter(this, withParams));
      }

    private sealed class LinkNameSetter
        : ArgProc
    {
      private readonly ChooseReportDialog dialog;
      public LinkNameSetter(ChooseReportDialog dialog)
        {
        this.dialog = dialog;
        }
      public void run(object linkName)
        {
        // The field's StringInput is reduced to plain text before it is stored as the link name.
        dialog.wizard.setLinkName(InputHelper.getString((StringInput) linkName));
        }
    }

    private sealed class LinkNameGetter
        : Filter
    {
      private readonly ChooseReportDialog dialog;
      public LinkNameGetter(ChooseReportDialog dialog)
        {
        this.dialog = dialog;
        }
      public object filter(object o)
        {
        // Ignores its input and always reports the stored name as valid input.
        return StringInput.createValid(dialog.wizard.getLinkSpec().getName());
        }
    }

    private sealed class ReportTreeHandler
        : SingleTreeMM
    {
      private readonly ChooseReportDialog dialog;
      public ReportTreeHandler(ChooseReportDialog dialog)
        {
        this.dialog = dialog;
        }
      /// <summary>
      /// Stores the new node pointer in treeSM first, so getSelectedPath below reads the node just
      /// clicked.
      /// </summary>
      public void setSelectedNode(TreeNodePtr ptr)
        {
        TreeView tree = getTreeView(dialog.treeSM).setNodePtr(ptr);
        dialog.treeSM.set(tree);
        lock (dialog.wizard.linkSpecSM)
          {
          // Any click marks the selection as changed, even a click on the node already selected,
          // which later clears the mappings in setSelectedPath.
          dialog.changed = true;
          dialog.selected = dialog.getSelectedPath();
          }
        }
      /// <summary>
      /// Dragging, expanding and double clicks are ignored by this tree handler.
      /// </summary>
      public bool startDrag(bool special)
        {
        return false;
        }
      public void expand(TreeNodePtr ptr)
        {}
      public void handleDoubleClick(TreeNodePtr ptr)
        {}
    }

    private sealed class AndFilter
        : MultiFilter
    {
      public object filter(object[] os)
      {
      java.lang.Boolean v1 = (java.lang.Boolean) os[0];
      java.lang.Boolean v2 = (java.lang.Boolean) os[1];
      Err.errN(v1, v2);
      // Both inputs are passed to Err.errN before their values are combined with a logical and.
      return java.lang.Boolean.valueOf(v1.booleanValue() && v2.booleanValue());
      }
    }

    private sealed class LinkNameCorrectFilter
        : Filter
    {
      private readonly ChooseReportDialog dialog;
      public LinkNameCorrectFilter(ChooseReportDialog dialog)
      {
      this.dialog = dialog;
      }
      public object filter(object o)
      {
      string name = dialog.wizard.getLinkSpec().getName();
      // Only emptiness is checked; a name of one space has length 1 and counts as correct.
      return java.lang.Boolean.valueOf(name.Length > 0);
      }
    }

    private sealed class ReportSelectedFilter
        : Filter
    {
      private readonly ChooseReportDialog dialog;
      private readonly bool withParams;
      public ReportSelectedFilter(ChooseReportDialog dialog, bool withParams)
      {
      this.dialog = dialog;
      this.withParams = withParams;
      }
      public object filter(object o)
      {
      // A selection that is not a report disables both Next and OK.
      ReposedReport rr = dialog.tryGetSelectedReport();
      if (rr == null)
        {
        return java.lang.Boolean.FALSE;
        }
      bool hasParenthesis = hasParameters(rr);
      bool result = withParams ? hasParenthesis : !hasParenthesis;
      return java.lang.Boolean.valueOf(result);
      }
    }
  }
  /// <summary>
  /// Second and last wizard step: value parameter fields in a fixed-size scroll area, with the
  /// entity remapper dialog below them when the report has entity parameters to map.
  /// </summary>
  public class ParamsMappingDialog
      : WizardStep
  {
    private readonly ReposedReport report;
    private readonly DialogEngine engine;
    private readonly Disposable listener;
    private readonly CreateLinkWizard wizard;
    public ParamsMappingDialog(CreateLinkWizard wizard)
      {
      this.wizard = wizard;
      // The destination was stored by ChooseReportDialog.getNext and must name an existing report;
      // a null report goes to Err.errN.
      this.report = getReport();
      // The available entity remappers come from paramMapper; a null answer is treated as none.
      DataRemapperArray vs = wizard.paramMapper.tryGetMappings(getEntityParamsDef(report));
      if (vs == null)
        {
        vs = DataRemapperArray.EMPTY;
        }
      RemapperDialog mapper = new RemapperDialog(wizard.cFactory, vs, wizard.erschema, wizard.ufn, wizard.dictionary);
      Model selectedMappersModel = mapper.getSelectedMappersModel();
      // Mappings are built only when none exist, so returning to this step without changing the
      // report keeps the expressions already typed.
      if (wizard.getLinkSpec().tryGetParams() == null)
        {
        ParamMappings mapping =
            createInitialMapping(report, getSelecterRemappers(selectedMappersModel));
        wizard.setParamsMapping(mapping);
        }
      // Registered after the mappings are set, because the listener calls getParamsMapping, which
      // needs them.
      listener = registerEntityMappingListener(selectedMappersModel);
      CompHandle entityMapper = mapper.getContentHandle();
      if (vs.size() == 0)
      {
        entityMapper = null; // nie ma mapowania  encji - nie pokazuj
      }
      // entityMapper may be null here, in which case createContent leaves the remapper out.
      engine = new DialogEngine(wizard.cFactory, createContent(entityMapper));
      }
    private Disposable registerEntityMappingListener(Model selectedMappersModel)
      {
      return selectedMappersModel.addListener(
          new ProcQueue(new Monitor()), new EntityMappingListener(this, selectedMappersModel));
      }
    private SelectedRemapperArray getSelecterRemappers(Model selectedMappersM)
      {
      SelectedRemapperArray result = (SelectedRemapperArray) selectedMappersM.get();
      return result;
      }
    private ReposedReport getReport()
      {
      ReposedReportPath dest = wizard.getLinkSpec().getDest();
      ReposedReport report = wizard.tryGetReport(dest);
      Err.errN(report);
      return report;
      }
    private DialogContent createContent(CompHandle entityMappingHandleOrNull)
      {
      Panel panel = FrameworkCreator.createPanel(new UniLayout(1, 0, 0, 0));
      DialogContent content = new DialogContent(wizard.dictionary.getChooseParamsMapping(), panel.getHandle());
      Panel valuesPanel = FrameworkCreator.createPanelWithInsets(Insets.create(5, 5, 5, 5), new UniLayout(1, 0, 0, 0));
      wizard.addValueParamControls(getValueParamsDef(report), valuesPanel, content);
      // The scroll area is 5 narrower and 137 lower than the wizard, leaving room for the header
      // and the entity mapper; with 450x350 it is 445x213. It keeps that size (not resizable), as a
      // resizable one would shrink to the value fields (30 high with none).
      CompHandle paramsGroup = wizard.cFactory.createScrollPanel(valuesPanel.getHandle(), WIZARD_DIM.getW()-5, WIZARD_DIM.getH()-137, false);
      CompsHelper.addToPanel(panel, paramsGroup);
      if (entityMappingHandleOrNull != null)
      {
      CompsHelper.addToPanel(panel, entityMappingHandleOrNull);
      }
      return content;
      }
    public WizardStep getNext()
      {
      // There is no step after this one; getNextEnabled keeps Next disabled.
      throw Err.err();
      }
    public WizardStep getPrev()
      {
      // Builds a fresh first step, which reads the destination back from linkSpecSM.
      return new ChooseReportDialog(wizard);
      }
    public Model getNextEnabled()
      {
      return new ConstModel(java.lang.Boolean.FALSE);
      }
    public Model getPrevEnabled()
      {
      return new ConstModel(java.lang.Boolean.TRUE);
      }
    public Model getOkEnabled()
      {
      return isMappingValidM();
      }
    public void dispose()
      {
      // The selection listener is detached before the dialog engine is disposed.
      listener.dispose();
      engine.dispose();
      }
    public CompHandle getHeader()
      {
      return engine.getHeaderPanel();
      }
    public CompHandle getContent()
      {
      return engine.getContentPanel();
      }
    private Model isMappingValidM()
      {
      // OK depends only on the value parameter expressions; entity mappings are not checked here.
      Filter getter = new MappingValidFilter(this);
      Model m = new FilterModel(wizard.linkSpecSM.getModel(), getter);
      return m;
      }
    public WizardStep tryGetAfterOk()
    {
    return null;
    }

    private sealed class EntityMappingListener
        : Proc
    {
      private readonly ParamsMappingDialog dialog;
      private readonly Model selectedMappersModel;
      public EntityMappingListener(ParamsMappingDialog dialog, Model selectedMappersModel)
      {
      this.dialog = dialog;
      this.selectedMappersModel = selectedMappersModel;
      }
      public void run()
      {
      // Each change of the remapper selection copies the current selection into the entity part of
      // the stored mappings, leaving value mappings as they are.
      SelectedRemapperArray vs = dialog.getSelecterRemappers(selectedMappersModel);
      dialog.wizard.setParamsMapping(dialog.wizard.getParamsMapping().setEntityParams(vs));
      }
    }

    private sealed class MappingValidFilter
        : Filter
    {
      private readonly ParamsMappingDialog dialog;
      public MappingValidFilter(ParamsMappingDialog dialog)
        {
        this.dialog = dialog;
        }
      public object filter(object o)
        {
        // Null mappings give false, keeping OK disabled.
        ParamMappings paramsMap = dialog.wizard.getLinkSpec().tryGetParams();
        if (paramsMap != null)
          {
          bool haveErrors =
              dialog.wizard.haveErrors(
              paramsMap.getValueParams(), getValueParamsDef(dialog.report));
          return java.lang.Boolean.valueOf(! haveErrors);
          }
        return java.lang.Boolean.FALSE;
        }
    }
  }

  /// <summary>
  /// Field setter for one value parameter: replaces that parameter's expression in the mappings and
  /// stores the result in linkSpecSM.
  /// </summary>
  private sealed class ValueParamSetter
      : ArgProc
  {
    private readonly CreateLinkWizard wizard;
    private readonly string paramName;
    public ValueParamSetter(CreateLinkWizard wizard, string paramName)
    {
      this.wizard = wizard;
      this.paramName = paramName;
    }
    public void run(object exprValue)
    {
      StringInput expr = (StringInput) exprValue;
      ParamMappings rpMap = wizard.getParamsMapping();
      rpMap = setValueParam(rpMap, paramName, expr);
      wizard.setParamsMapping(rpMap);
    }
  }

  /// <summary>
  /// Extracts one parameter's StringInput from the whole LinkSpec; it ignores its input and reads
  /// the wizard state directly.
  /// </summary>
  private sealed class ValueParamFilter
      : Filter
  {
    private readonly CreateLinkWizard wizard;
    private readonly string paramName;
    public ValueParamFilter(CreateLinkWizard wizard, string paramName)
    {
      this.wizard = wizard;
      this.paramName = paramName;
    }
    public object filter(object o)
    {
      ParamMappings paramsMap = wizard.getParamsMapping();
      elmevio.ui.appLogic.portal.repository.impl.types.ValueParamMappings vs = paramsMap.getValueParams();
      ValueParamMapping value = vs.tryGet(paramName);
      Err.errN(value);
      return value.getValue();
    }
  }

  /// <summary>
  /// Returns the raw text of valid, semantically invalid and syntactically invalid input alike; any
  /// other state throws.
  /// </summary>
  private sealed class StringInputValueFilter
      : Filter
  {
    public object filter(object o)
    {
      StringInput input = (StringInput) o;
      return getValue(input);
    }

    private string getValue(StringInput input)
    {
      if (input.isValid())
      {
        return input.asValid();
      }
      if (input.isSemInvalid())
      {
        return input.asSemInvalid().getValue();
      }
      if (input.isSynInvalid())
      {
        return input.asSynInvalid().getValue();
      }
      throw Err.errM(input);
    }
  }

  /// <summary>
  /// Wraps a text built by the expression creator as valid input before handing it to the field's
  /// setter.
  /// </summary>
  private sealed class ExprCreatedHandler
      : ExpressionCreatorMM
  {
    private readonly ArgProc exprSetter;
    public ExprCreatedHandler(ArgProc exprSetter)
    {
      this.exprSetter = exprSetter;
    }
    public void created(string expression)
    {
      exprSetter.run(StringInput.createValid(expression));
    }
  }
}
}
