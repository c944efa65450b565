/*
 * Builds five menu actions, each running a RepProc that carries one operation code, and
 * RepProc.run hands that code back to run, which calls the matching RepositoryFileOperations
 * method. New and open are always enabled; close, save and save as follow a model that filters the
 * application's repository model and is true only while a repository is open.
 */
using elmevio.logic.intf.appliers;
using elmevio.ui.appLogic.helpers;
using elmevio.ui.appLogic.main;
using elmevio.ui.appLogic.mgrs.operations;
using elmevio.ui.appLogic.resources;
using elmevio.ui.compLib.@base;
using elmevio.ui.compLib.types;
using elmevio.ui.framework.types;
using elmevio.ui.lang;
using ocean.common;
using ocean.models;
using Action = elmevio.ui.compLib.@base.Action;

namespace elmevio.ui.appLogic.mgrs
{
	/// <summary>
	/// The repository menu: new, open, close, save and save as of the report repository (.rep),
	/// through the application's RepositoryFileOperations. Close and save need an open
	/// repository.
	/// </summary>
	public class ReportRepositoryMgr
	{
		/// <summary>
		/// Codes carried by RepProc; run rejects any other value.
		/// </summary>
		private const int NEW = 0;
		private const int OPEN = 1;
		private const int CLOSE = 2;
		private const int SAVE = 3;
		private const int SAVE_AS = 4;

		private readonly RepositoryFileOperations fileOps;

		public readonly Action newRepAction;
		public readonly Action openRepAction;
		public readonly Action closeRepAction;
		public readonly Action saveRepAction;
		public readonly Action saveRepAsAction;

		public ReportRepositoryMgr(AppComp app)
		{
			this.fileOps = app.tryGetRepositoryFileOperations();
			Err.errN(fileOps);
			Dictionary dictionary = app.getDictionary();
			Model always = new ConstModel(java.lang.Boolean.TRUE);
			// Recomputed from the repository model, so the three actions enable and disable as
			// repositories open and close.
			Model openM = new FilterModel(app.getRepositoryM(), new RepositoryOpenFilter());

			newRepAction = action(NEW, Icons.REPOSITORY_NEW, dictionary.getNewRepActionName(), always);
			openRepAction = action(OPEN, Icons.REPOSITORY_OPEN, dictionary.getOpenRepActionName(), always);
			closeRepAction = action(CLOSE, -1, dictionary.getCloseRepActionName(), openM);
			saveRepAction = action(SAVE, Icons.REPOSITORY_SAVE, dictionary.getSaveRepActionName(), openM);
			saveRepAsAction = action(SAVE_AS, -1, dictionary.getSaveRepAsActionName(), openM);
		}

		private Action action(int which, int image, Model labelM, Model enabledM)
		{
			// A negative image index means no image, as close and save as pass.
			ImageOption io = image < 0 ? ImageOption.createNone() : ImageHelper.getImage(image);
			return new Action(new RepProc(this, which), io, Shortcut.createNone(), labelM, enabledM, null);
		}

		private void run(int which)
		{
			// An unknown code raises through Err.err.
			if (which == NEW) fileOps.openNewRepository();
			else if (which == OPEN) fileOps.openRepository();
			else if (which == CLOSE) fileOps.closeRepository();
			else if (which == SAVE) fileOps.saveRepository();
			else if (which == SAVE_AS) fileOps.saveRepositoryAs();
			else throw Err.err();
		}

		public class RepositoryOpenFilter : Filter
		{
			public virtual object filter(object o)
			{
				RepositoryDocOption option = (RepositoryDocOption)o;
				// A null option or one without a value gives false.
				return new java.lang.Boolean(option != null && option.isValue());
			}
		}

		public class RepProc : Proc
		{
			private readonly ReportRepositoryMgr owner;
			private readonly int which;

			public RepProc(ReportRepositoryMgr owner, int which)
			{
				this.owner = owner;
				this.which = which;
			}

			public virtual void run()
			{
				owner.run(which);
			}
		}
	}
}
