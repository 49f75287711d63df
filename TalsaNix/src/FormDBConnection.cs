/*
 * Declares FormDBConnection as an I_Form with no members of its own.
 */
namespace TalsaNix
{
    public class FormDBConnection : I_Form
    {
    }
}
