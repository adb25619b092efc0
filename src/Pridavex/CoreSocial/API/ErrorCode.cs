/*
 * Numbers error codes by area, mostly in blocks of ten: mandatory parameters from 1, registration
 * 10, challenges 20, users 30, buddyhood 40, payment 50, devices 60, scores 70, search 80,
 * currency 90, achievements 100, then user context and game items. A few members sit outside their
 * block's range.
 */
namespace Pridavex.CoreSocial.API
{
    public enum ErrorCode
    {
        /// <summary>
        /// Zero, so a default or never-assigned ErrorCode reads as Undefined.
        /// </summary>
        Undefined = 0,

        ClientInternalError = 999, // This error code must be used to distinguish a Client-side error

        MandatoryInvalidArguments = 1,
        MandatoryParamMissing = 2,
        MandatoryParamOfWrongType = 3,
        MandatoryParamValueNotAllowed = 4,
        MandatoryParamTypeMissing = 5,
        OptionalObjectMissingAlthoughParamterGiven = 6,

        RegistrationInvalidArguments = 10,
        RegistrationInvalidUserOrPassword = 11,
        RegistrationIncomplete = 12,
        RegistrationFailed = 13,
        RegistrationParamterMissing = 14,
        RegistrationDeviceMissing = 15,
        RegistrationDeviceBelongsNotToUser = 16,
        RegistrationDeviceIsReset = 17,
        RegistrationDeviceIsBanned = 18,
        RegistrationDeviceBelongsNotToFacebookUser = 19,
        /// <summary>
        /// Value 200 lies outside the 10 to 19 registration block, so a range check on 10 to 19
        /// misses it.
        /// </summary>
        RegistrationFacebookLoginDeactivated = 200,

        ChallengeInvalidArguments = 20,
        ChallengeUpdateInvalidArguments = 21,
        ChallengeUpdateAlreadyAssigned = 22,
        ChallengeCannotAssignYourself = 23,
        ChallengeInsufficientFunds = 24,
        ChallengeGameLevelMismatch = 25,
        ChallengeUpdateGameLevelMismatch = 26,
        ChallengeAlreadyAssignedYourself = 27,
        /// <summary>
        /// These four challenge codes are negative, so they stay distinct from the positive 20 to
        /// 27 challenge codes.
        /// </summary>
        ChallengeCannotAccept = -20,
        ChallengeCannotReject = -21,
        ChallengeNotParticipant = -22,
        ChallengeGameModeMismatch = -23,

        UserNotFound = 30,
        UserInvalidArguments = 31,
        UserInvalidDevice = 32,
        UserInvalidLoginDueToBadLanguage = 33,

        BuddyhoodInvalidArguments = 40,
        BuddyhoodNotFound = 41,

        PaymentInvalidCreditCard = 50,
        PaymentPriceNotFound = 51,
        PaymentBookAlreadyRedeemedByUser = 52,
        PaymentBookAlreadyRedeemed = 53,
        PaymentBookGeneralError = 59,

        DeviceNotExists = 60,
        DeviceFreed = 61,
        DeviceBanned = 62,

        ScoreRankingInvalidRequest = 70,
        ScoreListNotSupported = 71,

        SearchListNotFound = 80,

        CurrencyConvertMismatch = 90,

        AchievementCreate = 100,
        AchievementRemove = 101,
        AchievementNotFound = 102,
        AchievementListMissing = 103,
        AchievementUserMissing = 104,
        AchievementListItemMissing = 105,
        AchievementListChecksumMissing = 106,
        AchievementListItemChecksumIncorrect = 107,
        AchievementGameMissing = 108,
        AchievementGameIncorrect = 109,

        /// <summary>
        /// Shares 110 with UserContextInvalidArguments below, so the two compare equal and a value
        /// of 110 can't tell them apart.
        /// </summary>
        SocialProviderDisconnected = 110,

        UserContextInvalidArguments = 110,
        UserContextUpdateInvalidArguments = 111,
        UserContextCannotInitialize = 112,

        UserContextVersionMismatch = 113,

        GameItemNotPurchased = 120,
        GameItemReceiptDataVerificationFailed = 121,
        GameItemReceiptDataDoesNotMatchGameItem = 122,
        GameItemReceiptDataMissingInformation = 123,
        GameItemReceiptDataUnparseable = 124,
        /// <summary>
        /// 141 sits apart from the 120 to 124 game-item block; no member holds 125 to 140.
        /// </summary>
        GameWithoutReleasedAchievementList = 141
    }
}
