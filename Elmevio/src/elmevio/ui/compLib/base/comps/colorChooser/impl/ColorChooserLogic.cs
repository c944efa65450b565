/*
 * Computes the next state of a color chooser from the current immutable state and a command. The
 * selection moves among four zones: the default entry, the base-color grid, a single row of user
 * colors, and the more-colors entry. The selection changes, content, labels and more-colors dialog
 * result each produce a new state. The move helpers compute a target index, and createNewBaseSel
 * and createNewUserSel turn indices that fall outside a zone into a neighbouring zone. The row
 * width used for up and down steps is read from getNumColorsInColumn. A closed more-colors dialog
 * updates the user colors and reports the outcome through externalCmd.
 */
using com.ms.vjsharp.util;
using com.ms.vjsharp.cor;
using elmevio.ui.compLib.@base;
using elmevio.ui.compLib.@base.impl;
using ocean.common;
using elmevio.ui.compLib.types;

namespace elmevio.ui.compLib.@base.comps.colorChooser.impl
{
	public class ColorChooserLogic
	{
		
		public ColorChooserLogic()
		{
		}

		/// <summary>
		/// Reads the counts and row width once, then dispatches on the command; Select, SetContent
		/// and SetLabels store their value without checks, and an unknown command throws the error
		/// from Err.errM.
		/// </summary>
		public virtual ColorChooserState invoke(ColorChooserState state, CCLogicCmd cmd, CCLogicExternalCmd.MMIntf externalCmd) 
		{
			ColorChooserState _ret = state;
			CCSelection sel = state.getSelection();
			RGBColors userColors = state.getContent().getUserColors();
			int numUserColors = userColors.size();
			int numBaseColors = state.getBaseColors().size();
			int columns = state.getNumColorsInColumn();
			if (cmd.isMoveSelectionUp()) 
			{
				_ret = (_ret).setSelection(this.moveUp(sel, numBaseColors, numUserColors, columns));
			}
			else 
			{
				if (cmd.isMoveSelectionDown()) 
				{
					_ret = (_ret).setSelection(this.moveDown(sel, numBaseColors, numUserColors, columns));
				}
				else 
				{
					if (cmd.isMoveSelectionRight()) 
					{
						_ret = (_ret).setSelection(this.moveRight(sel, numBaseColors, numUserColors, columns));
					}
					else 
					{
						if (cmd.isMoveSelectionLeft()) 
						{
							_ret = (_ret).setSelection(this.moveLeft(sel, numBaseColors, numUserColors, columns));
						}
						else 
						{
							if (cmd.isMoveSelectionHome()) 
							{
								_ret = (_ret).setSelection(this.moveHome(sel, numBaseColors, numUserColors, columns));
							}
							else 
							{
								if (cmd.isMoveSelectionEnd()) 
								{
									_ret = (_ret).setSelection(this.moveEnd(sel, numBaseColors, numUserColors, columns));
								}
								else 
								{
									if (cmd.isMoveSelectionNext()) 
									{
										_ret = (_ret).setSelection(this.moveNext(sel, numBaseColors, numUserColors, columns));
									}
									else 
									{
										if (cmd.isMoveSelectionBack()) 
										{
											_ret = (_ret).setSelection(this.moveBack(sel, numBaseColors, numUserColors, columns));
										}
										else 
										{
											if (cmd.isSelect()) 
											{
												_ret = (_ret).setSelection(cmd.asSelect());
											}
											else 
											{
												if (cmd.isSetContent()) 
												{
													_ret = (_ret).setContent(cmd.asSetContent());
												}
												else 
												{
													if (cmd.isMoreColorsClosed()) 
													{
														_ret = this.moreColorsClosed(cmd.asMoreColorsClosed(), _ret, userColors, numUserColors, columns, externalCmd);
													}
													else 
													{
														if (cmd.isSetLabels()) 
														{
															_ret = (_ret).setLabels(cmd.asSetLabels());
														}
														else 
														{
															throw Err.errM(cmd);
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
			}
			ColorChooserState __ret = _ret;
			return __ret;
		}

		/// <summary>
		/// Cancel leaves state unchanged and calls externalCmd.cancel(); a chosen color rebuilds
		/// the state with new content, keeping base colors, sizes, labels, selection and look
		/// settings, then passes the content to externalCmd.accept.
		/// </summary>
		private ColorChooserState moreColorsClosed(MoreColorsResult result, ColorChooserState state, RGBColors userColors, int numUserColors, int columns, CCLogicExternalCmd.MMIntf externalCmd) 
		{
			ColorChooserState _ret = state;
			if (result.isCancel()) 
			{
				externalCmd.cancel();
			}
			else 
			{
				if (result.isChoosed()) 
				{
					MoreColorsAccept rslt = result.asChoosed();
					RGBColor choosenColor = rslt.getChoosenColor();
					RGBColors newuserColors = rslt.getUserColors();
					// The dialog's user colors replace the ones passed in; the parameter only
					// serves as a local from here on.
					userColors = newuserColors;
					if (userColors.find(choosenColor) == -1) 
					{
						// Appends a new color only when it is absent; when the list already holds
						// columns or more entries, the first one is dropped before appending.
						if (userColors.size() < columns) 
						{
							userColors = userColors.add(choosenColor);
						}
						else 
						{
							userColors = userColors.remove(0);
							userColors = userColors.add(choosenColor);
						}
					}
					ColorChooserContent newContent = ColorChooserContent.create(ChoosedColor.createRgb(choosenColor), userColors);
					_ret = ColorChooserState.create(newContent, state.getBaseColors(), state.getDefaultColor(), state.getSize(), state.getNumColorsInRow(), state.getNumColorsInColumn(), state.getLabels(), state.getSelection(), state.getLookSettings());
					externalCmd.accept(newContent);
				}
				else 
				{
					throw Err.errM(result);
				}
			}
			ColorChooserState __ret = _ret;
			return __ret;
		}

		/// <summary>
		/// Steps backwards through the zone cycle: Default to MoreColors, MoreColors to the last
		/// visible user color, User to the last base color, and Base to Default.
		/// </summary>
		private CCSelection moveBack(CCSelection currentSel, int numBaseColors, int numUserColors, int columns) 
		{
			CCSelection _ret = currentSel;
			if (currentSel.isDefault()) 
			{
				_ret = CCSelection.createMoreColors();
			}
			else 
			{
				if (currentSel.isUser()) 
				{
					_ret = this.createNewBaseSel(numBaseColors - 1, numBaseColors, numUserColors, columns);
				}
				else 
				{
					if (currentSel.isBase()) 
					{
						_ret = CCSelection.createDefault();
					}
					else 
					{
						if (currentSel.isMoreColors()) 
						{
							// The last visible user color is min(numUserColors, columns) - 1; with
							// no user colors, createNewUserSel falls back to the last base color.
							if (columns > numUserColors) 
							{
								_ret = this.createNewUserSel(numUserColors - 1, numBaseColors, numUserColors, columns);
							}
							else 
							{
								return this.createNewUserSel(columns - 1, numBaseColors, numUserColors, columns);
							}
						}
						else 
						{
							throw Err.errM(currentSel);
						}
					}
				}
			}
			CCSelection __ret = _ret;
			return __ret;
		}

		/// <summary>
		/// Steps forward through the zone cycle: Default to base 0, Base to user 0 (or MoreColors
		/// when there are no user colors), User to MoreColors, and MoreColors to Default.
		/// </summary>
		private CCSelection moveNext(CCSelection currentSel, int numBaseColors, int numUserColors, int columns) 
		{
			CCSelection _ret = currentSel;
			if (currentSel.isDefault()) 
			{
				_ret = this.createNewBaseSel(0, numBaseColors, numUserColors, columns);
			}
			else 
			{
				if (currentSel.isUser()) 
				{
					_ret = CCSelection.createMoreColors();
				}
				else 
				{
					if (currentSel.isBase()) 
					{
						if (numUserColors != 0) 
						{
							_ret = this.createNewUserSel(0, numBaseColors, numUserColors, columns);
						}
						else 
						{
							_ret = CCSelection.createMoreColors();
						}
					}
					else 
					{
						if (currentSel.isMoreColors()) 
						{
							_ret = CCSelection.createDefault();
						}
						else 
						{
							throw Err.errM(currentSel);
						}
					}
				}
			}
			CCSelection __ret = _ret;
			return __ret;
		}

		/// <summary>
		/// Default and MoreColors stay where they are; User asks for index columns-1, which
		/// createNewUserSel maps to MoreColors when there are fewer user colors than that.
		/// </summary>
		private CCSelection moveEnd(CCSelection currentSel, int numBaseColors, int numUserColors, int columns) 
		{
			CCSelection _ret = currentSel;
			if (currentSel.isDefault() || currentSel.isMoreColors()) 
			{
			}
			else 
			{
				if (currentSel.isUser()) 
				{
					_ret = this.createNewUserSel(columns - 1, numBaseColors, numUserColors, columns);
				}
				else 
				{
					if (currentSel.isBase()) 
					{
						_ret = this.createNewBaseSel(numBaseColors - 1, numBaseColors, numUserColors, columns);
					}
					else 
					{
						throw Err.errM(currentSel);
					}
				}
			}
			CCSelection __ret = _ret;
			return __ret;
		}

		/// <summary>
		/// Jumps to index 0 of the current zone; Default and MoreColors stay unchanged.
		/// </summary>
		private CCSelection moveHome(CCSelection currentSel, int numBaseColors, int numUserColors, int columns) 
		{
			CCSelection _ret = currentSel;
			if (currentSel.isDefault() || currentSel.isMoreColors()) 
			{
			}
			else 
			{
				if (currentSel.isUser()) 
				{
					_ret = this.createNewUserSel(0, numBaseColors, numUserColors, columns);
				}
				else 
				{
					if (currentSel.isBase()) 
					{
						_ret = this.createNewBaseSel(0, numBaseColors, numUserColors, columns);
					}
					else 
					{
						throw Err.errM(currentSel);
					}
				}
			}
			CCSelection __ret = _ret;
			return __ret;
		}

		/// <summary>
		/// Moving left from index 0 gives -1, which the create helpers turn into Default (base) or
		/// the last base color (user).
		/// </summary>
		private CCSelection moveLeft(CCSelection currentSel, int numBaseColors, int numUserColors, int columns) 
		{
			CCSelection _ret = currentSel;
			if (currentSel.isDefault()) 
			{
				_ret = CCSelection.createMoreColors();
			}
			else 
			{
				if (currentSel.isUser()) 
				{
					int cur = currentSel.asUser();
					_ret = this.createNewUserSel(cur - 1, numBaseColors, numUserColors, columns);
				}
				else 
				{
					if (currentSel.isBase()) 
					{
						int cur = currentSel.asBase();
						_ret = this.createNewBaseSel(cur - 1, numBaseColors, numUserColors, columns);
					}
					else 
					{
						if (currentSel.isMoreColors()) 
						{
							if (columns > numUserColors) 
							{
								_ret = this.createNewUserSel(numUserColors - 1, numBaseColors, numUserColors, columns);
							}
							else 
							{
								_ret = this.createNewUserSel(columns - 1, numBaseColors, numUserColors, columns);
							}
						}
						else 
						{
							throw Err.errM(currentSel);
						}
					}
				}
			}
			CCSelection __ret = _ret;
			return __ret;
		}

		/// <summary>
		/// Moving right past the last index leaves the zone: from the last base color into the user
		/// row, or from the last user color to MoreColors.
		/// </summary>
		private CCSelection moveRight(CCSelection currentSel, int numBaseColors, int numUserColors, int columns) 
		{
			CCSelection _ret = currentSel;
			if (currentSel.isDefault()) 
			{
				_ret = this.createNewBaseSel(0, numBaseColors, numUserColors, columns);
			}
			else 
			{
				if (currentSel.isUser()) 
				{
					int cur = currentSel.asUser();
					_ret = this.createNewUserSel(cur + 1, numBaseColors, numUserColors, columns);
				}
				else 
				{
					if (currentSel.isBase()) 
					{
						int cur = currentSel.asBase();
						_ret = this.createNewBaseSel(cur + 1, numBaseColors, numUserColors, columns);
					}
					else 
					{
						if (currentSel.isMoreColors()) 
						{
							_ret = CCSelection.createDefault();
						}
						else 
						{
							throw Err.errM(currentSel);
						}
					}
				}
			}
			CCSelection __ret = _ret;
			return __ret;
		}

		private CCSelection moveDown(CCSelection currentSel, int numBaseColors, int numUserColors, int columns) 
		{
			CCSelection _ret = currentSel;
			if (currentSel.isDefault()) 
			{
				_ret = this.createNewBaseSel(0, numBaseColors, numUserColors, columns);
			}
			else 
			{
				if (currentSel.isUser()) 
				{
					_ret = CCSelection.createMoreColors();
				}
				else 
				{
					if (currentSel.isBase()) 
					{
						int cur = currentSel.asBase();
						// Adds one row; passing the last row lands in the user row at the same
						// column, e.g. 16 base colors, 8 per row, base 10 gives 18, which maps to
						// user 2.
						_ret = this.createNewBaseSel(cur + columns, numBaseColors, numUserColors, columns);
					}
					else 
					{
						if (currentSel.isMoreColors()) 
						{
							_ret = CCSelection.createDefault();
						}
						else 
						{
							throw Err.errM(currentSel);
						}
					}
				}
			}
			CCSelection __ret = _ret;
			return __ret;
		}

		private CCSelection moveUp(CCSelection currentSel, int numBaseColors, int numUserColors, int columns) 
		{
			CCSelection _ret = currentSel;
			if (currentSel.isDefault()) 
			{
				_ret = CCSelection.createMoreColors();
			}
			else 
			{
				if (currentSel.isUser()) 
				{
					// Keeps the column when moving into the last base row: 16 base colors, row
					// width 8 and user 2 give 16 - 6 = 10; this holds when numBaseColors is a
					// multiple of columns.
					_ret = this.createNewBaseSel(numBaseColors - (columns - currentSel.asUser()), numBaseColors, numUserColors, columns);
				}
				else 
				{
					if (currentSel.isBase()) 
					{
						int cur = currentSel.asBase();
						// Subtracting a row above the first gives a negative index, which
						// createNewBaseSel turns into Default.
						_ret = this.createNewBaseSel(cur - columns, numBaseColors, numUserColors, columns);
					}
					else 
					{
						if (currentSel.isMoreColors()) 
						{
							if (columns > numUserColors) 
							{
								_ret = this.createNewUserSel(numUserColors - 1, numBaseColors, numUserColors, columns);
							}
							else 
							{
								_ret = this.createNewUserSel(columns - 1, numBaseColors, numUserColors, columns);
							}
						}
						else 
						{
							throw Err.errM(currentSel);
						}
					}
				}
			}
			CCSelection __ret = _ret;
			return __ret;
		}

		/// <summary>
		/// Normalizes a user index: with no user colors or a negative index it yields the last base
		/// color; at or past the visible row or the list end it yields MoreColors; otherwise
		/// User(newSel).
		/// </summary>
		private CCSelection createNewUserSel(int newSel, int numBaseColors, int numUserColors, int columns) 
		{
			CCSelection _ret;
			if (numUserColors == 0 || newSel < 0)
			{
				_ret = this.createNewBaseSel(numBaseColors - 1, numBaseColors, numUserColors, columns);
			}
			else 
			{
				if (newSel >= columns || newSel >= numUserColors)
			{
					_ret = CCSelection.createMoreColors();
				}
				else 
				{
					_ret = CCSelection.createUser(newSel);
				}
			}
			return _ret;
		}

		/// <summary>
		/// Normalizes a base index: a negative index gives Default; past the last base color it
		/// moves into the user row at the column of newSel - columns, clamped to the last user
		/// color, or gives MoreColors when there are no user colors.
		/// </summary>
		private CCSelection createNewBaseSel(int newSel, int numBaseColors, int numUserColors, int columns) 
		{
			CCSelection _ret;
			if (newSel < 0)
			{
				_ret = CCSelection.createDefault();
			}
			else 
			{
				if (newSel >= numBaseColors)
			{
					if (numUserColors > 0)
				{
						int ind = this.columnInRow(newSel - columns, columns);
						if (ind >= numUserColors)
					{
							ind = numUserColors - 1;
						}
						_ret = this.createNewUserSel(ind, numBaseColors, numUserColors, columns);
					}
					else 
					{
						_ret = CCSelection.createMoreColors();
					}
				}
				else 
				{
					_ret = CCSelection.createBase(newSel);
				}
			}
			return _ret;
		}

		/// <summary>
		/// Column of a grid index, e.g. index 10 with 8 columns gives 2.
		/// </summary>
		private int columnInRow(int index, int columns) 
		{
			int _ret = 0;
			_ret = index % columns;
			int __ret = _ret;
			return __ret;
		}
#region JCReflectionFixup
		[com.ms.vjsharp.cor.JavaFlags(4227073)]
		public override string ToString()
		{
			return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
		}

		[com.ms.vjsharp.cor.JavaFlags(4227076), com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public virtual object MemberwiseClone()
		{
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}

#endregion
	}
}
