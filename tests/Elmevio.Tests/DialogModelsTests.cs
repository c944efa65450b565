using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Xunit;
using com.dalnerix.elmevio.api.v1sdk.dotnet;
using elmevio.logic.intf.appliers;
using elmevio.logic.intf.types;
using elmevio.reportschema.@base;
using elmevio.ui.appLogic.appargs.types;
using elmevio.ui.appLogic.helpers;
using elmevio.ui.appLogic.intf;
using elmevio.ui.appLogic.main;
using elmevio.ui.appLogic.mgrs;
using elmevio.ui.compLib.@base;
using elmevio.ui.compLib.types;
using elmevio.ui.framework;
using elmevio.ui.host.dotnet.fileop;
using elmevio.ui.host.dotnet.intf.helpers;
using elmevio.ui.lang;
using ocean.models;
using MyButton = elmevio.ui.compLib.dotnet.comps.Button.MyButton;
using FontDialog = elmevio.ui.appLogic.mgrs.FontDialog;

namespace Elmevio.Tests
{
	/// <summary>
	/// The designer's dialogs and insert actions over a report of its own (BrateTec's client list)
	/// on an XML source, through the managers AppComp builds, as far as they run without a screen.
	/// </summary>
	public class DialogModelsTests : IDisposable
	{
		private const string XML = "<XMLDataSource>" +
			"<Klient id=\"1\" imie=\"Anna\" nazwisko=\"Zielinska\" ulica=\"a\" nrDomu=\"1\" nrLokalu=\"1\" miasto=\"Krakow\" kodPocztowy=\"1\" nip=\"111\"/>" +
			"<Klient id=\"2\" imie=\"Bogdan\" nazwisko=\"Adamski\" ulica=\"b\" nrDomu=\"2\" nrLokalu=\"2\" miasto=\"Gdansk\" kodPocztowy=\"2\" nip=\"222\"/>" +
			"</XMLDataSource>";

		private readonly string xml = Path.GetTempFileName();
		private FrameHandle frame;

		public void Dispose()
		{
			if (frame != null)
			{
				frame.dispose();
			}
			File.Delete(xml);
		}

		/// <summary>The designer on the XML source with the client list open (DesignerApp).</summary>
		private AppComp openClientList()
		{
			File.WriteAllText(xml, XML);
			return DesignerApp.openClientList(xml, new FileOperationsHandlerImpl(new ErrorFuncImpl()), out frame);
		}

		private static string content(AppComp app)
		{
			return ((ExtLogic)app.getLogicM().get()).getLogicOption().asLogic().getRs().getContent().ToString();
		}

		/// <summary>
		/// The report logic checks the caret against the report without data, where a detail row
		/// has no record of its own (List › Avoid breaking rows, Sort, Group by).
		/// </summary>
		[Fact]
		public void AvoidBreakingRowsFromADetailRow()
		{
			AppComp app = openClientList();
			app.getIterManipMgr().avoidBreakingGridRows.handler.run();
			Assert.True(DesignerApp.settled(() => content(app).Contains("avoidBreakingRows=true")));
		}

		[Fact]
		public void RowNumberGoesIntoTheCell()
		{
			AppComp app = openClientList();
			app.getIterManipMgr().insertRowNumberAction.handler.run();
			Assert.True(DesignerApp.settled(() => content(app).Contains("exprWithId({id=row")));
		}

		/// <summary>
		/// Today goes in as a datetime constant in the form the data reads, not as a short date.
		/// </summary>
		[Fact]
		public void DateGoesInAsTheDataReadsIt()
		{
			AppComp app = openClientList();
			app.getLogicMgr().insertCurrentDateAction.handler.run();
			Assert.True(DesignerApp.settled(() => content(app).Contains("value=" + DateTime.Now.ToString("yyyy-MM-dd") + ", type=datetime")));
		}

		[Fact]
		public void InsertRowOnlyInATable()
		{
			AppComp app = openClientList();
			Assert.True(DesignerApp.settled(() => ((ExtLogic)app.getLogicM().get()).getLogicOption().asLogic().getState().getActionsEnabled().getIsGrid()));
			Assert.False(((java.lang.Boolean)app.getLogicMgr().insertRowAction.enabled.get()).booleanValue());
		}

		/// <summary>
		/// Format › Borders: the colour control shows the configured user colours.
		/// </summary>
		[Fact]
		public void BorderColourControlTakesTheUserColours()
		{
			AppComp app = openClientList();
			Assert.NotNull(app.getBorderMgr().createColorControl(120));
		}

		/// <summary>
		/// A colour box whose default caption changes gives it to its chooser's default label, and
		/// the chooser's "More colors" label stays as it was. The box's queue runs on this thread.
		/// </summary>
		[Fact]
		public void ColourBoxPassesANewDefaultCaptionToItsChooser()
		{
			AppComp app = openClientList();
			SimpleModel caption = new SimpleModel("Automatic");
			elmevio.ui.compLib.types.RGBColors colors = ColorHelper.getBaseRGBColors();
			CompHandle box = app.getCFactory().createColorSel(app.getParentComp(),
				new ConstModel(ColorChooserContent.create(ChoosedColor.createDefault(), colors)), new SimpleModel(null).getSetter(),
				CompsHelper.MODEL_TRUE, RGBColorOption.createNone(), colors, CompsHelper.EMPTY_PROC, caption.getModel(), app.getDictionary(), 100);
			Func<object, string, object> field = (o, name) => o.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(o);
			Control combo = (Control)field(box, "control");
			combo.CreateControl();
			object chooser = field(field(combo, "parent"), "colorChooser");
			string moreColors = ((CCLabel)field(chooser, "moreColorsLabel")).getText();
			caption.set("None");
			Assert.True(DesignerApp.settled(() => { Application.DoEvents(); return ((CCLabel)field(chooser, "defaultLabel")).getText() == "None"; }));
			Assert.Equal(moreColors, ((CCLabel)field(chooser, "moreColorsLabel")).getText());
			box.dispose();
		}

		/// <summary>
		/// Format › Font: the page's combo boxes and check boxes start from the caret's font, and
		/// the font comes back as it was when nothing is changed.
		/// </summary>
		[Fact]
		public void FontPageStartsFromTheCaretsFont()
		{
			AppComp app = openClientList();
			FontOption font = ((ELStyle)app.getStyleM().get()).getFont();
			FontDialog dialog = new FontDialog(app.getParentComp(), app.getCFactory(), app.getGFactory(),
				new ConstModel(app.getFontsMetrics().getFonts()), font, app.getDictionary(), app.getUserColorM(), app.getConfigMM());
			Assert.Equal(font, dialog.getResult());
		}

		/// <summary>
		/// Edit › Find reaches a value that ends its cell's paragraph.
		/// </summary>
		[Fact]
		public void FindReachesTheLastWordOfAParagraph()
		{
			AppComp app = openClientList();
			Assert.True(DesignerApp.settled(() => app.getFunctions().getSearchFunc().tryIsFound("Gdansk", true, true, true).booleanValue()));
		}

		/// <summary>
		/// Tools › Parameters, a new parameter made a list of values: Add selects the new item, so
		/// the value typed next goes into it and not into the item before it.
		/// </summary>
		[Fact]
		public void ValueListAddSelectsTheNewItem()
		{
			AppComp app = openClientList();
			ListBox values = null;
			using (Timer timer = new Timer())
			{
				timer.Tick += delegate {
					foreach (Form f in Application.OpenForms)
					{
						Control isList = LinkWizardTests.find(f, c => c is CheckBox && c.Text == "List of values" && !((CheckBox)c).Checked);
						Control next = LinkWizardTests.find(f, c => c is MyButton && c.Text == "Next >" && c.Enabled);
						Control add = LinkWizardTests.find(f, c => c is MyButton && c.Text == "Add" && c.Enabled);
						if (isList != null)
							typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(isList, new object[] { EventArgs.Empty });
						else if (next != null)
							((MyButton)next).PerformAction();
						else if (add != null && values == null)
						{
							((MyButton)add).PerformAction();
							values = (ListBox)LinkWizardTests.find(f, c => c is ListBox);
						}
						else if (values != null && add != null)
						{
							timer.Stop();
							f.Close();
						}
						else
							continue;
						return;
					}
				};
				timer.Start();
				app.getOddlParamsMgr().doShowParamsDialog(null, null);
			}
			Assert.Equal(2, values.Items.Count);
			Assert.Equal(1, values.SelectedIndex);
		}

		/// <summary>
		/// Tools › Parameters on the client card, its entity parameter Client renamed to Customer and
		/// then given a value with Set value: the prompt asks for Customer, and OK keeps the value
		/// chosen there under the new name.
		/// </summary>
		[Fact]
		public void RenamedEntityParameterKeepsTheValueSetForIt()
		{
			File.WriteAllText(xml, XML);
			AppComp app = DesignerApp.create(Helpers.createDataSource(DBConnection.createXMLDataSource(xml,
				DesignerApp.repoFile("BrateTec/reports/ds.xsd")).getServer()), new FileOperationsHandlerImpl(new ErrorFuncImpl()), out frame);
			app.openDocuments(ArgsOpenDoc.create(ArgsOpenUfn.createNone(),
				ArgsOpenGrs.createFile(DesignerApp.repoFile("BrateTec/reports/en/klient_edycja/Client card.grs")), null));
			Assert.True(DesignerApp.settled(() => ((ExtLogic)app.getLogicM().get()).getLogicOption().isLogic()));
			bool valueSet = false;
			int ticks = 0;
			using (Timer timer = new Timer())
			{
				timer.Tick += delegate {
					ticks++;
					foreach (Form f in Application.OpenForms)
					{
						Control name = LinkWizardTests.find(f, c => c is TextBox && c.Text == "Client");
						ComboBox keys = (ComboBox)LinkWizardTests.find(f, c => c is ComboBox && ((ComboBox)c).Items.Count == 3);
						Control ok = LinkWizardTests.find(f, c => c is MyButton && c.Text == "OK");
						Control cancel = LinkWizardTests.find(f, c => c is MyButton && c.Text == "Cancel");
						if (name != null)
						{
							name.Text = "Customer";
							Control set = LinkWizardTests.find(f, c => c is MyButton && c.Text == "Set value");
							f.BeginInvoke(new MethodInvoker(((MyButton)set).PerformAction));
						}
						else if (keys != null)
						{
							keys.SelectedIndex = 2;
							typeof(ComboBox).GetMethod("OnSelectionChangeCommitted", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(keys, new object[] { EventArgs.Empty });
							((MyButton)ok).PerformAction();
							valueSet = true;
						}
						else if (valueSet && ok != null && Application.OpenForms.Count == 2)
						{
							timer.Stop();
							((MyButton)ok).PerformAction();
						}
						else if (ticks > 100 && cancel != null)
						{
							timer.Stop();
							((MyButton)cancel).PerformAction();
						}
						else
							continue;
						return;
					}
				};
				timer.Start();
				app.getOddlParamsMgr().doShowParamsDialog(null, ODDLParamKey.createEntity("Client"));
			}
			Assert.True(DesignerApp.settled(() => ((DocumentOption)app.getDocM().get()).tryGetDocument().getQueryArgs().ToString()
				.Contains("{name=Customer, value=value([2])}")));
		}

		[Fact]
		public void LengthsUseTheDecimalPoint()
		{
			Dictionary dictionary = new Dictionary(new SimpleModel(Lang.createEn()).getModel());
			char dp = DictHelper.decimalPoint(dictionary);
			Assert.Equal("1.25 cm", LengthInterpreter.print(LengthHelper.createMm(12.5), dp));
			Assert.Equal(0.05, LengthHelper.calcCm(LengthInterpreter.tryParse("0.05 cm", dp)), 6);
		}
	}
}
