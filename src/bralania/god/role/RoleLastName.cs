/*
 * A simple holder for one configured last name.
 */
namespace bralania.god.role
{
	class RoleLastName
	{
		public RoleLastName ()
		{
			
		}
		public string LastName{ get; set; }
	}
}
