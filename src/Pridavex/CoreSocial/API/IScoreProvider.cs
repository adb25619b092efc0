/*
 * Declares score factories keyed by mode, where the result is a double or a TimeSpan, with an
 * optional minor result.
 */
namespace Pridavex.CoreSocial.API
{
	using System;

	using Pridavex.CoreSocial.API.Model;

	public interface IScoreProvider
	{
		Score CreateScore(double result, int mode);
		Score CreateScore(double result, int mode, Context context);

		Score CreateScore(double result, double minorResult, int mode);
		/// <summary>
		/// Only the five-argument overloads take a level; the last pairs a double result with a
		/// TimeSpan minor result.
		/// </summary>
		Score CreateScore(double result, double minorResult, int mode, int level, Context context);

		Score CreateScore(TimeSpan result, int mode);
		Score CreateScore(TimeSpan result, int mode, Context context);

		Score CreateScore(TimeSpan result, double minorResult, int mode);
		Score CreateScore(double result, TimeSpan minorResult, int mode, int level, Context context);
	}
}
