/*
 * Declares a class with no members in the CreateTicketTab namespace.
 */
namespace CreateTicketTab
{
	/// <summary>
	/// It has no access modifier, so it is visible only within its own assembly.
	/// </summary>
	class PageFragment
	{
	}
}
