/*
 * Wraps a color chooser state machine from ColorChooserFactory in a WinForms control. Key presses,
 * mouse input and the public setters each become a ColorChooserCmd, and doInvoke passes it with
 * lastState to intf.invoke. The returned state replaces lastState, and the external commands
 * emitted along the way are applied in order. Those commands can hand an accepted value to the
 * setter, replace the draw commands and repaint, close through the handler, or open the system
 * ColorDialog, whose outcome goes back in as another command. Painting only reads cmds, which
 * redraw commands replace.
 */
namespace elmevio.ui.compLib.dotnet.comps {

	using System;
	using elmevio.ui.compLib.types;
	using System.Windows.Forms;
    using System.Drawing;
	using elmevio.ui.compLib.@base.comps.colorChooser.intf;
	using elmevio.ui.compLib.@base.comps.colorChooser.factory;
	using elmevio.logic.intf;
	using elmevio.ui.framework;
	using elmevio.ui.lang;
    
    using ocean.common;
    using Size = System.Drawing.Size;

	public class ColorChooser : Control {

        /// <summary>
        /// Draws whatever draw command list cmds currently holds. Until the first redraw command
        /// arrives, that is the initial list built in the constructor.
        /// </summary>
        private void doPaint(object sender, PaintEventArgs e) {
            helpers.Painter.paint(e.Graphics, cmds, fontMS);
        }

		/// <summary>
		/// Takes the initial state and draw commands from the factory before the event handlers are
		/// attached, so lastState and cmds are already set when any event arrives. The control's
		/// size comes from the size stored in that state.
		/// </summary>
		public ColorChooser(ParentComp pc, ColorChooserContent content, ocean.common.ArgProc invoker, RGBColors baseColors, FontMS fontMS, int colorsInColumn, RGBColorOption defaultColor, CCLabel defaultColorLabel, CCLabel moreColorsLabel, ColorChooserHandler handler, Dictionary dictionary, RGBAColor selColor) {
			parentComp = pc;
			this.dictionary = dictionary;
			this.defaultLabel = defaultColorLabel;
			this.moreColorsLabel = moreColorsLabel;
			this.fontMS = fontMS;
			setter = invoker;
			intf = ColorChooserFactory.createColorChooserImpl(fontMS);
			this.handler = handler;
			ColorChooserInitialState iS = ColorChooserFactory.createInitialState( content, colorsInColumn , baseColors, defaultColor, defaultColorLabel, moreColorsLabel, fontMS, selColor);
			lastState = iS.getState();
			cmds = iS.getDrawCmds();
			Size = new Size(lastState.getSize().getW(), lastState.getSize().getH());
			// UserPaint together with AllPaintingInWmPaint makes the Paint handler responsible for
			// the whole surface.
			SetStyle(ControlStyles.UserPaint | ControlStyles.DoubleBuffer | ControlStyles.AllPaintingInWmPaint, true); // double buffer
			Paint += new PaintEventHandler(doPaint);
			MouseDown += new MouseEventHandler(mouseDown);
			MouseMove += new MouseEventHandler(mouseMove);
			KeyDown += new KeyEventHandler(keyDown);
			CreateControl();
		}

		/// <summary>
		/// Every case in the goto chain falls through to the break, so Tab, the arrow keys, Enter,
		/// Escape and Backspace return true. They then arrive in keyDown instead of being taken for
		/// focus moves or dialog buttons. keyData includes modifiers, so Shift+Tab matches no case
		/// and goes to the base.
		/// </summary>
		protected override bool IsInputKey(Keys keyData) {
			bool returnValue = true;
			switch (keyData) {
				case Keys.Tab:
					goto case Keys.Left;
				case Keys.Left:
					goto case Keys.Right;
				case Keys.Right:
					goto case Keys.Up;
				case Keys.Up:
					goto case Keys.Down;
				case Keys.Down:
					goto case Keys.Enter;
				case Keys.Enter:
					goto case Keys.Escape;
				case Keys.Escape:
					goto case Keys.Back;
				case Keys.Back:
					break;
				default:
					returnValue = base.IsInputKey(keyData);
					break;
			}
			
			return returnValue;
		}

		/// <summary>
		/// Maps ten keys to special-key events whose three modifier flags are always false. KeyCode
		/// drops modifiers, so Shift+Up is sent as plain Up. Any other key returns without reaching
		/// the state machine.
		/// </summary>
		private void keyDown(object sender, KeyEventArgs ex) {
			ColorChooserCmd cmd;
			if (ex.KeyCode.Equals(Keys.Up)) {
				KeyboardEvent keyboardEvent = KeyboardEvent.createSpecial(ELSpecialKey.create(false, false, false, SpecialKey.createUp()));
				cmd = ColorChooserCmd.createKeyboardEvent(keyboardEvent);
			} else if (ex.KeyCode.Equals(Keys.Down)) {
				KeyboardEvent keyboardEvent = KeyboardEvent.createSpecial(ELSpecialKey.create(false, false, false, SpecialKey.createDown()));
				cmd = ColorChooserCmd.createKeyboardEvent(keyboardEvent);
			} else if (ex.KeyCode.Equals(Keys.Left)) {
				KeyboardEvent keyboardEvent = KeyboardEvent.createSpecial(ELSpecialKey.create(false, false, false, SpecialKey.createLeft()));
				cmd = ColorChooserCmd.createKeyboardEvent(keyboardEvent);
			} else if (ex.KeyCode.Equals(Keys.Right)) {
				KeyboardEvent keyboardEvent = KeyboardEvent.createSpecial(ELSpecialKey.create(false, false, false, SpecialKey.createRight()));
				cmd = ColorChooserCmd.createKeyboardEvent(keyboardEvent);
			} else if (ex.KeyCode.Equals(Keys.Home)) {
				KeyboardEvent keyboardEvent = KeyboardEvent.createSpecial(ELSpecialKey.create(false, false, false, SpecialKey.createHome()));
				cmd = ColorChooserCmd.createKeyboardEvent(keyboardEvent);
			} else if (ex.KeyCode.Equals(Keys.End)) {
				KeyboardEvent keyboardEvent = KeyboardEvent.createSpecial(ELSpecialKey.create(false, false, false, SpecialKey.createEnd()));
				cmd = ColorChooserCmd.createKeyboardEvent(keyboardEvent);
			} else if (ex.KeyCode.Equals(Keys.Tab)) {
				KeyboardEvent keyboardEvent = KeyboardEvent.createSpecial(ELSpecialKey.create(false, false, false, SpecialKey.createTab()));
				cmd = ColorChooserCmd.createKeyboardEvent(keyboardEvent);
			} else if (ex.KeyCode.Equals(Keys.Back)) {
				KeyboardEvent keyboardEvent = KeyboardEvent.createSpecial(ELSpecialKey.create(false, false, false, SpecialKey.createBackspace()));
				cmd = ColorChooserCmd.createKeyboardEvent(keyboardEvent);
			} else if (ex.KeyCode.Equals(Keys.Enter)) {
				KeyboardEvent keyboardEvent = KeyboardEvent.createSpecial(ELSpecialKey.create(false, false, false, SpecialKey.createEnter()));
				cmd = ColorChooserCmd.createKeyboardEvent(keyboardEvent);
			} else if (ex.KeyCode.Equals(Keys.Escape)) {
				KeyboardEvent keyboardEvent = KeyboardEvent.createSpecial(ELSpecialKey.create(false, false, false, SpecialKey.createEsc()));
				cmd = ColorChooserCmd.createKeyboardEvent(keyboardEvent);
			} else {
				return;
			}

			doInvoke(cmd);
		}
		/// <summary>
		/// Left and right buttons become left and right click gestures. The position is in client
		/// coordinates.
		/// </summary>
		private void mouseDown(object sender, MouseEventArgs e) {
			System.Drawing.Point sP = new System.Drawing.Point(e.X, e.Y);
			MouseGesture gesture = null;
			if (e.Button == MouseButtons.Left) {
				gesture = MouseGesture.createLeftClick();
			} else if (e.Button == MouseButtons.Right) {
				gesture = MouseGesture.createRightClick();
			}
			elmevio.ui.compLib.types.MouseEvent mouseEvent = MouseEvent.create(false, false, false, gesture, elmevio.ui.compLib.types.Point.create(sP.X, sP.Y));
			ColorChooserCmd cmd = ColorChooserCmd.createMouseEvent(mouseEvent);
			doInvoke(cmd);

		}
		/// <summary>
		/// Every pointer move is forwarded, whether or not a button is held, so the state machine
		/// always knows the current position.
		/// </summary>
		private void mouseMove(object sender, MouseEventArgs e) {
			int x = e.X;
			int y = e.Y;
			elmevio.ui.compLib.types.Point p = elmevio.ui.compLib.types.Point.create(x, y);
			elmevio.ui.compLib.types.MouseEvent mouseEvent = MouseEvent.create(false, false, false, MouseGesture.createMove(), p);
			ColorChooserCmd cmd2 = ColorChooserCmd.createMouseEvent(mouseEvent);
			doInvoke(cmd2);
		}
		
		/// <summary>
		/// Receives each accepted value emitted by the state machine; see applyExternal.
		/// </summary>
		private readonly ocean.common.ArgProc setter;
		/// <summary>
		/// Uses a fresh collector for each call. lastState is replaced before the externals are
		/// applied, because applying them can call doInvoke again through the more-colors dialog,
		/// and that nested call has to start from the new state.
		/// </summary>
		private void doInvoke(ColorChooserCmd cmd) {
			ExternalCmd cmds = new ExternalCmd();
			lastState = intf.invoke(lastState, cmd, ColorChooserExternalCmd.MMConv.asIntf(cmds));
			elmevio.ui.compLib.types.ColorChooserExternalCmds result = cmds.getResult();
			applyExternal(result);
		}

		/// <summary>
		/// The set-labels command carries both labels, so each setter stores its own label first
		/// and then sends the current pair.
		/// </summary>
		public void setDefaultLabel(CCLabel defaultLabel) {
			this.defaultLabel = defaultLabel;
			doInvoke(ColorChooserCmd.createSetLabels(CCLabels.create(defaultLabel, moreColorsLabel)));
		}

		public void setMoreColorsLabel(CCLabel moreColorsLabel) {
			this.moreColorsLabel = moreColorsLabel;
			doInvoke(ColorChooserCmd.createSetLabels(CCLabels.create(defaultLabel, moreColorsLabel)));
		}

		public void setContent(ColorChooserContent content) {
			doInvoke(ColorChooserCmd.createSetContent(SetContentCmd.create(content)));
		}
		public void setSelectionColor(RGBAColor newColor) {
			doInvoke(ColorChooserCmd.createSetLook(CCLookSettings.create(newColor)));
		}

		/// <summary>
		/// Gathers external commands in the order they are emitted. add returns a new list, which
		/// is why the field is reassigned.
		/// </summary>
		private class ExternalCmd : ColorChooserExternalCmd.MM {
			public ColorChooserExternalCmds getResult() {
				return cmds;
			}

			public void invoke(elmevio.ui.compLib.types.ColorChooserExternalCmd cmd) {
				cmds = cmds.add(cmd);
			}

			private ColorChooserExternalCmds cmds = ColorChooserExternalCmds.EMPTY;
		}
		
		private readonly ParentComp parentComp;
		private readonly ColorChooserIntf intf;
        private readonly FontMS fontMS;
		private readonly ColorChooserHandler handler;
		
		private ColorChooserState lastState;
		private readonly Dictionary dictionary;
		private CCLabel defaultLabel;
		private CCLabel moreColorsLabel;
		private SSDrawCmds cmds = SSDrawCmds.EMPTY;

		/// <summary>
		/// Applies the commands in list order. Any kind not recognised here throws through
		/// Err.errM.
		/// </summary>
		private void applyExternal(ColorChooserExternalCmds result) {
			ColorChooserExternalCmds args = result;
            for(int i=0;i<args.size();i++) {
            	ColorChooserExternalCmd curr = args.get(i);
            	if(curr.isAccept()) {
					setter.run(curr.asAccept());
				} else if (curr.isRedraw()) {
					cmds = curr.asRedraw();
					Refresh();
				} else if (curr.isMoreColors()) {
					handler.close();
					showMoreColorDialog(curr.asMoreColors());
				} else if (curr.isCancel()) {
					handler.close();
				} else {
					throw Err.errM(curr);
				}
			}
		}

		/// <summary>
		/// Copies the user colors into the dialog's custom color slots, so usrColors may hold at
		/// most as many entries as CustomColors has slots.
		/// </summary>
		private void showMoreColorDialog(RGBColors usrColors) {
			using (ColorDialog dlg = new ColorDialog()) {
			    dlg.AllowFullOpen = true;
                dlg.FullOpen = true;
                dlg.AnyColor = true;
				int[] customColors = dlg.CustomColors;
				for (int i = 0; i < usrColors.size(); i++) {
					RGBColor color = usrColors.get(i);
                    // Custom colors are stored as 0x00BBGGRR integers, so blue is passed in the
                    // red position. For example, RGB (255, 0, 0) becomes FromArgb(0, 0, 0, 255),
                    // which is 0x000000FF.
                    System.Drawing.Color clr = System.Drawing.Color.FromArgb(0, color.getB(), color.getG(), color.getR());
					customColors[i] = clr.ToArgb();
				}
				dlg.CustomColors = customColors;
				// Whether the user confirms or cancels, a MoreColorsClosed command is sent, so the
				// state machine always learns how the dialog ended.
				if (dlg.ShowDialog() == DialogResult.OK) {
					usrColors = calculateResult(dlg.CustomColors, customColors, usrColors);
					
					// dlg.Color is an ordinary Color, so no channel swap is needed here.
					RGB tmp = helpers.ColorHelper.toRGB(dlg.Color);
					RGBColor thisPartHasBeenQuitePainful = RGBColor.create(tmp.getR(), tmp.getG(), tmp.getB());
					MoreColorsAccept moreColorsR = MoreColorsAccept.create(thisPartHasBeenQuitePainful, usrColors);
					MoreColorsResult result = MoreColorsResult.createChoosed(moreColorsR);
					ColorChooserCmd cmd = ColorChooserCmd.createMoreColorsClosed(result);
					doInvoke(cmd);
				} else {
					MoreColorsResult result = MoreColorsResult.createCancel();
					ColorChooserCmd cmd = ColorChooserCmd.createMoreColorsClosed(result);
					doInvoke(cmd);
				}
			}
		}

        /// <summary>
        /// Only slots whose value changed while the dialog was open are considered. Because
        /// FromArgb reads the BGR integer, color.B holds the red byte, and the arguments undo that
        /// swap. Colors already present in the list are ignored. Below the capacity given by
        /// getNumColorsInColumn, a changed slot inside the list is overwritten at the same index
        /// and any other slot is appended. At capacity, a slot inside the list is still
        /// overwritten, but otherwise index 0 is removed before appending. For example, with
        /// capacity 8 and 8 colors, a change in slot 10 drops the first color and appends the new
        /// one, leaving 8.
        /// </summary>
        private RGBColors calculateResult(int[] dialogC, int[] customColors, RGBColors usrColors) {
            for (int i = 0; i < dialogC.Length; i++) {
                if (!customColors[i].Equals(dialogC[i])) {
                    System.Drawing.Color color = System.Drawing.Color.FromArgb(dialogC[i]);
                    RGBColor newColor = RGBColor.create(color.B, color.G, color.R);
                    
                    // Pure white (255, 255, 255) is never stored.
                    if (!((newColor.getR() == 255 && newColor.getB() == 255 && newColor.getG() == 255))) { // is white?
                        int findResult = usrColors.find(newColor);
                        if (findResult == -1) {
                            if (usrColors.size() < lastState.getNumColorsInColumn()) {
                                if (i < usrColors.size()) {
                                    usrColors = usrColors.put(i, newColor);
                                } else {
                                    usrColors = usrColors.add(newColor);
                                }
                            } else {
                                if (i < usrColors.size()) {
                                    usrColors = usrColors.put(i, newColor);
                                } else {
                                    usrColors = usrColors.remove(0);
                                    usrColors = usrColors.add(newColor);
                                }
                            }
                        }

                    }

                }
            }
            return usrColors;
        }
		
		/// <summary>
		/// close is called on cancel and just before the more-colors dialog opens.
		/// </summary>
		public interface ColorChooserHandler {
			void close();
		}
	}
}
