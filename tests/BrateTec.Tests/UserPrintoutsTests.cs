/*
 * Builds a temporary folder with en/klient/lista holding one .grs file, makes that folder the
 * current one, and opens RepForm through its non-public constructor over an English client-list
 * PreviewContext. Reflection then reads the form's private members to check two things: the user
 * printouts node lists that one file, and selecting it gives back the file's bytes. The finally
 * block restores the previous current folder and removes the temporary one, even when an assertion
 * fails.
 */
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using BrateTec.ds;
using Xunit;

namespace BrateTec.Tests
{
	/// <summary>
	/// The printouts dialog (RepForm) of the English client list, as ClientList opens it: the
	/// user's printouts are the .grs files in en/klient/lista under the current folder.
	/// </summary>
	public class UserPrintoutsTests
	{
		/// <summary>
		/// Returns the value of a non-public instance field with this name; if there is no such
		/// field, it invokes the non-public method of that name with the given arguments. A name
		/// that is neither a field nor a method ends in an exception.
		/// </summary>
		private static object member(RepForm form, string name, params object[] args)
		{
			BindingFlags flags = BindingFlags.Instance | BindingFlags.NonPublic;
			FieldInfo field = typeof(RepForm).GetField(name, flags);
			return field != null ? field.GetValue(form) : typeof(RepForm).GetMethod(name, flags).Invoke(form, args);
		}

		[Fact]
		public void PrintoutSavedInTheListsFolderIsListedAndRead()
		{
			string dir = Path.Combine(Path.GetTempPath(), "bratetec-" + System.Guid.NewGuid());
			string old = Directory.GetCurrentDirectory();
			Directory.CreateDirectory(Path.Combine(dir, "en", "klient", "lista"));
			File.WriteAllBytes(Path.Combine(dir, "en", "klient", "lista", "My clients B.grs"), BuildInRep.CTS_LIST_GRS_EN[0]);
			// The folder becomes current only after the file exists, because the form looks for
			// user printouts relative to the current folder.
			Directory.SetCurrentDirectory(dir);
			try
			{
				PreviewContext ctx = new PreviewContext(DataSet.createDataSet(Path.Combine(dir, "ds_en.xml"), "en"), BuildInRep.CTS_LIST_GRS_EN,
					BuildInRep.CTS_LIST_GRS_EN_NAMES, BuildInRep.CTS_LIST_INIT_GRS_EN, RepParams.EMPTY, Config_en.CLIENT_LIST_PATH, "en");
				RepForm form = (RepForm)typeof(RepForm).GetConstructor(BindingFlags.Instance | BindingFlags.NonPublic, null,
					new System.Type[] { typeof(PreviewContext), typeof(string) }, null).Invoke(new object[] { ctx, "en" });
				TreeNode user = (TreeNode)member(form, "userNode");
				Assert.Single(user.Nodes);
				// The node shows the file name without its .grs extension.
				Assert.Equal("My clients B", user.Nodes[0].Text);
				((TreeView)member(form, "tree")).SelectedNode = user.Nodes[0];
				Assert.Equal(BuildInRep.CTS_LIST_GRS_EN[0], (byte[])member(form, "tryGetSelectedGRS"));
				form.Dispose();
			}
			finally
			{
				// The old current folder is restored before the delete, so the temporary folder is
				// no longer in use as the current one.
				Directory.SetCurrentDirectory(old);
				Directory.Delete(dir, true);
			}
		}
	}
}
