using System.Text;

namespace bralania.god.basal
{
	public static class SecurityUtil
	{
		/// <summary>
		/// MD5 of the bytes as 32 lowercase hex digits.
		/// </summary>
		public static string MD5(byte[] bytes)
		{
			byte[] hash = System.Security.Cryptography.MD5.Create().ComputeHash(bytes);
			StringBuilder sb = new StringBuilder();
			foreach (byte b in hash)
			{
				sb.Append(b.ToString("x2"));
			}
			return sb.ToString();
		}
	}
}
