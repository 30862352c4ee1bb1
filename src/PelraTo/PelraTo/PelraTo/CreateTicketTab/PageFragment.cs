namespace CreateTicketTab
{
	class PageFragment
	{
	}
}
