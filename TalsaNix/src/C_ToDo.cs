/*
 * Holds no state; its only member is an empty parameterless constructor.
 */
namespace TalsaNix
{
    class C_ToDo
    {
        public C_ToDo()
        { }
    }
}
