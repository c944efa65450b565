/*
 * Bundles what a list-choice action needs: a procedure taking an argument, a filter, and models
 * for the values, the selected value and the enabled state. The constructor rejects null for all
 * five.
 */
using ocean.models;
using ocean.common;

namespace elmevio.ui.compLib.@base {

public class ListAction {

	public ListAction(ArgProc selectValue,
				Model enabled,  Model selectedValue,
				Model values, Filter convertValue) {
		Err.errN(selectValue, enabled, selectedValue);
		Err.errN(values, convertValue);
		this.selectValue = selectValue;
		this.enabled = enabled;  this.selectedValue = selectedValue;
		this.values = values; this.convertValue = convertValue;
	}

	public readonly ArgProc selectValue;
	public readonly Filter convertValue;
	public readonly Model values;
	public readonly Model enabled;
	public readonly Model selectedValue;
}
}
