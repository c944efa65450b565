/*
 * Builds and shows a modal About dialog from an AboutDesc. The static show creates a fresh
 * instance whose constructor builds the OK button first, then the main panel from the image, text
 * and button panels, then the dialog with its close handler. Text rows come from the description,
 * and the registration state adds either a key-info block or an unregistered-version label. OK
 * runs through OkProc, which asks the shared close handler before closing the dialog, and the main
 * panel is disposed once the modal call returns.
 */
using System;
using ocean.common;
using ocean.models;
using java.lang;
using elmevio.ui.appLogic.layouts;
using elmevio.ui.appLogic.mgrs.types;
using elmevio.ui.framework;
using elmevio.ui.framework.types;
using elmevio.ui.lang;
using elmevio.ui.appLogic.helpers;
using elmevio.ui.compLib.@base;
using elmevio.ui.compLib.types;
using elmevio.registration.types;


namespace elmevio.ui.appLogic.mgrs
{
	/// <summary>
	/// Modal About dialog: logo at top, text in the centre, OK button at the bottom right.
	/// </summary>
	public class AboutDialog
	{
		private readonly elmevio.ui.framework.CompHandle mainPanel;
		private readonly elmevio.ui.compLib.@base.DialogHandle dialog;
		private readonly elmevio.ui.compLib.@base.CompsFactory cFactory;
		private readonly Dictionary dictionary;
		private readonly elmevio.ui.framework.CompHandle okButton;
		/// <summary>
		/// Shared by the dialog and OkProc, so both the window close and the OK button follow the
		/// same decision.
		/// </summary>
		private readonly CloseHandler closeHandler;
		private readonly AboutDesc data;

		private AboutDialog(elmevio.ui.compLib.@base.CompsFactory cFactory, AboutDesc data, Dictionary dictionary)
		{
			this.data = data;
			this.cFactory = cFactory;
			this.dictionary = dictionary;
			// The OK button must exist before the main panel is built, because the button panel
			// adds it.
			this.okButton = getOkButton();
			this.mainPanel = this.getMainPanel();
			this.dialog = cFactory.createDialog(dictionary.getAboutTitle());
			this.closeHandler = new MyCloseHandler(this);
			this.dialog.setCloseHandler(closeHandler);
			// The OK button is the default button, so Enter closes the dialog.
			this.dialog.setCompWithDefaultButton(mainPanel.getComp(), okButton.getComp(), null);
		}

		private elmevio.ui.framework.CompHandle getMainPanel()
		{
			// Each of the three panels goes into its own grid cell: image at the top, text in the
			// centre, buttons at the bottom.
			elmevio.ui.framework.Panel p = FrameworkCreator.createPanel(new GridLayout());
			p.add(this.getImagePanel(), GridLayout.createLocation(GridLocation.createTop()));
			p.add(this.getTextPanel(), GridLayout.createLocation(GridLocation.createCenter()));
			p.add(this.getButtonPanel(), GridLayout.createLocation(GridLocation.createBottom()));
			return p.getHandle();
		}

		private elmevio.ui.framework.CompHandle getButtonPanel()
		{
			// Gives a margin of 12 on every side around the button row.
			Insets insets = Insets.create(12, 12, 12, 12);
			elmevio.ui.framework.Panel p = FrameworkCreator.createPanelWithInsets(insets, new GridLayout());
			elmevio.ui.framework.Panel buttonPanel = FrameworkCreator.createPanel(new ButtonsLayout(false));
			CompsHelper.addToPanel(buttonPanel, okButton);
			// Placing the button panel in the right cell keeps OK at the right edge of the row.
			p.add(buttonPanel.getHandle(), GridLayout.createLocation(GridLocation.createRight()));
			return p.getHandle();
		}

		private elmevio.ui.framework.CompHandle getTextPanel()
		{
			// One column, so each added label becomes its own row in the order added.
			elmevio.ui.framework.Panel p = FrameworkCreator.createHeader(new TableLayout(1));
			p.add(cFactory.createTextLabel(new ConstModel(data.getAppname())), ImmOption.createNone());
			// Blank labels act as spacer rows in the single-column table.
			p.add(cFactory.createTextLabel(new ConstModel(" ")), ImmOption.createNone());
			p.add(cFactory.createTextLabel(new ConstModel(data.getVersion())), ImmOption.createNone());
			p.add(cFactory.createTextLabel(new ConstModel(data.getBuild())), ImmOption.createNone());
			createRegInfo(p);
			p.add(cFactory.createTextLabel(new ConstModel(data.getCopyright())), ImmOption.createNone());
			p.add(cFactory.createTextLabel(new ConstModel(data.getVisit())), ImmOption.createNone());
			p.add(cFactory.createTextLabel(new ConstModel(" ")), ImmOption.createNone());
			return p.getHandle();
		}

		/// <summary>
		/// Adds zero or more rows to the given panel, depending on the registration state.
		/// </summary>
		private void createRegInfo(elmevio.ui.framework.Panel panel)
		{
			elmevio.ui.appLogic.mgrs.types.RegistrationData regData = data.getRegistrationData();
			// A registration error is shown the same way as an unregistered copy.
			if (regData.isError())
			{
				panel.add(cFactory.createTextLabel(dictionary.getUnregisteredVersion()), ImmOption.createNone());
			}
			else
			{
				if (regData.isUnregistered())
				{
					panel.add(cFactory.createTextLabel(dictionary.getUnregisteredVersion()), ImmOption.createNone());
				}
				else
				{
					if (regData.isRegistered())
					{
						elmevio.registration.types.RegisteredData registered = regData.asRegistered();
						// The helper adds the registration key rows directly to the text panel.
						RegistrationUIHelper.getRegistrationKeysInfo(panel, cFactory, registered, dictionary);
					}
					else if (!regData.isNoNeedToRegister())
					{
						// A no-need-to-register state adds no row at all; any state that is none
						// of the four checked ones throws.
						throw Err.errM(regData);
					}
				}
			}
		}

		private elmevio.ui.framework.CompHandle getImagePanel()
		{
			// The logo image comes from the description and sits alone in its own panel.
			elmevio.ui.framework.CompHandle logo = cFactory.createImage(data.getLogoImg());
			elmevio.ui.framework.Panel p = FrameworkCreator.createPanel(new ButtonsLayout(true));
			CompsHelper.addToPanel(p, logo);
			return p.getHandle();
		}

		private elmevio.ui.framework.CompHandle getOkButton()
		{
			// OkProc reads the owner's fields only when it runs, so it works even though
			// closeHandler and dialog are assigned after this button is built.
			Proc okProc = new OkProc(this);
			// Always enabled, with no image or shortcut.
			elmevio.ui.compLib.@base.Action okAction = new elmevio.ui.compLib.@base.Action(okProc, elmevio.ui.framework.types.ImageOption.createNone(), Shortcut.createNone(), dictionary.getOk(), new ConstModel(java.lang.Boolean.TRUE), null);
			return CompsHelper.createButton(cFactory, okAction);
		}


		public static void show(ParentComp parentComp, elmevio.ui.compLib.@base.CompsFactory cFactory, AboutDesc data, Dictionary dictionary)
		{
			// Every call builds a new dialog and blocks until the user closes it.
			AboutDialog mgr = new AboutDialog(cFactory, data, dictionary);
			mgr.showModal(parentComp);
		}

		private void showModal(ParentComp parentComp)
		{
			// Blocks until the dialog closes; the panel is disposed only afterwards, and a new
			// dialog is built for each showing.
			dialog.showModal(parentComp, true);
			mainPanel.dispose();
		}

		private class MyCloseHandler : CloseHandler
		{
			private AboutDialog owner;

			/// <summary>
			/// Always allows closing, so OK always closes the dialog.
			/// </summary>
			public virtual bool close()
			{
				bool ret0;
				ret0 = true;
				return ret0;
			}

			internal MyCloseHandler(AboutDialog owner) : base()
			{
				this.owner = owner;
			}
		}

		public class OkProc : Proc
		{
			private AboutDialog owner;

			public virtual void run()
			{
				// The dialog closes only if the handler allows it; with MyCloseHandler that is
				// always the case.
				if (owner.closeHandler.close())
				{
					owner.dialog.close();
				}
			}

			public OkProc(AboutDialog owner) : base()
			{
				this.owner = owner;
			}
		}
	}
}
