/*
 * Holds the one shared provider, a SqliteDbProvider, that the DAL classes use.
 */
namespace Dalleno.DokuStore.DAL
{
	public class DbProvider
	{ 
		private DbProvider() {}

		public static readonly IDbProvider Instance = new SqliteDbProvider();
	}
}
