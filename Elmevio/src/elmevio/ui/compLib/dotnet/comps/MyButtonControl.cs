namespace elmevio.ui.compLib.dotnet.comps
{
	using elmevio.ui.framework;
	using elmevio.ui.compLib.dotnet.helpers;
	using System.Windows.Forms;
	
	internal class MyButtonControl:Control, IButtonControl
	{
		private delegate MyButtonControl Create();
		public static MyButtonControl create()
		{
			return (MyButtonControl)UIThread.postDlg(new MyButtonControl.Create(invokeCreate),
				new object[0]);
		}
		private static MyButtonControl invokeCreate()
		{
			return new MyButtonControl();
		}

		private MyButtonControl():base()
		{
			//HACK for sdk, to prevent flickering when painting text
			//It doesn't display properly if you put it at bottom.
			SetStyle(ControlStyles.UserPaint,true);
			// Together with UserPaint and AllPaintingInWmPaint, double buffering avoids flicker
			// when the text is redrawn.
			SetStyle(ControlStyles.DoubleBuffer,true);
			SetStyle(ControlStyles.AllPaintingInWmPaint,true);
			CompHelper.initControl(this);
		}

		/// <summary>
		/// The IButtonControl members are empty stubs. The button never closes a dialog, and
		/// PerformClick does nothing.
		/// </summary>
		public DialogResult DialogResult
		{
			get
			{
				return DialogResult.None;
			}

			set
			{}
		}
		
		public void NotifyDefault(bool value)
		{}

		public void PerformClick()
		{}

		protected override bool IsInputKey(Keys	keyData)
		{
			// Returning true keeps Enter, Space and Escape from being taken as dialog or
			// navigation keys, so KeyDown and KeyUp get them.
			if(keyData.Equals(Keys.Enter)||keyData.Equals(Keys.Space)||keyData.Equals(Keys
				.Escape))
			{
				//want the button itself to handle these keys
				return true;
			}
			return base.IsInputKey(keyData);
		}
	}
}
