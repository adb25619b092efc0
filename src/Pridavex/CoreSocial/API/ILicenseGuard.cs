/*
 * Tracks license acceptance, exposes the license URL, and records acceptance or rejection.
 */
namespace Pridavex.CoreSocial.API
{
	public interface ILicenseGuard
	{
		bool IsLicenseAccepted { get; }

		string URL { get; }

		void Accept();
		void Reject();
	}
}
