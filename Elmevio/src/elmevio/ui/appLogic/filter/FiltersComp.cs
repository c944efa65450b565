/*
 * Keeps a panel of filter editor rows that the user can add and delete, each row being a component
 * made by the given FilterCompFactory plus its own delete button. Every row is recorded in
 * exprsList together with its filter model, a generated id and the handle Panel.add returned for
 * it. Deleting goes from the row's DeleteFilterProc to removeFilter, which finds the row by id,
 * disposes its handle and drops the list entry. After each add or remove, listSizeSM is set to the
 * new row count, so callers watching getListSizeModel see the count change.
 */
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using java.lang;
using ocean.common;
using ocean.models;
using java.util;
using elmevio.ui.framework.types;
using elmevio.ui.framework;
using elmevio.ui.compLib.@base;
using elmevio.ui.appLogic.layouts;
using elmevio.ui.lang;
using elmevio.ui.appLogic.helpers;
using Dictionary = elmevio.ui.lang.Dictionary;


namespace elmevio.ui.appLogic.filter
{
	public class FiltersComp
	{
		public interface FilterCompFactory
		{
			CompHandle createFilter(SimpleModel filterM);
		}


		const int FILTER_WIDTH = 445;

		/// <summary>
		/// Shared by every delete button as the toolbar button's second Proc, which does nothing.
		/// </summary>
		static readonly Proc EMPTY_PROC = new NoOpProc();
		/// <summary>
		/// Rows in display order; getExprModel(i) reads the filter model of the i-th entry.
		/// </summary>
		readonly ArrayList exprsList = new ArrayList();
		readonly Panel filters;
		readonly CompHandle mainPanel;
		readonly CompsFactory cFactory;
		readonly FiltersComp.FilterCompFactory fFactory;
		readonly Dictionary dictionary;
		/// <summary>
		/// Starts at 0 and is only written after the list changes, so it always matches
		/// exprsList.size().
		/// </summary>
		readonly SimpleModel listSizeSM = new SimpleModel(new Integer(0));

		public virtual int size()
		{
			int size = this.exprsList.size();
			return size;
		}


		/// <summary>
		/// The index must be below size(), or Err.ensure is hit before the list is read.
		/// </summary>
		public virtual Model getExprModel(int i)
		{
			Err.ensure(i < this.size());
			FiltersComp.FilterWithDisposer filterWithDisposer = this.getExprsListAt(i);
			Model filterM = filterWithDisposer.filterM;
			return filterM;
		}


		private FiltersComp.FilterWithDisposer getExprsListAt(int i)
		{
			FiltersComp.FilterWithDisposer filterWithDisposer = (FiltersComp.FilterWithDisposer)this.exprsList.get(i);
			Err.errN(filterWithDisposer);
			FiltersComp.FilterWithDisposer result = filterWithDisposer;
			return result;
		}


		/// <summary>
		/// Fields must be set before createFilterPanel runs, because building the initial rows uses
		/// fFactory, dictionary and cFactory.
		/// </summary>
		public FiltersComp(SimpleModel[] exprs, CompsFactory cFact, FiltersComp.FilterCompFactory fFact, Dictionary dictionary)
		{
			this.cFactory = cFact;
			this.fFactory = fFact;
			this.dictionary = dictionary;
			this.filters = this.createFilterPanel(exprs);
			this.mainPanel = this.createMainPanel(this.filters);
		}


		public virtual CompHandle getHandle()
		{
			CompHandle result = this.mainPanel;
			return result;
		}


		private Panel createFilterPanel(SimpleModel[] exprs)
		{
			Panel panel = FrameworkCreator.createPanel(new FiltersComp.MyLayout(445));
			int i = 0;
			for (int num = exprs.Length; i < num; i++)
			{
				SimpleModel simpleModel = exprs[i];
				Err.errN(simpleModel);
				this.addExpFilter(panel, i, simpleModel);
			}
			Panel panel2 = panel;
			return panel2;
		}

		private int i = 0;

		/// <summary>
		/// Returns the counter as a decimal string and then increments it, giving "0", "1", "2"…
		/// Ids are never reused, so a deleted row's id cannot match a later row.
		/// </summary>
		private string genId()
		{
			 StringBuffer sb =  new StringBuffer("");
			 int tmp =  this.i;
			 this.i = tmp + 1;
			 sb.append(tmp);
			 string result =  sb.ToString();
			 return result;
		}

		/// <summary>
		/// Appends at the current size, so the new row goes last in both the list and the panel.
		/// </summary>
		public virtual void addExpFilter(SimpleModel fM)
		{
			this.addExpFilter(this.filters, this.exprsList.size(), fM);
		}


		private void addExpFilter(Panel myPanel, int i, SimpleModel expr)
		{
			CompHandle filter = this.fFactory.createFilter(expr);
			string id = this.genId();
			this.exprsList.add(i, new FiltersComp.FilterWithDisposer(myPanel.add(this.createFilter(filter, id), ImmOption.createNone()), expr.getModel(), id));
			this.listSizeSM.set(new Integer(this.exprsList.size()));
		}


		private CompHandle createMainPanel(Panel filtersPanel)
		{
			Panel panel = FrameworkCreator.createPanel(new GridLayout(0, 5));
			panel.add(filtersPanel.getHandle(), GridLayout.createLocation(GridLocation.createCenter()));
			CompHandle handle = panel.getHandle();
			return handle;
		}


		private CompHandle createFilter(CompHandle filter, string id)
		{
			Panel panel = FrameworkCreator.createPanel(new UniLayout(2, 1, 5, 0));
			panel.add(this.createDelButton(id), ImmOption.createNone());
			panel.add(filter, ImmOption.createNone());
			Insets insets = Insets.create(5, 5, 0, 0);
			Panel panel2 = FrameworkCreator.createPanelWithInsets(insets, new UniLayout(1, 1));
			panel2.add(panel.getHandle(), ImmOption.createNone());
			CompHandle handle = panel2.getHandle();
			return handle;
		}


		private CompHandle createDelButton(string id)
		{
			 Proc deleteProc =  new DeleteFilterProc (
			 this, id);
			 ImageOption img =  ImageHelper.getImage(elmevio.ui.appLogic.resources.Icons.DELETE);
			 Action action =  new Action(deleteProc, this.dictionary.getDel(),  img);
			 Panel panel =  FrameworkCreator.createPanel( new FlowLayout());
			 panel.add(this.cFactory.createToolbarButton( action,  EMPTY_PROC),  FlowLayout.createPosition(0));
			 CompHandle result =  panel.getHandle();
			 return result;
		}


		/// <summary>
		/// Looks up the index by id at click time because earlier deletions shift the indices.
		/// </summary>
		private void removeFilter(string id)
		{
			int num = this.findFilterById(id);
			FiltersComp.FilterWithDisposer filterWithDisposer = this.getExprsListAt(num);
			filterWithDisposer.disp.dispose();
			this.exprsList.remove(num);
			this.listSizeSM.set(new Integer(this.exprsList.size()));
		}


		/// <summary>
		/// Linear search; an id not in the list ends in the thrown Err.err().
		/// </summary>
		private int findFilterById(string id)
		{
			for (int i = 0; i < this.exprsList.size(); i = i + 1)
			{
 				FiltersComp.FilterWithDisposer filterWithDisposer = this.getExprsListAt(i);
				if (filterWithDisposer.id.Equals(id))
				{
					return i;
				}
			}
			throw Err.err();
		}


		public virtual Model getListSizeModel()
		{
			Model model = this.listSizeSM.getModel();
			return model;
		}
		/// <summary>
		/// Stacks rows with a UniLayout and enforces a minimum width: the preferred width is raised
		/// to minW, and layout stretches any row whose right edge stops short of minW.
		/// </summary>
		private class MyLayout : Layout
		{
			readonly Layout @base;
			readonly int minW;
			public MyLayout(int min)
			{
				this.@base = new UniLayout(1, 0, 0, 0);
				this.minW = min;
			}


			public virtual Dim getPrefSize(LayoutDataArray ldata, Dim area)
			{
				Dim dim = this.@base.getPrefSize(ldata, area);
				if (dim.getW() < this.minW)
				{
					dim = dim.setW(this.minW);
				}
				Dim result = dim;
				return result;
			}


			public virtual RectArray layout(LayoutDataArray ldata, Dim area)
			{
				RectArray rectArray = this.@base.layout(ldata, area);
				RectArray widened = RectArray.EMPTY;
				int i = 0;
				for (int count = rectArray.size(); i < count; i++)
				{
					Rect rect = rectArray.get(i);
					// Example: x=5, w=300, minW=445 gives excess -140, so w becomes 440 and the
					// right edge lands at 445; rows already reaching minW keep their width.
					int excess = rect.getX() + rect.getW() - this.minW;
					if (excess < 0)
					{
						rect = rect.setW(rect.getW() - excess);
					}
					widened = widened.add(rect);
				}
				return widened;
			}
		}

		/// <summary>
		/// disp is the handle returned when the row was added to the panel; removeFilter calls
		/// dispose on it for the panel side of a deletion.
		/// </summary>
		private class FilterWithDisposer
		{


			public readonly Disposable disp;
			public readonly string id;
			public readonly Model filterM;
			public FilterWithDisposer(Disposable disp, Model filterM, string id)
			{

				this.disp = disp;
				this.filterM = filterM;
				this.id = id;
			}
		}

		public class NoOpProc : Proc
		{
			public virtual void run()
			{
			}
		}

		/// <summary>
		/// Holds the row's id and not its index, and forwards run to the owner's removeFilter.
		/// </summary>
		public class DeleteFilterProc : Proc
		{
			private FiltersComp owner;

			public virtual void run()
			{
				this.owner.removeFilter(this.filterId);
			}


			public DeleteFilterProc(FiltersComp owner, string filterId)
			{
				this.owner = owner;
				this.filterId = filterId;
			}


			public readonly string filterId;
		}
	}
}
