namespace TalsaNix
{
    /// <summary>
    /// Import source; the order matches comboBoxImportSourceType and the source tabs of FormImport.
    /// </summary>
    internal enum importSourceType { FileDatabase, MSSql, Firebird }

    /// <summary>
    /// Import target, chosen by the form FormImport was opened from.
    /// </summary>
    internal enum importTargetType { AddressList, BlockList }
}
