/*
 * Declares an empty abstract base for the classes that manage a database.
 */
namespace Norroto.SCat.Core.DataAccess
{
public abstract class DatabaseManagerBase
{
}

}
