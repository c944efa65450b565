/*
 * Translates raw keyboard, mouse and configuration commands for a color chooser into commands on
 * ColorChooserLogic. It returns the resulting state and sends redraw, accept, cancel or
 * more-colors requests out through the caller's external command interface. invoke dispatches on
 * the command kind; the keyboard and mouse paths compare the old and new state and redraw only
 * when they differ, while setting content redraws every time. Picking a color takes two steps:
 * pointer moves and navigation keys change the selection, and a click or Enter then commits
 * whatever is currently selected through tryGetChosenColor. LogicExternalCmd adapts the logic
 * layer's callbacks to the same external interface.
 */
using elmevio.logic.intf;
using elmevio.ui.compLib.@base.comps.colorChooser.intf;
using elmevio.ui.compLib.types;
using ocean.common;
using schema.runtime.err;

namespace elmevio.ui.compLib.@base.comps.colorChooser.impl {

    public class ColorChooserImpl : ColorChooserIntf {
        /// <summary>
        /// Each chooser owns its own logic and drawing helper, both built in the private
        /// constructor; fontMS is used only when turning a state into draw commands.
        /// </summary>
        private readonly ColorChooserLogic logic;
        private readonly FontMS fontMS;
        private readonly ColorChooserSybeliaHelper helper;
        private ColorChooserImpl(FontMS fontMS) {
            this.logic = new ColorChooserLogic();
            this.fontMS = fontMS;
            this.helper = new ColorChooserSybeliaHelper();
        }
        /// <summary>
        /// The only way to get an instance, since the constructor is private.
        /// </summary>
        public static ColorChooserImpl create(FontMS fontMS) {
            ColorChooserImpl colorChooserImpl = new ColorChooserImpl(fontMS);
            return colorChooserImpl;
        }
        /// <summary>
        /// The chooser state is not stored here, so the caller passes the current state in and must
        /// keep the returned one. Each call wraps externalCmd in a new LogicExternalCmd so that
        /// callbacks raised by the logic reach the same receiver. A command of any other kind
        /// throws through Err.errM.
        /// </summary>
        public virtual ColorChooserState invoke(ColorChooserState state, ColorChooserCmd cmd, ColorChooserExternalCmd.MMIntf externalCmd) {
            CCLogicExternalCmd.MMIntf extCmd = new LogicExternalCmd(externalCmd);
            ColorChooserState result;
            if (cmd.isKeyboardEvent()) {
                result = this.invokeThrougKeyboard(cmd.asKeyboardEvent(), state, externalCmd, extCmd);
            } else  {
                if (cmd.isMouseEvent()) {
                    SchemaException.ensure(cmd.isMouseEvent());
                    result = this.invokeThrougMouse(cmd.asMouseEvent(), state, externalCmd, extCmd);
                } else  {
                    if (cmd.isSetContent()) {
                        ColorChooserContent content = cmd.asSetContent().getContent();
                        // Setting content always redraws, even when the new state equals the old
                        // one.
                        ColorChooserState newState = this.logic.invoke(state, CCLogicCmd.createSetContent(content), extCmd);
                        SSDrawCmds drawCmd = this.helper.getSSDrawCmd(newState, this.fontMS);
                        externalCmd.redraw(drawCmd);
                        result = newState;
                    } else  {
                        if (cmd.isMoreColorsClosed()) {
                            // Closing the more-colors picker, and setting labels below, go through
                            // the logic without a redraw from this method.
                            ColorChooserState newState = this.logic.invoke(state, CCLogicCmd.createMoreColorsClosed(cmd.asMoreColorsClosed()), extCmd);
                            result = newState;
                        } else  {
                            if (cmd.isSetLabels()) {
                                result = this.logic.invoke(state, CCLogicCmd.createSetLabels(cmd.asSetLabels()), extCmd);
                            } else  {
                                if (cmd.isSetLook()) {
                                    // Look settings bypass the logic and are applied directly to
                                    // the state, also without a redraw.
                                    ColorChooserState newState = state.setLookSettings(cmd.asSetLook());
                                    result = newState;
                                } else  {
                                    throw Err.errM(cmd);
                                }
                            }
                        }
                    }
                }
            }
            return result;
        }
        /// <summary>
        /// Mouse moves only change the selection to the area under the pointer. Any click or drag
        /// gesture commits the current selection without hit-testing the click point.
        /// </summary>
        private ColorChooserState invokeThrougMouse(MouseEvent @event, ColorChooserState state, ColorChooserExternalCmd.MMIntf externalCmd, CCLogicExternalCmd.MMIntf extCmd) {
            ColorChooserState newState = state;
            MouseGesture gesture = @event.getGesture();
            Point point = @event.getLoc();
            int x = point.getX();
            int y = point.getY();
            Size size = state.getSize();
            int numColorsInRow = state.getNumColorsInRow();
            int numColorsInColumn = state.getNumColorsInColumn();
            // The page count is fixed at 1 for both the user-area and the more-colors hit tests.
            int numPages = 1;
            int width = size.getW();
            if (gesture.isMove()) {
                // Areas are tested in the order default, base, user, more colors, and the first
                // hit wins.
                if (this.helper.mouseInDefault(x, y, width)) {
                    CCLogicCmd logicCmd = CCLogicCmd.createSelect(CCSelection.createDefault());
                    newState = this.logic.invoke(state, logicCmd, extCmd);
                } else  {
                    if (this.helper.mouseInBase(x, y, state.getBaseColors().size(), width, numColorsInRow)) {
                        int index = this.helper.getBaseColorIndex(x, y, numColorsInColumn);
                        // The computed index is checked against the list length, so with 10 base
                        // colors an index of 12 leaves the state unchanged.
                        if (state.getBaseColors().size() > index) {
                            CCLogicCmd logicCmd = CCLogicCmd.createSelect(CCSelection.createBase(index));
                            newState = this.logic.invoke(state, logicCmd, extCmd);
                        } 
                    } else  {
                        if (this.helper.mouseInUser(x, y, width, numColorsInRow, numPages)) {
                            int index = this.helper.getUserColorIndex(x, y, numColorsInColumn, numColorsInRow);
                            CCLogicCmd logicCmd = CCLogicCmd.createSelect(CCSelection.createUser(index));
                            // The same bound check applies to user colors: the command is built
                            // first but is only sent when the index is in range.
                            if (state.getContent().getUserColors().size() > index) {
                                newState = this.logic.invoke(state, logicCmd, extCmd);
                            } 
                        } else  {
                            if (this.helper.mouseInMoreC(x, y, width, numColorsInRow, numPages)) {
                                CCLogicCmd logicCmd = CCLogicCmd.createSelect(CCSelection.createMoreColors());
                                newState = this.logic.invoke(state, logicCmd, extCmd);
                            } else  {
                                // Moving outside every area returns at once, skipping the redraw
                                // check.
                                return state;
                            }
                        }
                    }
                }
            } else  {
                if (gesture.isLeftClick() || gesture.isRightClick() || gesture.isDoubleClick() || gesture.isMulticlick() || gesture.isDragStart() || gesture.isDragMove() || gesture.isDragEnd()) {
                    // A null result means the more-colors entry is selected, so the user colors
                    // are handed out for the larger picker instead of an accept.
                    ChoosedColor color = this.tryGetChosenColor(state);
                    if (color == null) {
                        externalCmd.moreColors(state.getContent().getUserColors());
                    } else  {
                        externalCmd.accept(color, state.getContent().getUserColors());
                    } 
                } else  {
                    throw Err.errM(gesture);
                }
            }
            // Redraws only when the logic produced a different state; click gestures leave
            // newState equal to state, so they never redraw here.
            if (!state.eq(newState)) {
                SSDrawCmds drawCmd = this.helper.getSSDrawCmd(newState, this.fontMS);
                externalCmd.redraw(drawCmd);
            } 
            return newState;
        }
        /// <summary>
        /// Enter commits like a click and Esc cancels. Each remaining navigation key maps to one
        /// selection-move command. A special key not handled here, or an event that is neither
        /// ordinary nor special, throws.
        /// </summary>
        private ColorChooserState invokeThrougKeyboard(KeyboardEvent e, ColorChooserState state, ColorChooserExternalCmd.MMIntf externalCmd, CCLogicExternalCmd.MMIntf extCmd) {
            ColorChooserState newState = state;
            // Ordinary characters fall through with no effect.
            if (e.isOrdinary()) {
            } else if (e.isSpecial()) {
                SpecialKey key = e.asSpecial().getKey();
                // These keys are accepted but do nothing, which keeps them away from the throw at
                // the end of the chain.
                if (key.isInsert() || key.isDelete() || key.isPageUp() || key.isPageDown() || key.isOrdinary() || key.isF1() || key.isF2() || key.isF3() || key.isF4() || key.isF5() || key.isF6() || key.isF7() || key.isF8() || key.isF9() || key.isF10() || key.isF11() || key.isF12() || key.isSpacebar()) {
                } else  {
                    // Enter behaves like a mouse click: it commits the selection or asks for more
                    // colors.
                    if (key.isEnter()) {
                        ChoosedColor color = this.tryGetChosenColor(state);
                        if (color == null) {
                            externalCmd.moreColors(state.getContent().getUserColors());
                        } else  {
                            externalCmd.accept(color, state.getContent().getUserColors());
                        } 
                    } else  {
                        if (key.isBackspace()) {
                            newState = this.logic.invoke(state, CCLogicCmd.createMoveSelectionBack(), extCmd);
                        } else  {
                            if (key.isEsc()) {
                                // Esc cancels without changing the state, so no redraw follows.
                                externalCmd.cancel();
                            } else  {
                                if (key.isTab()) {
                                    newState = this.logic.invoke(state, CCLogicCmd.createMoveSelectionNext(), extCmd);
                                } else  {
                                    if (key.isHome()) {
                                        newState = this.logic.invoke(state, CCLogicCmd.createMoveSelectionHome(), extCmd);
                                    } else  {
                                        if (key.isEnd()) {
                                            newState = this.logic.invoke(state, CCLogicCmd.createMoveSelectionEnd(), extCmd);
                                        } else  {
                                            if (key.isLeft()) {
                                                newState = this.logic.invoke(state, CCLogicCmd.createMoveSelectionLeft(), extCmd);
                                            } else  {
                                                if (key.isRight()) {
                                                    newState = this.logic.invoke(state, CCLogicCmd.createMoveSelectionRight(), extCmd);
                                                } else  {
                                                    if (key.isUp()) {
                                                        newState = this.logic.invoke(state, CCLogicCmd.createMoveSelectionUp(), extCmd);
                                                    } else  {
                                                        if (key.isDown()) {
                                                            newState = this.logic.invoke(state, CCLogicCmd.createMoveSelectionDown(), extCmd);
                                                        } else  {
                                                            throw Err.errM(key);
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            } else  {
                throw Err.errM(e);
            }
            // Same rule as the mouse path: only a changed state triggers a redraw.
            if (!state.eq(newState)) {
                SSDrawCmds drawCmd = this.helper.getSSDrawCmd(newState, this.fontMS);
                externalCmd.redraw(drawCmd);
            } 
            return newState;
        }
        /// <summary>
        /// Maps the current selection to the color to commit. The default entry yields a default
        /// color, and base and user entries look up the RGB value at their index. The more-colors
        /// entry yields null, which callers treat as a request to open the larger picker, and any
        /// other selection kind throws. The index is used without a range check here; the mouse
        /// path checks it before selecting.
        /// </summary>
        private ChoosedColor tryGetChosenColor(ColorChooserState state) {
            RGBColors userColors = state.getContent().getUserColors();
            CCSelection selection = state.getSelection();
            ChoosedColor result;
            if (selection.isDefault()) {
                result = ChoosedColor.createDefault();
            } else  {
                if (selection.isUser()) {
                    int index = selection.asUser();
                    result = ChoosedColor.createRgb(userColors.get(index));
                } else  {
                    if (selection.isBase()) {
                        int index = selection.asBase();
                        result = ChoosedColor.createRgb(state.getBaseColors().get(index));
                    } else  {
                        if (selection.isMoreColors()) {
                            result = null;
                        } else  {
                            throw Err.errM(selection);
                        }
                    }
                }
            }
            return result;
        }
        /// <summary>
        /// Bridges callbacks raised by ColorChooserLogic to the chooser's external command
        /// receiver; cancel passes through unchanged.
        /// </summary>
        public class LogicExternalCmd : CCLogicExternalCmd.MMIntf {
            private readonly ColorChooserExternalCmd.MMIntf externalCmd;

            public LogicExternalCmd(ColorChooserExternalCmd.MMIntf externalCmd) {
                this.externalCmd = externalCmd;
            }

            public virtual void cancel() {
                this.externalCmd.cancel();
            }
            
            /// <summary>
            /// Forwards an accept only when the content yields a color; when tryGetColor returns
            /// null, the accept is dropped silently.
            /// </summary>
            public virtual void accept(ColorChooserContent content) {
                ChoosedColor color = content.tryGetColor();
                if (color != null) {
                    this.externalCmd.accept(color, content.getUserColors());
                } 
            }
        }
    }
}
