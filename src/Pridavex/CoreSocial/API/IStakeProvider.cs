/*
 * Lists Money stakes with their currency and turns a raw double amount into a Money stake.
 */
using Pridavex.CoreSocial.API.Model;

namespace Pridavex.CoreSocial.API
{
    public interface IStakeProvider
    {
        #region Properties

		Money[] Stakes { get;  }
		
		string Currency { get;  }

        #endregion

        #region Methods

        Money CreateStake(double stake);

        #endregion
    }
}
