/*
 * Logs either a text line or an exception.
 */
namespace Pridavex.CoreSocial.API
{
	using System;

	public interface ILogProvider
	{
		void WriteLine(string message);
		void WriteLine(Exception ex);
	}
}
