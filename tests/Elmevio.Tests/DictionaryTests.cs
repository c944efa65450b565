using System.Reflection;
using Xunit;
using ocean.common;
using ocean.models;
using elmevio.logic.intf.types;
using elmevio.ui.appLogic.helpers;
using elmevio.ui.lang;
using elmevio.ui.appLogic.mgrs;

namespace Elmevio.Tests
{
	/// <summary>
	/// The designer's UI texts: a Dictionary over a language model, built as UIIntf builds it,
	/// and the texts following a language switch.
	/// </summary>
	public class DictionaryTests
	{
		private class Now : ProcDispatcher
		{
			public void postProc(Proc proc)
			{
				proc.run();
			}
		}

		private class Count : Proc
		{
			public int runs;

			public void run()
			{
				runs++;
			}
		}

		[Theory]
		[InlineData("pl", "Anuluj")]
		[InlineData("de", "Abbrechen")]
		[InlineData("en", "Cancel")]
		public void TextsFollowTheLanguageModel(string langName, string cancel)
		{
			SimpleModel langModel = new SimpleModel(new Lang(langName));
			Dictionary dictionary = new Dictionary(langModel.getModel());
			Model cancelM = dictionary.getCancel();
			Model version = dictionary.getAboutVersion(new ConstModel("7.1"));
			Assert.Equal(cancel, cancelM.get());
			Assert.Contains("7.1", (string)version.get());
			Assert.DoesNotContain("{0}", (string)version.get());

			Count count = new Count();
			cancelM.addListener(new Now(), count);
			string other = langName == "en" ? "de" : "en";
			langModel.set(new Lang(other));
			Assert.Equal(1, count.runs);
			Assert.NotEqual(cancel, cancelM.get());
			Assert.Equal(new Dictionary(new SimpleModel(new Lang(other)).getModel()).getCancel().get(), cancelM.get());
		}

		/// <summary>
		/// A key without a text in one table throws when its caption is shown.
		/// </summary>
		[Fact]
		public void EveryKeyHasATextInEveryLanguage()
		{
			FieldInfo[] keys = typeof(ocean.dictionary.DictionaryInterface).GetFields();
			Assert.True(keys.Length > 1900);
			foreach (Lang lang in Lang.getLangs())
				foreach (FieldInfo key in keys)
					Assert.False(string.IsNullOrEmpty(DictionaryM.getText(lang.getName(), (string)key.GetValue(null))),
						lang.getName() + " " + key.Name);
		}

		/// <summary>
		/// The status bar's database state: the chosen option's text, in the current language.
		/// </summary>
		[Fact]
		public void OptionTextFollowsChoiceAndLanguage()
		{
			SimpleModel langModel = new SimpleModel(Lang.createPl());
			Dictionary dictionary = new Dictionary(langModel.getModel());
			DictionaryOptionM option = new DictionaryOptionM(new Model[] { dictionary.getOddlOffline(), dictionary.getRetrieveOddlError() });
			Count count = new Count();
			option.addListener(new Now(), count);
			Assert.Equal(DictionaryM.getText("pl", "ODDL_OFFLINE"), option.get());
			option.setOption(1);
			Assert.Equal(1, count.runs);
			Assert.Equal(DictionaryM.getText("pl", "RETRIEVE_ODDL_ERROR"), option.get());
			langModel.set(Lang.createEn());
			Assert.True(count.runs > 1);
			Assert.Equal(DictionaryM.getText("en", "RETRIEVE_ODDL_ERROR"), option.get());
		}

		/// <summary>
		/// An expression's error as the filter, the sort order and the expression editor show it:
		/// a value list expression expected and one not allowed are told apart.
		/// </summary>
		[Fact]
		public void DomainExpressionErrorsAreToldApart()
		{
			Dictionary dictionary = new Dictionary(new SimpleModel(Lang.createEn()).getModel());
			Assert.Equal(DictionaryM.getText("en", "PARSE_ERR_EXPECT_DOMAIN_EXPR"), ExprErrorHelper.getErrorDesc(
				ExprErrorType.createParseError(ExprParseErrorType.createExpectDomainExpr()), dictionary));
			Assert.Equal(DictionaryM.getText("en", "PARSE_ERR_NOT_EXPECT_DOMAIN_EXPR"), ExprErrorHelper.getErrorDesc(
				ExprErrorType.createParseError(ExprParseErrorType.createNotExpectDomainExpr()), dictionary));
		}

		/// <summary>
		/// A relation's friendly name finds its links; a trailing star asks them to iterate.
		/// </summary>
		[Fact]
		public void FriendlyLinkNameFindsItsRelation()
		{
			elmevio.ufn.intf.types.UFNames names = elmevio.ufn.helpers.UFNHelpers.EMPTY_UFNAMES;
			names = names.setRel(elmevio.ufn.impl.UFNCollections.setRelUFName(names.getRel(), elmevio.odl.intf.types.erschema.RelRef.create("R"), "Items", null));
			elmevio.ufn.intf.types.RelLinks links = elmevio.ufn.impl.UFNImplHelpers.tryGetLinksFromUFName("Items", names);
			Assert.NotNull(links);
			Assert.Equal("R", links.get(0).getRelRef().getRelName());
			Assert.False(links.get(0).getIterate());
			links = elmevio.ufn.impl.UFNImplHelpers.tryGetLinksFromUFName("Items*", names);
			Assert.NotNull(links);
			Assert.True(links.get(0).getIterate());
		}
	}
}
