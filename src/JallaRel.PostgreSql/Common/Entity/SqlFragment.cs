/*
 * Declares the contract for SQL pieces that prepare themselves against a command context using a
 * visitor.
 */
using System.Data.Common;


namespace JallaRel.Common.Entity
{
    interface SqlFragment
    {
        void Prepare(CommandContext context, SqlVisitorBase visitor);
    }
}
