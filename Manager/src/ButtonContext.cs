// One extra button offered with a selection (StarSelectionContext.buttons); the album decorations
// ask for none.
public class ButtonContext
{
}
