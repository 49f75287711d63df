/*
 * Declares an I_Form subclass that has no members of its own.
 */
namespace TalsaNix
{
    public class FormMessageLink : I_Form
    {
    }
}
