using Newtonsoft.Json;

namespace Obsalin
{
	public class IndonetworkUser
	{
		public IndonetworkUserData data { get; set; }
	}
}
