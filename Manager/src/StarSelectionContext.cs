using System.Collections.Generic;

// What selecting an object brings up besides its menu: whether the selection widget holds it, and
// the extra buttons shown with it.
public class StarSelectionContext
{
	public bool useWidget;
	public List<ButtonContext> buttons;

	public StarSelectionContext(bool use_widget, List<ButtonContext> context_buttons)
	{
		useWidget = use_widget;
		buttons = context_buttons;
	}
}
